/*
 * Holds one customer record in public fields and moves it between DataTable rows and stored
 * procedures. makeTableSchema adds the columns, setTableData writes the fields into a row, and
 * setObj(DataRow) reads them back under the same column names. loadFromDB, saveToDB and deleteToDB
 * each open a ModelDBServer connection, pass the logged-in user's login key from AppCore and run a
 * named procedure. Static helpers turn a state code into a label, an image and a row colour
 * through STATE_TYPE.
 */
namespace BelleNor.ShopUserPc.Object {
    using System;
    using System.Data;
    using System.Drawing;
    using Lanlabex.Utility;
    using Snc.PcLibrary;
    using BelleNor.ShopUserPc.AppMain;
    using BelleNor.ShopUserPc.Model;
    using BelleNor.ShopUserPc.Properties;

    public class ObjCustomer {
        /// <summary>
        /// 0 means no customer is loaded: initObj sets it, and loadFromDB returns true only when
        /// this ends up positive.
        /// </summary>
        public long m_customer_id;
        public int m_shop_id;
        public int m_state_cd;
        public string m_customer_name;
        public string m_customer_num;
        public double m_locate_crypt_x;
        public double m_locate_crypt_y;
        public string m_locate_name;
        public string m_locate_address;
        public string m_locate_alternative_address;
        public string m_locate_memo;
        public string m_tel_num;
        public int m_order_count_accept;
        /// <summary>
        /// DateTime.MinValue marks an unset time, as set by initObj; saveToDB does not send either
        /// datetime field.
        /// </summary>
        public DateTime m_reg_datetime;
        public DateTime m_upd_datetime;

        public ObjCustomer() {
            this.initObj();
        }

        /// <summary>
        /// Strings start as "" rather than null, so callers can use them without null checks.
        /// loadFromDB calls this first, so a failed load leaves defaults instead of the previous
        /// customer's values.
        /// </summary>
        public void initObj() {
            this.m_customer_id = 0L;
            this.m_shop_id = 0;
            this.m_state_cd = 0;
            this.m_customer_name = "";
            this.m_customer_num = "";
            this.m_locate_crypt_x = 0d;
            this.m_locate_crypt_y = 0d;
            this.m_locate_name = "";
            this.m_locate_address = "";
            this.m_locate_alternative_address = "";
            this.m_locate_memo = "";
            this.m_tel_num = "";
            this.m_order_count_accept = 0;
            this.m_reg_datetime = DateTime.MinValue;
            this.m_upd_datetime = DateTime.MinValue;
        }

        /// <summary>
        /// A null table is ignored. Otherwise insureTableColumn is called once for each of the 15
        /// columns, under the same names setTableData writes and setObj(DataRow) reads.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table) {
            if(null == _des_table) {
                return;
            }
            KnUtil.insureTableColumn(ref _des_table, "customer_id", typeof(Int64));
            KnUtil.insureTableColumn(ref _des_table, "shop_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "state_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "customer_name", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "customer_num", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "locate_crypt_x", typeof(double));
            KnUtil.insureTableColumn(ref _des_table, "locate_crypt_y", typeof(double));
            KnUtil.insureTableColumn(ref _des_table, "locate_name", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "locate_address", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "locate_alternative_address", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "locate_memo", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "tel_num", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "order_count_accept", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(DateTime));
            KnUtil.insureTableColumn(ref _des_table, "upd_datetime", typeof(DateTime));
        }

