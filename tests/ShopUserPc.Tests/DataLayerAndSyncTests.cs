/*
 * Runs the program's database and sync paths end to end. Orders are saved through ObjOrder, read
 * back through ModelDBServer connections that run stored procedures, and checked as DataTables,
 * ObjProcedureResult values and error state. The sync tests start ModelSyncServer connections
 * whose Notify events feed a BlockingCollection, and WaitForPacket drains that collection until a
 * packet with the wanted command and type matches. Every test relies on the logged-in state in
 * AppCore.Instance (login key, shop id, connection string, sync address), which the shared
 * "program" collection provides; the connection-string test changes that state and restores it in
 * a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Protocol;
using Xunit;

namespace ShopUserPc.Tests
{
    // The data layer (ModelDBServer against the MariaDB stand-in, as the program's objects call it) and the sync push
    // (ModelSyncServer against the stand-in's sync server, as FormMain's background loop uses it).
    [Collection("program")]
    public class DataLayerAndSyncTests
    {
        /// <summary>A delivery order as the order dialogs fill it (address, phone, cost).</summary>
        private static ObjOrder NewOrder()
        {
            // Both address fields are filled so a test can blank them to reach the no-address
            // refusal, and the cost of 18000 is checked again after the list round trip.
            return new ObjOrder
            {
                customer_name = "데이터층 테스트",
                arv_person_tel_num = "010-2222-3333",
                arv_locate_address = "서울특별시 강남구 역삼동 736-1",
                arv_locate_alternative_address = "서울특별시 강남구 테헤란로 156",
                arv_locate_crypt_x = 127.0365,
                arv_locate_crypt_y = 37.5006,
                customer_cost = 18000,
            };
        }

        /// <summary>FormMain.startSyncServer's connection (login's sync address), its Notify packets collected.</summary>
        internal static ModelSyncServer StartSync(string _ip, int _port, BlockingCollection<Tuple<ushort, object>> _packets)
        {
            var sync = new ModelSyncServer(_ip, _port);
            // as FormMain.onNotifySyncServer: the command arrives as a boxed UInt16
            sync.Notify += (s, what, obj) => _packets.Add(Tuple.Create((ushort)what, obj));
            // Starting only after subscribing means every packet raised once the connection runs
            // reaches the collection. The caller owns the returned connection and must call
            // stop().
            sync.start();
            return sync;
        }

        /// <summary>
        /// Discards packets whose command, runtime type or predicate does not match, and returns
        /// the first one that does, or null once the overall deadline passes. Discarded packets are
        /// gone for any later wait on the same collection.
        /// </summary>
        internal static T WaitForPacket<T>(BlockingCollection<Tuple<ushort, object>> _packets, ushort _cmd, Func<T, bool> _match, int _timeout_ms = 8000)
            where T : class
        {
            var watch = Stopwatch.StartNew();
            Tuple<ushort, object> packet;
            // The remaining budget is recomputed on each pass. With 8000 ms and 7990 elapsed the
            // next wait is 10 ms; past 8000, Math.Max gives 0, so TryTake returns at once and the
            // loop ends unless a packet is already queued.
            while (_packets.TryTake(out packet, Math.Max(0, _timeout_ms - (int)watch.ElapsedMilliseconds)))
            {
                // The pattern match needs the boxed payload to be of type T as well as the command
                // number to match, so a mismatched payload is skipped and not cast.
                if (packet.Item1 == _cmd && packet.Item2 is T typed && _match(typed))
                    return typed;
            }
            return null;
        }

        // ---- (1) the data layer ------------------------------------------------------------------------------------

        [Fact]
        public void ListProcedureRowsReachTheCallerAsADataTable()
        {
            ObjOrder order = NewOrder();
            // A save with a positive ResultCode also sets order.order_id, which the row lookup
            // below depends on.
            Assert.True(order.saveToDB(1, 1).ResultCode > 0);

            // FormViewDeliveryList.loadReportControlData's call
            DataTable table;
            using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
            {
                Assert.True(conn.openDB());
                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                // The list procedure is keyed only by the login key. Single throws if the new
                // order appears zero times or more than once.
                table = conn.execDatatableProcedure("csp_Order_List_Today3");
            }

            Assert.NotNull(table);
            // Convert.ToInt64 lets the comparison work whatever integer type the column holds.
            DataRow row = table.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["order_id"]) == order.order_id);
            var listed = new ObjOrder();
            // setObj maps the row's columns back onto a fresh ObjOrder and reports whether that
            // succeeded.
            Assert.True(listed.setObj(row));
            Assert.Equal("데이터층 테스트", listed.customer_name);
            Assert.Equal(2001, listed.shop_id);
            Assert.Equal(18000, listed.customer_cost);
        }

        [Fact]
        public void ActionResultAndRefusalReachObjProcedureResult()
        {
            ObjProcedureResult saved = NewOrder().saveToDB(1, 1);
            // Success has the form code 1, a positive value and the registration message, all read
            // from the procedure's result.
            Assert.Equal(1, saved.ResultCode);
            Assert.True(saved.ResultValue > 0);
            Assert.Equal("등록되었습니다.", saved.ResultMessage);

            // ObjOrder's refusal: an order without any arrival address
            ObjOrder no_address = NewOrder();
            no_address.arv_locate_address = "";
            no_address.arv_locate_alternative_address = "";
            ObjProcedureResult refused = no_address.saveToDB(1, 1);
            // With both addresses blank the save is refused with code 0 and a message.
            Assert.Equal(0, refused.ResultCode);
            Assert.Equal("도착지 주소를 입력해 주십시오.", refused.ResultMessage);
            // A refused save leaves order_id at 0, so no id is assigned.
            Assert.Equal(0, no_address.order_id);
        }

        [Fact]
        public void ParsingDataLogReturnsItsIdThroughExecuteProcedure()
        {
            // FormMain.ReceiptOrderParserManager_OnReceiptParsedOrderReceived: the raw receipt logged as Base64,
            // its id (ReturnValue) handed to the parse result; two logs on one connection (parameters cleared in between)
            long first = 0, second = 0;
            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                Assert.True(db.openDB());
                for (int i = 0; i < 2; i++)
                {
                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    db.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    db.addParameter("app_version", AppCore.Instance.AppVersion);
                    db.addParameter("order_input_type", "Base64");
                    // The last byte differs per pass, so the two logged payloads are not
                    // identical.
                    db.addParameter("order_input_parsing_data_string", Convert.ToBase64String(new byte[] { 0x1B, 0x40, (byte)i }));
                    ModelDBServer.ProcedureResult result = db.ExecuteProcedure("csp_Order_ParsingDataLog_ObjSave");
                    Assert.False(result.ServerHasMessage);
                    // ReturnValue is nullable, and .Value throws if the procedure gave no return
                    // value. The check below expects the second id to be larger than the first.
                    if (i == 0) first = result.ReturnValue.Value; else second = result.ReturnValue.Value;
                }
            }
            Assert.True(first > 0);
            Assert.True(second > first);
        }

        [Fact]
        public void FailedProcedureGivesNullTableNoReturnValueAndAServerMessage()
        {
            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                Assert.True(db.openDB());
                // An unknown procedure does not throw here: the table comes back null and the
                // error is kept for getLastError.
                Assert.Null(db.execDatatableProcedure("csp_No_Such_Procedure"));
                Assert.NotNull(db.getLastError());

                // ExecuteProcedure still returns a result object on failure, with a null
                // ReturnValue, ServerHasMessage set and an empty table that is not null, so
                // callers can read Rows without a null check.
                ModelDBServer.ProcedureResult result = db.ExecuteProcedure("csp_No_Such_Procedure");
                Assert.Null(result.ReturnValue);
                Assert.True(result.ServerHasMessage);
                Assert.Equal(0, result.ReturnDataTable.Rows.Count);

                // the connection stays usable after the error
                db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                Assert.NotNull(db.execDatatableProcedure("csp_Joblog_MaxIdGet"));
            }
        }

        // ---- (3) the rules the data layer rests on -----------------------------------------------------------------

        [Fact]
        public void SetResultOnATableWithoutRetCdFailsSoftlyAndKeepsTheValues()
        {
            DataTable shop;
            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                Assert.True(db.openDB());
                db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                db.addParameter("shop_id", 0);
                shop = db.execDatatableProcedure("csp_Shop_ObjLoad");
            }
            // The shop load returns exactly one row, which has no result columns. That makes it a
            // ready input for the soft-failure checks below.
            Assert.Equal(1, shop.Rows.Count);

            var result = new ObjProcedureResult(1, 5, "이전");
            // setResult returns false both for a table lacking the result column and for null, and
            // leaves the earlier code, value and message (1, 5, "이전") unchanged.
            Assert.False(result.setResult(shop));
            Assert.False(result.setResult(null));
            Assert.Equal(1, result.ResultCode);
            Assert.Equal(5, result.ResultValue);
            Assert.Equal("이전", result.ResultMessage);
            // On failure the out value is null, not an empty result.
            Assert.False(ObjProcedureResult.TryGetObjProcedureResult(shop, out ObjProcedureResult none));
            Assert.Null(none);
        }

        [Fact]
        public void SqlServerFormConnectionStringWorksThroughMySqlConnectorAndABadOneFails()
        {
            // Captured so the string rebuilt at the end can be compared with the one set at login.
            string original = AppCore.Instance.DbConnectionString;
            // the login set it in SQL Server form; only its conversion lets MySqlConnector log in and run the query
            Assert.StartsWith("Data Source=127.0.0.1,", original);
            Assert.Contains("Encrypt=True", original);
            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                Assert.True(db.openDB());
                db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                db.addParameter("shop_id", 0);
                DataTable shop = db.execDatatableProcedure("csp_Shop_ObjLoad");
                Assert.Equal(2001, Convert.ToInt32(shop.Rows[0]["shop_id"]));
            }

            ObjLoginUser user = AppCore.Instance.LoginUserObj;
            try
            {
                // the "tcp:" prefix a site may put before the address
                AppCore.Instance.SetDbConnectionString("tcp:" + user.m_db_ip, user.m_db_port, user.m_db_name, user.m_db_user, user.m_db_pwd);
                using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
                    Assert.True(db.openDB());

                AppCore.Instance.SetDbConnectionString(user.m_db_ip, user.m_db_port, user.m_db_name, user.m_db_user, "wrong-password");
                using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
                {
                    // A refused login makes openDB return false and keeps the server's error,
                    // whose message is checked for "denied".
                    Assert.False(db.openDB());
                    SqlException error = db.getLastError();
                    Assert.NotNull(error);
                    Assert.Contains("denied", error.Message);
                    // A procedure call on a connection that failed to open returns null and does
                    // not throw.
                    Assert.Null(db.execDatatableProcedure("csp_Joblog_MaxIdGet"));
                }

                // the port after the comma is used (the stand-in listens on the default one only)
                AppCore.Instance.SetDbConnectionString(user.m_db_ip, "1", user.m_db_name, user.m_db_user, user.m_db_pwd);
                using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
                    Assert.False(db.openDB());
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving later tests with a
                // broken connection string.
                AppCore.Instance.SetDbConnectionString(user.m_db_ip, user.m_db_port, user.m_db_name, user.m_db_user, user.m_db_pwd);
            }
            // Equality with the captured string shows that rebuilding from the same login values
            // gives the same text.
            Assert.Equal(original, AppCore.Instance.DbConnectionString);
        }

        [Fact]
        public void ProcedureRunsWithoutOpenDBAsObjUserTermCallsIt()
        {
            // ObjUserTerm.loadFromDB adds its parameter and executes without openDB
            using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
            {
                cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                // No openDB was called, so this passes only if execDatatableProcedure can run on a
                // connection that was never opened.
                DataTable terms = cn.execDatatableProcedure("csp_Shop_Terms_List");
                Assert.NotNull(terms);
                Assert.True(terms.Columns.Contains("terms_nid"));
            }
            // and the object's own call comes back (shop01 has agreed to every term in force: nothing to show)
            Assert.Empty(ObjUserTerm.loadFromDB(AppCore.Instance.LoginUserLoginKey));
        }

        // ---- (2) the sync push ------------------------------------------------------------------------------------

        [Fact]
        public void SavedOrderIsPushedAsOrderInsertJobLog()
        {
            var packets = new BlockingCollection<Tuple<ushort, object>>();
            ModelSyncServer sync = StartSync(AppCore.Instance.SyncServerIP, AppCore.Instance.SyncServerPort, packets);
            try
            {
                // start() returns before the link is up, so isRunning is polled for up to 5000 ms.
                Assert.True(Wait.Until(sync.isRunning, 5000));

                ObjOrder order = NewOrder();
                Assert.True(order.saveToDB(1, 1).ResultCode > 0);

                // Filtering on job type and this order's id skips job logs pushed for orders saved
                // by other tests.
                ProtocolShopUserPc.PK_JOBLOG job = WaitForPacket<ProtocolShopUserPc.PK_JOBLOG>(packets, ProtocolShopUserPc.CMD_JOBLOG,
                    p => p.job_type == (int)ObjJobLog.TYPE.ORDER_INSERT && p.data_key == order.order_id);
                Assert.NotNull(job);
                Assert.Equal((int)ObjJobLog.TARGET.SHOP_USER_PC, job.job_target);
                Assert.Equal(2001, job.shop_id);
                Assert.Equal(1001, job.company_id);
                Assert.True(sync.isRunning());
            }
            finally
            {
                // Stopping in finally keeps a failed assertion from leaving the connection's
                // thread running.
                sync.stop();
            }
        }

        [Fact]
        public void SyncServerReconnectsAfterStopAndAnswersAlive()
        {
            // the watch-dog's stopSyncServer / startSyncServer, then its alive every 30 s
            var packets = new BlockingCollection<Tuple<ushort, object>>();
            ModelSyncServer sync = StartSync(AppCore.Instance.SyncServerIP, AppCore.Instance.SyncServerPort, packets);
            try
            {
                Assert.True(Wait.Until(sync.isRunning, 5000));
                sync.stop();
                Assert.False(sync.isRunning());
                // After stop, isRunning is false at once, and sendAlive reports failure with false
                // and does not throw.
                Assert.False(sync.sendAlive());

                // The same object is restarted, as the watch-dog does.
                sync.start();
                Assert.True(Wait.Until(sync.isRunning, 5000));
                Assert.True(sync.sendAlive());
                // The alive sent above comes back as a PK_ALIVE through Notify, which shows the
                // restarted link carries traffic both ways.
                Assert.NotNull(WaitForPacket<ProtocolShopUserPc.PK_ALIVE>(packets, ProtocolShopUserPc.CMD_ALIVE, p => true));
                Assert.True(sync.isRunning());
            }
            finally
            {
                sync.stop();
            }
        }

        [Fact]
        public void LostOrRefusedSyncLinkShowsAsNotRunning()
        {
            // the watch-dog reconnects only when isRunning() turns false
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var packets = new BlockingCollection<Tuple<ushort, object>>();
            ModelSyncServer dropped = StartSync("127.0.0.1", port, packets);
            try
            {
                using (TcpClient server_side = listener.AcceptTcpClient())
                {
                    // Reading up to 256 bytes consumes the client's first send before the running
                    // check.
                    server_side.GetStream().Read(new byte[256], 0, 256); // the login packet
                    Assert.True(Wait.Until(dropped.isRunning, 5000));
                }
                // Leaving the using block closes the server's socket, and the client must notice
                // this and report not running within 5 s.
                Assert.True(Wait.Until(() => !dropped.isRunning(), 5000));
            }
            finally
            {
                dropped.stop();
                // Stopping the listener frees the port, so the next connection attempt is refused.
                listener.Stop();
            }

            // nobody listens on that port any more
            ModelSyncServer refused = StartSync("127.0.0.1", port, packets);
            try
            {
                // A refused connect raises nothing to wait on, so a fixed second passes first.
                // Checking right after start would pass even if the connect never ran.
                Thread.Sleep(1000);
                Assert.False(refused.isRunning());
            }
            finally
            {
                refused.stop();
            }
        }

        // ---- server-forced shutdown / system message ------------------------------------------------------

        [Fact]
        public void ShutdownJobLogLoadsTheSystemMessageForTheWatchDog()
        {
            // FormMain.parsingJobLog's SHUTDOWN_CLIENT path on the main window's state (no window is built: only the
            // fields that path uses); no program path writes a system message: the seeded one (nid 1) is read
            var form = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
            // Suppressing finalization keeps the finalizer from running on an object whose
            // constructor never ran.
            GC.SuppressFinalize(form);
            FieldInfo message_field = typeof(FormMain).GetField("m_obj_system_message", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo exit_field = typeof(FormMain).GetField("m_is_exit_app_with_system_message", BindingFlags.NonPublic | BindingFlags.Instance);
            // These private members are looked up by name. If any is renamed, GetField or
            // GetMethod returns null and the test fails with a null reference.
            MethodInfo parsing = typeof(FormMain).GetMethod("parsingJobLog", BindingFlags.NonPublic | BindingFlags.Instance);
            // The field would otherwise be null in the uninitialized form, so it is given an empty
            // message object before the call.
            message_field.SetValue(form, new ObjSystemMessageToClient());

            // data_key carries the system message id to load. Invoke wraps any exception from the
            // method in TargetInvocationException.
            parsing.Invoke(form, new object[] { new ProtocolShopUserPc.PK_JOBLOG { job_type = (int)ObjJobLog.TYPE.SHUTDOWN_CLIENT, data_key = 1 } });
            var message = (ObjSystemMessageToClient)message_field.GetValue(form);
            // The shutdown path sets the exit flag along with the loaded message.
            Assert.True((bool)exit_field.GetValue(form));
            Assert.Equal("프로그램 업데이트 안내", message.message_head);
            Assert.Contains("새 버전이 배포되었습니다.", message.message_body);
            Assert.Equal("시스템관리자", message.reg_user_name);

            // no message id: the default text
            parsing.Invoke(form, new object[] { new ProtocolShopUserPc.PK_JOBLOG { job_type = (int)ObjJobLog.TYPE.SHUTDOWN_CLIENT, data_key = 0 } });
            message = (ObjSystemMessageToClient)message_field.GetValue(form);
            Assert.Equal("시스템 종료", message.message_head);
            Assert.Equal("시스템 요청에 의해 클라이언트를 종료 합니다.", message.message_body);

            // an unknown message loads nothing
            Assert.False(new ObjSystemMessageToClient().loadFromDB(987654321));
        }
    }
}