        /// <summary>
        /// There is no null check, so a null _obj_customer throws NullReferenceException on the
        /// first field read. _des_row is taken by ref but never reassigned here.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjCustomer _obj_customer) {
            KnUtil.setDataRowData(_des_row, "customer_id", _obj_customer.m_customer_id);
            KnUtil.setDataRowData(_des_row, "shop_id", _obj_customer.m_shop_id);
            KnUtil.setDataRowData(_des_row, "state_cd", _obj_customer.m_state_cd);
            KnUtil.setDataRowData(_des_row, "customer_name", _obj_customer.m_customer_name);
            KnUtil.setDataRowData(_des_row, "customer_num", _obj_customer.m_customer_num);
            KnUtil.setDataRowData(_des_row, "locate_crypt_x", _obj_customer.m_locate_crypt_x);
            KnUtil.setDataRowData(_des_row, "locate_crypt_y", _obj_customer.m_locate_crypt_y);
            KnUtil.setDataRowData(_des_row, "locate_name", _obj_customer.m_locate_name);
            KnUtil.setDataRowData(_des_row, "locate_address", _obj_customer.m_locate_address);
            KnUtil.setDataRowData(_des_row, "locate_alternative_address", _obj_customer.m_locate_alternative_address);
            KnUtil.setDataRowData(_des_row, "locate_memo", _obj_customer.m_locate_memo);
            KnUtil.setDataRowData(_des_row, "tel_num", _obj_customer.m_tel_num);
            KnUtil.setDataRowData(_des_row, "order_count_accept", _obj_customer.m_order_count_accept);
            KnUtil.setDataRowData(_des_row, "reg_datetime", _obj_customer.m_reg_datetime);
            KnUtil.setDataRowData(_des_row, "upd_datetime", _obj_customer.m_upd_datetime);
        }

        /// <summary>
        /// Copies every field one by one from the other instance. A null argument throws on the
        /// first read.
        /// </summary>
        public void setObj(ObjCustomer _obj_customer) {
            this.m_customer_id = _obj_customer.m_customer_id;
            this.m_shop_id = _obj_customer.m_shop_id;
            this.m_state_cd = _obj_customer.m_state_cd;
            this.m_customer_name = _obj_customer.m_customer_name;
            this.m_customer_num = _obj_customer.m_customer_num;
            this.m_locate_crypt_x = _obj_customer.m_locate_crypt_x;
            this.m_locate_crypt_y = _obj_customer.m_locate_crypt_y;
            this.m_locate_name = _obj_customer.m_locate_name;
            this.m_locate_address= _obj_customer.m_locate_address;
            this.m_locate_alternative_address = _obj_customer.m_locate_alternative_address;
            this.m_locate_memo = _obj_customer.m_locate_memo;
            this.m_tel_num = _obj_customer.m_tel_num;
            this.m_order_count_accept = _obj_customer.m_order_count_accept;
            this.m_reg_datetime = _obj_customer.m_reg_datetime;
            this.m_upd_datetime = _obj_customer.m_upd_datetime;
        }

        /// <summary>
        /// Returns false for a null row, or when any reader throws after the message is logged. In
        /// that case the fields read before the failing column keep their new values and the rest
        /// keep their old ones.
        /// </summary>
        public bool setObj(DataRow _dr) {
            if(null == _dr) {
                return false;
            }
            try {
                this.m_customer_id = KnUtil.getDataRowInt64(_dr, "customer_id");
                this.m_shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
                this.m_state_cd = KnUtil.getDataRowInt32(_dr, "state_cd");
                this.m_customer_name = KnUtil.getDataRowString(_dr, "customer_name");
                this.m_customer_num = KnUtil.getDataRowString(_dr, "customer_num");
                this.m_locate_crypt_x = KnUtil.getDataRowDouble(_dr, "locate_crypt_x");
                this.m_locate_crypt_y = KnUtil.getDataRowDouble(_dr, "locate_crypt_y");
                this.m_locate_name = KnUtil.getDataRowString(_dr, "locate_name");
                this.m_locate_address = KnUtil.getDataRowString(_dr, "locate_address");
                this.m_locate_alternative_address = KnUtil.getDataRowString(_dr, "locate_alternative_address");
                this.m_locate_memo = KnUtil.getDataRowString(_dr, "locate_memo");
                this.m_tel_num = KnUtil.getDataRowString(_dr, "tel_num");
                this.m_order_count_accept = KnUtil.getDataRowInt32(_dr, "order_count_accept");
                this.m_reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
                this.m_upd_datetime = KnUtil.getDataRowDateTime(_dr, "upd_datetime");
            } catch (Exception ex) {
                KnLog.writeLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The result keeps its initial (0, 0L, "") value when the connection does not open or an
        /// exception is caught and passed to AppCore.detectException. The shop id comes from the
        /// logged-in user, not from this object's m_shop_id.
        /// </summary>
        public ObjProcedureResult deleteToDB(long _customer_id) {
            ObjProcedureResult _proc_result = new ObjProcedureResult(0, 0L, "");
            try {
                using(ModelDBServer.MyDbConnection dbCon = ModelDBServer.getConnection()) {
                    if(dbCon.openDB()) {
                        dbCon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        dbCon.addParameter("customer_id", _customer_id);
                        dbCon.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        DataTable _dt_result = dbCon.execDatatableProcedure("csp_customer_ObjDel");
                        _proc_result.setResult(_dt_result);
                    }
                }
            }catch(Exception ex) {
                AppCore.detectException(ex.Message);
            }
            return _proc_result;
        }

        /// <summary>
        /// Unlike deleteToDB, this sends this object's own m_shop_id, and exceptions are only
        /// logged, leaving the initial (0, 0L, "") result. The two datetime fields are not sent.
        /// </summary>
        public ObjProcedureResult saveToDB() {
            ObjProcedureResult _proc_result = new ObjProcedureResult(0, 0L, "");
            try {
                using(ModelDBServer.MyDbConnection dbCon = ModelDBServer.getConnection()) {
                    if(dbCon.openDB()) {
                        dbCon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        dbCon.addParameter("customer_id", this.m_customer_id);
                        dbCon.addParameter("shop_id", this.m_shop_id);
                        dbCon.addParameter("state_cd", this.m_state_cd);
                        dbCon.addParameter("customer_name", this.m_customer_name);
                        dbCon.addParameter("customer_num", this.m_customer_num);
                        dbCon.addParameter("locate_crypt_x", this.m_locate_crypt_x);
                        dbCon.addParameter("locate_crypt_y", this.m_locate_crypt_y);
                        dbCon.addParameter("locate_name", this.m_locate_name);
                        dbCon.addParameter("locate_address", this.m_locate_address);
                        dbCon.addParameter("locate_alternative_address", this.m_locate_alternative_address);
                        dbCon.addParameter("locate_memo", this.m_locate_memo);
                        dbCon.addParameter("order_count_accept", this.m_order_count_accept);
                        dbCon.addParameter("tel_num", this.m_tel_num);
                        DataTable _dt_result = dbCon.execDatatableProcedure("csp_customer_ObjSave");
                        if(!_proc_result.setResult(_dt_result)) {
                            dbCon.getLastError();
                        }
                    }
                }
            }catch(Exception ex) {
                KnLog.writeLog(ex.Message);
            }
            return _proc_result;
        }

        /// <summary>
        /// Only the first returned row is used. If the procedure returns no rows, the fields stay
        /// at the initObj defaults, m_customer_id stays 0 and the method returns false. A row whose
        /// customer_id reads as 0 also gives false.
        /// </summary>
        public bool loadFromDB(long _customer_id) {
            this.initObj();
            try {
                using(ModelDBServer.MyDbConnection dbCon = ModelDBServer.getConnection()) {
                    if(dbCon.openDB()) {
                        dbCon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        dbCon.addParameter("customer_id", _customer_id);
                        DataTable _dt_result = dbCon.execDatatableProcedure("csp_Customer_Load");
                        if(null != _dt_result && 0 < _dt_result.Rows.Count) {
                            this.setObj(_dt_result.Rows[0]);
                        }
                    }
                }
            }catch(Exception ex) {
                KnLog.writeLog(ex.Message);
            }
            return (0L < this.m_customer_id);
        }
        /// <summary>
        /// Each known state has a fixed label, and any other code falls through to "".
        /// </summary>
        public static string getStateString(int _state_cd) {
            switch((STATE_TYPE) _state_cd) {
                case STATE_TYPE.NEW: return "신규고객";
                case STATE_TYPE.RUNNING: return "기존고객";
                case STATE_TYPE.BLOCK: return "차단고객";
            }
            return "";
        }
        /// <summary>
        /// Any code outside STATE_TYPE returns null, so callers that draw the image must handle a
        /// missing bitmap.
        /// </summary>
        public static Bitmap getStateImage(int _state_cd) {
            switch((STATE_TYPE) _state_cd) {
                case STATE_TYPE.NEW: return Resources.order_state_0;
                case STATE_TYPE.RUNNING: return Resources.customer_state_1;
                case STATE_TYPE.BLOCK: return Resources.customer_state_2;
            }
            return null;
        }
        /// <summary>
        /// NEW and RUNNING share plain white, BLOCK gets a light tint, and any other code gives
        /// Color.Empty.
        /// </summary>
        public static Color getStateColor(int _state_cd) {
            switch((ObjCustomer.STATE_TYPE) _state_cd) {
                case ObjCustomer.STATE_TYPE.NEW:
                case ObjCustomer.STATE_TYPE.RUNNING: return Color.FromArgb(255, 255, 255);
                case ObjCustomer.STATE_TYPE.BLOCK: return Color.FromArgb(251, 213, 181);
            }
            return Color.Empty;
        }
        /// <summary>
        /// The values match the integer state_cd stored in m_state_cd. Casting any int to this enum
        /// compiles, so unmatched codes reach the default paths in the helpers above.
        /// </summary>
        public enum STATE_TYPE {
            NEW     = 0,
            RUNNING = 1,
            BLOCK   = 2,
        }
    }
}
