/*
 * Drives the shop program's order-entry dialogs (delivery, call, one-click tile, table board,
 * bundle, customer upload and on-screen keyboard) by setting their controls and invoking their
 * private handlers through reflection. It then checks what was written by reloading it through
 * ObjOrder, ObjShopCall and ObjShopCid, through stored procedures, or from a serial port. Most
 * tests create orders through RegisterOrder, which fills a delivery dialog and takes the saved id
 * from the dialog's CHANGE_OBJ callback. Phone numbers come from NewPhone, so lookups by phone
 * find the test's own rows. Dialogs shown over the main window go through MainWindow's UI-thread
 * helpers, while dialogs built with a null owner run on the test thread. Refusals are checked
 * through the messages a MessageBoxCatcher collects, in the order the steps raise them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.UserControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MySqlConnector;
using Xunit;

namespace ShopUserPc.Tests
{
    // Order entry: the delivery, call, one-click and table dialogs driven through their
    // controls and handlers against the stand-in database; what they save is read back through the program's objects.
    [Collection("program")]
    public class OrderEntryTests
    {
        /// <summary>
        /// Reflection flags used to reach the private fields and handlers that the tests read and
        /// call (PasteText, the printer port map field, startPrintOutputDevice).
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Decodes the printer's bytes with the width rules the print columns use: two bytes for
        /// each Hangul letter and one for each ASCII character.
        /// </summary>
        private static readonly Encoding Cp949 = Encoding.GetEncoding(949);
        /// <summary>
        /// A single shared generator; it supplies the random part of every phone number and the id
        /// of the empty table.
        /// </summary>
        private static readonly Random Rnd = new Random();

        // the shop (맛나치킨 역삼점) and two seeded map addresses
        private const double ShopX = 127.0365, ShopY = 37.5006;
        private const string CoexAddress = "서울특별시 강남구 삼성동 159";      // ~2.3 km from the shop
        private const string NearAddress = "서울특별시 강남구 역삼동 737";      // ~50 m from the shop

        // ------------------------------------------------------------------------------------------ jobs

        [Fact]
        public void DeliveryOrderEnteredInTheDialogIsSavedWithItsValues()
        {
            // A fresh number, so the query below finds only the order this test saves.
            string phone = NewPhone();
            long orderId;
            using (var main = new UnshownMainWindow())
            {
                main.Call("button_delivery_order_add_popup_ItemClick", null, null);   // ribbon 배달접수(팝업)
                // Exactly one delivery window must be shown after the ribbon click; Assert.Single
                // fails on none or on two.
                FormDlgDeliveryOrderAdd dlg = Assert.Single(main.ShownDeliveryWindows());
                Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = phone;
                SelectAddress(dlg, CoexAddress);
                Ctl<TextEdit>(dlg, "textedit_arv_locate_memo").Text = "B1 로비";
                Ctl<TextEdit>(dlg, "textedit_shop_request_memo").Text = "수저 빼주세요";
                // The amount is set through EditValue as an int, and it is read back as
                // customer_cost 18000.
                Ctl<TextEdit>(dlg, "textedit_customer_cost").EditValue = 18000;
                PayBy(dlg, card: true);

                // The save handler is shared by all the time buttons and reads the sender to tell
                // which was pressed. button_min_20 gives shop_request_time 20 and state 2, while
                // RegisterOrder's button_min_hold leaves the order at state 0.
                Click(dlg, "btn_save_Click", Ctl<SimpleButton>(dlg, "button_min_20"));
                Assert.Empty(main.ShownDeliveryWindows());   // saved: the window goes back to the pool
                using (var conn = Db.OpenSql())
                using (var cmd = new MySqlCommand("SELECT order_id FROM orders WHERE arv_person_tel_num = @phone", conn))
                {
                    cmd.Parameters.AddWithValue("@phone", phone);
                    // If no row matches, ExecuteScalar returns null and Convert.ToInt64 turns it
                    // into 0 instead of throwing, so the failure shows up at the load below.
                    orderId = Convert.ToInt64(cmd.ExecuteScalar());
                }
            }

            // The order is read after the window is disposed, so only what reached the database is
            // checked.
            var order = new ObjOrder();
            Assert.True(order.loadFromDB(orderId));
            Assert.Equal(2, order.state_cd);
            Assert.Equal(20, order.shop_request_time);
            Assert.Equal(phone, order.arv_person_tel_num);
            Assert.Equal(CoexAddress, order.arv_locate_address);
            Assert.Equal("서울특별시 강남구 영동대로 513", order.arv_locate_alternative_address);
            Assert.Equal("B1 로비", order.arv_locate_memo);
            // The coordinate is compared rounded to 4 decimal places, the precision of the seeded
            // map value.
            Assert.Equal(127.0590, order.arv_locate_crypt_x, 4);
            Assert.Equal("수저 빼주세요", order.shop_request_memo);
            Assert.Equal(18000, order.customer_cost);
            Assert.Equal((int)ObjOrder.CUSTOMER_PAY_TYPE.CARD, order.customer_pay_type_cd);
            Assert.True(order.shop_cost >= 5000); // 3,000 basic + 2,000 for the distance (+ the day's extras)
            // The cost memo must begin with the distance breakdown; anything the day adds comes
            // after it, which is why only the start is compared.
            Assert.StartsWith("거리 3.03km: 기본 3,000 + 거리할증 2,000", order.shop_cost_memo);
        }

        [Fact]
        public void OrderDetailShowsEditsCopiesAndCancelsTheOrder()
        {
            // Saved with the hold button, so the order starts at state 0, which the detail shows
            // as [대기].
            long orderId = RegisterOrder(NewPhone(), CoexAddress, "button_min_hold"); // 대기
            FormMain main = MainWindow.Get();

            // 배달요청 확인 from the list, modal over the main window; closed with × the main window is usable again
            FormDlgDeliveryOrderDetail detail = OpenOrderDetail(orderId, dlg =>
            {
                Assert.Equal("[대기]", Ctl<TextEdit>(dlg, "textedit_state_cd").Text);
                Assert.Equal(CoexAddress, Ctl<TextEdit>(dlg, "textedit_arv_locate_address").Text);
                dlg.Close();
            });
            // (and its modal loop has ended, as before the user's next click)
            Assert.True(MainWindow.WaitFor(() => !detail.Visible && !detail.Modal && main.Enabled, 5), "the main window stays disabled");

            // 수정 : the detail's button opens the order window on the order, memo changed, saved with "(수정)"
            OpenOrderDetail(orderId, dlg => Click(dlg, "Button_update_Click", null));
            FormDlgDeliveryOrderAdd shown = null;
            // The lambda assigns shown as it waits. It waits until the main window is enabled
            // again and exactly one pooled delivery window is visible; SingleOrDefault throws if
            // two are visible.
            Assert.True(MainWindow.WaitFor(() => main.Enabled && (shown = main.m_list_dlg_delivery_order_add.Cast<FormDlgDeliveryOrderAdd>().SingleOrDefault(d => d.Visible)) != null, 5));
            MainWindow.Ui(() =>
            {
                Assert.Equal(CoexAddress, Ctl<TextEdit>(shown, "textedit_arv_locate_address").Text);
                Ctl<TextEdit>(shown, "textedit_shop_request_memo").Text = "벨 누르지 마세요";
                var edit = Ctl<SimpleButton>(shown, "button_min_order_upsert_n_self");
                // On an existing order, the upsert button's caption is (수정) rather than a time,
                // and saving with it as the sender keeps the order's state.
                Assert.Equal("(수정)", edit.Text);
                Click(shown, "btn_save_Click", edit);
            });
            var order = new ObjOrder();
            order.loadFromDB(orderId);
            Assert.Equal("벨 누르지 마세요", order.shop_request_memo);
            // The edit keeps the waiting state 0 that the hold button gave the order.
            Assert.Equal(0, order.state_cd);

            // 재주문 : a copy of the order is a new order with the same customer and destination
            var saved = new List<long>();
            using (var dlg = NewDeliveryDialog(saved))
            {
                dlg.setDialogBasicData(orderId, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.COPY);
                // A COPY setup carries no order id. Because OrderID is 0, the save inserts a new
                // row instead of updating the source order.
                Assert.Equal(0, dlg.OrderID);
                Click(dlg, "btn_save_Click", Ctl<SimpleButton>(dlg, "button_min_10"));
            }
            // The callback records each distinct key once, so exactly one new id means the copy
            // was saved once.
            long copyId = Assert.Single(saved);
            Assert.NotEqual(orderId, copyId);
            var copy = new ObjOrder();
            copy.loadFromDB(copyId);
            Assert.Equal(order.arv_person_tel_num, copy.arv_person_tel_num);
            Assert.Equal(order.arv_locate_address, copy.arv_locate_address);
            Assert.Equal(order.customer_cost, copy.customer_cost);
            // The copy was saved with button_min_10 and starts at state 2, while the source order
            // stays waiting.
            Assert.Equal(2, copy.state_cd);

            // 취소 : state 7 through csp_Order_StateChange5 as the cancel button calls it
            using (var cancel = new FormDlgDeliveryOrderDetail(null))
            {
                cancel.setDlgObject(orderId);
                // changeOrderState is called with old state 0 and new state 7. A ResultCode of 1
                // goes together with the state 7 read back below.
                var ret = (ObjProcedureResult)Reflect.Call(cancel, "changeOrderState", orderId, 0, 7, 2, "");
                Assert.Equal(1, ret.ResultCode);
                // The dialog is loaded again so its state field shows the changed row rather than
                // the state it read before the call.
                cancel.setDlgObject(orderId);
                Assert.Equal("[취소]", Ctl<TextEdit>(cancel, "textedit_state_cd").Text);
            }
            order.loadFromDB(orderId);
            Assert.Equal(7, order.state_cd);
            // The cancel records the logged-in user's id on the order.
            Assert.Equal(ProgramFixture.LoginId, order.cancel_user_login_id);
        }

        [Fact]
        public void PaymentPopupListsTheOrdersPayments()
        {
            using (var popup = new FormPopupOrderPayment(null))
            {
                popup.SearchData(900001); // the seeded card payment of order 900001
                DataTable rows = popup.getGridViewDataSource();
                DataRow row = Assert.Single(rows.Rows.Cast<DataRow>());
                // The amount, approval number and request type are the values seeded for that
                // payment.
                Assert.Equal(23000, Convert.ToInt32(row["amount"]));
                Assert.Equal("30012345", row["approval_number"].ToString());
                Assert.Equal(1, Convert.ToInt32(row["pay_request_type"]));

                // A new cash order has no payment rows, so the same popup's grid comes back empty.
                popup.SearchData(RegisterOrder(NewPhone(), NearAddress, "button_min_hold"));
                Assert.Empty(popup.getGridViewDataSource().Rows);
                popup.Hide();
            }
        }

        [Theory]
        [InlineData(ObjOrder.STATE_TYPE.ORDER_STATE_2)]
        [InlineData(ObjOrder.STATE_TYPE.ORDER_STATE_0)] // 대기로 저장: the orders stay waiting
        public void BundleSaveBindsTheOrdersToTheFirst(ObjOrder.STATE_TYPE _state)
        {
            // The first id becomes the bundle's key: both orders, this one included, get
            // bind_order_id = first.
            long first = RegisterOrder(NewPhone(), CoexAddress, "button_min_hold");
            long second = RegisterOrder(NewPhone(), NearAddress, "button_min_20");

            using (var boxes = new MessageBoxCatcher())
            using (var dlg = new FormDlgBindOrder(null, new[] { Load(first), Load(second) }))
            {
                // SaveToDatabase takes the ids, the time flag and the target state. MIN_30 becomes
                // shop_request_time 30 on every bundled order, whichever state the theory passes.
                Reflect.Call(dlg, "SaveToDatabase", new List<long> { first, second }, ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30, _state);
                Assert.Contains(boxes.Messages, m => m.Contains("2건의 주문이 묶음배송으로 등록되었습니다."));
                // A successful bundle save closes the dialog with OK after the confirmation box.
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }

            foreach (long id in new[] { first, second })
            {
                ObjOrder order = Load(id);
                Assert.Equal(first, order.bind_order_id);
                // The theory's state is written as is: ORDER_STATE_2 makes both orders state 2,
                // and ORDER_STATE_0 keeps them at 0.
                Assert.Equal((int)_state, order.state_cd);
                Assert.Equal(30, order.shop_request_time);
            }
        }

        [Fact]
        public void OneClickTileOrderAndTileLayoutAreSaved()
        {
            // the test's own tile (saved again by name on every run, so it does not pile up), uncoloured
            const string tile = "테스트 원클릭";
            new ObjOneclickDeliveryLocate { m_locate_name = tile, m_delivery_cost = 4200, m_table_x = 6, m_table_y = 1, m_table_color = 0 }
                .saveToDB();

            long orderId;
            using (var dlg = new FormDlgDeliveryOneclickOrderAdd(null, null))
            {
                // The tiles are read from the dialog's own DataTable, which the constructor fills,
                // so the test's tile is found by name as the user would find it.
                DataTable tiles = Reflect.Get<DataTable>(dlg, "m_dt_oneclick_delivery_locate");
                DataRow row = tiles.Rows.Cast<DataRow>().Single(r => r["locate_name"].ToString() == tile);
                var locate = new ObjOneclickDeliveryLocate();
                // setObj fills the locate object from that row, just as the tile's click passes it
                // to the setting dialog.
                locate.setObj(row);

                // the tile's click opens the setting dialog for it; "30분" saves the order
                using (var setting = new FormDlgDeliveryOneclickOrderSetting(dlg, locate))
                {
                    // The label shows the tile's m_delivery_cost formatted with a thousands
                    // separator: 4200 becomes "배달료: 4,200".
                    Assert.Equal("배달료: 4,200", Ctl<LabelControl>(setting, "ctr_lbl_shop_cost").Text);
                    Ctl<TextEdit>(setting, "textedit_customer_phone").EditValue = "01011112222";
                    // The cost is entered as text and comes back as customer_cost 21000.
                    Ctl<TextEdit>(setting, "textedit_customer_cost").EditValue = "21000";
                    Ctl<TextEdit>(setting, "textedit_arv_locate_memo_2").EditValue = "3층";
                    Ctl<TextEdit>(setting, "textedit_delivery_memo").EditValue = "빨리요";
                    Click(setting, "btn_save_Click", Ctl<SimpleButton>(setting, "button_min_30"));
                    // The new id is read from the setting dialog after its save, before the dialog
                    // is disposed.
                    orderId = setting.m_saved_new_order_id;
                }

                // 편집 → colour the tile → 저장 : the layout is written back (clear list + one save per tile)
                Click(dlg, "button_edit_Click", null);
                var item = Reflect.Get<List<DevExpress.XtraLayout.LayoutControlItem>>(dlg, "itemlist").Single(i => i.Name == tile);
                // The layout save takes the colour from the tile control's ForeColor, as the
                // reread's table_color equal to Color.Red.ToArgb() shows.
                item.Control.ForeColor = Color.Red;
                Click(dlg, "button_edit_Click", null);
            }

            using (var reread = new FormDlgDeliveryOneclickOrderAdd(null, null))
            {
                DataTable tiles = Reflect.Get<DataTable>(reread, "m_dt_oneclick_delivery_locate");
                DataRow mine = tiles.Rows.Cast<DataRow>().Single(r => r["locate_name"].ToString() == tile);
                // table_color is stored as a signed ARGB int, so it is compared with ToArgb rather
                // than with a Color.
                Assert.Equal(Color.Red.ToArgb(), Convert.ToInt32(mine["table_color"]));
                Assert.Equal(4200, Convert.ToInt32(mine["delivery_cost"]));
                Assert.Equal(6, Convert.ToInt32(mine["table_x"]));
                Assert.Equal(1, Convert.ToInt32(mine["table_y"]));
                // A seeded tile that the test never touched must come back with its memo. This
                // proves the clear-and-save rewrite also wrote back the tiles it did not change.
                DataRow station = tiles.Rows.Cast<DataRow>().Single(r => r["locate_name"].ToString() == "역삼역 1번출구");
                Assert.Equal("지하철역 앞", station["memo"].ToString());
            }

            ObjOrder order = Load(orderId);
            Assert.Equal(tile, order.arv_locate_name);
            // The memo is compared after Trim, so spaces around the stored value do not count.
            Assert.Equal("3층", order.arv_locate_memo.Trim());
            Assert.Equal("빨리요", order.shop_request_memo);
            Assert.Equal(21000, order.customer_cost);
            Assert.Equal(2, order.state_cd);
            Assert.Equal(30, order.shop_request_time);
            // The order's shop_cost is the tile's fixed 4200, not a cost worked out from distance.
            Assert.Equal(4200, order.shop_cost);
        }

        [Fact]
        public void CallFromACallerIdShowsTheCustomerAndSavesTheCallWithItsMenu()
        {
            string phone = NewPhone();

            // first call: unknown number; the shop types the address and adds two menu items
            long firstCall = 0;
            using (var boxes = new MessageBoxCatcher())
            using (var dlg = NewCallDialog((t, key) => { if (t == FormDlgCallOrderAdd.CALLBACK_TYPE.CHANGE_OBJ) firstCall = key; }))
            {
                // The number arrives as a caller ID. Because no customer has it yet, the type
                // field reads 신규고객.
                dlg.setDialogCIDData(phone);
                Assert.Equal("신규고객", Ctl<TextEdit>(dlg, "textedit_customer_type").Text);
                Ctl<TextEdit>(dlg, "textedit_arv_locate_name").Text = "코엑스";
                // The map search result is passed to the address callback the same way the address
                // popup passes it.
                Reflect.Call(dlg, "onSelectAddressCallBack", Search(CoexAddress), true);
                Ctl<ComboBoxEdit>(dlg, "combo_customer_request_memo").EditValue = "문앞에 놓아주세요.";
                ClickMenu(dlg, 1004);
                ClickMenu(dlg, 1004);
                ClickMenu(dlg, 1006);
                Click(dlg, "button_save_Click", null); // "바로 배달요청?" answered no: the call is saved
            }
            Assert.True(firstCall > 0);

            var call = new ObjShopCall();
            Assert.True(call.loadFromDB(firstCall));
            Assert.Equal(phone, call.m_caller_id);
            Assert.Equal(CoexAddress, call.m_arv_locate_address);
            Assert.Equal(127.0590, call.m_arv_locate_crypt_x, 4);
            Assert.Equal("문앞에 놓아주세요.", call.m_customer_request_memo);
            // The first tile was clicked twice at 4000 and the second once at 2500, so the total
            // is 10500.
            Assert.Equal(2 * 4000 + 2500, call.m_customer_cost);
            DataTable products = Db.Proc("csp_ShopCallProduct_list", ("call_id", firstCall));
            // shop_product_price is the line amount (2 × 4000 = 8000), and repeated clicks on one
            // tile raise its quantity instead of adding a line.
            Assert.Equal(new[] { "치즈볼(5개):2:8000", "콜라 1.25L:1:2500" },
                products.Rows.Cast<DataRow>().Select(r => $"{r["shop_product_name"]}:{r["shop_product_qty"]}:{r["shop_product_price"]}"));

            // second call from the same number: a known customer, the address and the past call are shown, the CID is logged
            long cidNid = 0;
            // Only the CHANGE_CID callback is captured here; its key is the caller-ID log row.
            using (var dlg = NewCallDialog((t, key) => { if (t == FormDlgCallOrderAdd.CALLBACK_TYPE.CHANGE_CID) cidNid = key; }))
            {
                dlg.setDialogCIDData(phone);
                Assert.Equal("기존고객", Ctl<TextEdit>(dlg, "textedit_customer_type").Text);
                Assert.Equal(CoexAddress, Ctl<TextEdit>(dlg, "textedit_arv_locate_address").Text);
                DataTable past = dlg.getGridViewOldDataSource();
                // The earlier call from this number is the only row in the dialog's past-call
                // grid.
                Assert.Equal(firstCall, Convert.ToInt64(Assert.Single(past.Rows.Cast<DataRow>())["call_id"]));
            }
            Assert.True(cidNid > 0);
            var cid = new ObjShopCid();
            Assert.True(cid.loadFromDB(cidNid));
            Assert.Equal(phone, cid.caller_id);
            // The logged caller-ID row has call_flag 1, and its customer info includes the address
            // saved with the first call.
            Assert.Equal(1, cid.call_flag);
            Assert.Contains(CoexAddress, cid.caller_customer_info);
        }

        [Fact]
        public void TableOrderIsOpenedFilledAndCompleted()
        {
            FormMain main = MainWindow.Get();
            // the board as the start makes it with 테이블 보기 set (PROGRAM_SETUP check_table = 1), shown from the ribbon
            var board = MainWindow.Ui(() =>
            {
                // The board is created on the UI thread only if the main window has not built it
                // yet, so repeated runs reuse the same board.
                if (MainWindow.Field("m_form_table_list") == null)
                    MainWindow.Call("initTABLEList");
                return (FormViewTableList)MainWindow.Field("m_form_table_list");
            });
            ShowTableBoard(true);
            // Both the board and the tile for table 7 must be visible before the click is
            // simulated, because OpenTable hit-tests what is on screen.
            Assert.True(MainWindow.Ui(() => board.Visible && TableTile(board, 7).Visible));

            // a click on 테이블7 opens its order dialog; the order entered there is saved and shown on the board
            FormDlgTableAdd dlg = OpenTable(board, 7, table7 =>
            {
                Assert.Equal("테이블7", Ctl<TextEdit>(table7, "textEdit_table_caption").Text);
                Assert.Equal(0, Grid(table7, "gridView_call_list").RowCount);
                ClickMenu(table7, 1004);
                ClickMenu(table7, 1005);
                ClickMenu(table7, 1005);
                Click(table7, "button_save_Click", null);
            });
            // The wait ends once the dialog is hidden and table 7's grid has rows. TableLines is
            // null before loading, and ?. turns that into a false comparison.
            Assert.True(MainWindow.WaitFor(() => !dlg.Visible && TableLines(board, 7)?.Rows.Count > 0, 10));
            MainWindow.Ui(() =>
            {
                DataTable lines = TableLines(board, 7);
                Assert.Equal(new[] { "치즈볼(5개):1:4000", "감자튀김:2:7000" },
                    lines.Rows.Cast<DataRow>().Select(r => $"{r["shop_product_name"]}:{r["shop_product_qty"]}:{r["shop_product_price"]}"));
                // customer_cost on the first line is the table total: 4000 + 2 × 3500 = 11000.
                Assert.Equal(11000, Convert.ToInt32(lines.Rows[0]["customer_cost"]));
            });

            // the board hidden and shown again keeps the program running; another table opened and closed, then
            // 계산완료 on 테이블7 empties it (the table last opened stays the board's active one until another is)
            ShowTableBoard(false);
            ShowTableBoard(true);
            // The tile instance is kept so the wait below can notice when the board puts a new
            // tile in its place.
            UCTableList table8 = MainWindow.Ui(() => TableTile(board, 8));
            OpenTable(board, 8, table8dlg =>
            {
                // a quantity typed for one of two lines of the same product goes to that line only
                ClickMenu(table8dlg, 1005);
                // Row 0 is the single fries line, so the service button applies to it and sets its
                // price to 0.
                Grid(table8dlg, "gridView_call_list").FocusedRowHandle = 0;
                Click(table8dlg, "Button_service_Click", null);
                ClickMenu(table8dlg, 1005);
                // The second fries click adds a new priced line rather than raising the service
                // line's quantity.
                Grid(table8dlg, "gridView_call_list").FocusedRowHandle = 0;                 // the grid puts the service line last
                // The quantity dialog's callback is called directly with "3" for the focused line.
                Reflect.Call(table8dlg, "OnMyCallbackFunc", FormDlgBase.DLG_TYPE.CALL_QTY, "3");
                // Only the focused line changes: the service line stays 1 at 0, and the new line
                // becomes 3 × 3500 = 10500.
                Assert.Equal(new[] { "감자튀김:1:0", "감자튀김:3:10500" }, table8dlg.getGridViewDataSource().Rows.Cast<DataRow>()
                    .Select(r => $"{r["shop_product_name"]}:{r["shop_product_qty"]}:{r["shop_product_price"]}"));
                table8dlg.Close();
            });
            Assert.True(MainWindow.WaitFor(() => TableTile(board, 8) != table8, 10));   // closed: the board shows the table anew
            dlg = OpenTable(board, 7, table7 =>
            {
                // Table 7 still holds its two lines from the first visit.
                Assert.Equal(2, Grid(table7, "gridView_call_list").RowCount);
                Click(table7, "Button_completed_Click", null);
            });
            // After 계산완료 the table's grid must hold no rows. A null source counts as 0 through ??
            // 0, and the main window must be enabled again.
            Assert.True(MainWindow.WaitFor(() => !dlg.Visible && main.Enabled && (TableLines(board, 7)?.Rows.Count ?? 0) == 0, 10));
            ShowTableBoard(false);
        }

        /// <summary>The ribbon's 테이블 보기 check item, checked or not, as its click leaves it.</summary>
        private static void ShowTableBoard(bool _checked)
        {
            // Sets the check item's state first and then runs its click handler, which acts on the
            // Checked value it finds.
            MainWindow.Ui(() =>
            {
                ((DevExpress.XtraBars.BarCheckItem)MainWindow.Field("button_table_list")).Checked = _checked;
                MainWindow.Call("button_table_list_ItemClick", null, null);
            });
            // Pauses the test thread for 300 ms after the toggle before the next step.
            Thread.Sleep(300);
        }

        private static UCTableList TableTile(FormViewTableList _board, int _table)
        {
            // Each table is a document of the board's WidgetView, whose control is named with the
            // table number.
            var view = Ctl<DevExpress.XtraBars.Docking2010.Views.Widget.WidgetView>(_board, "widgetView1");
            // Tiles are matched by name, so table 7 is the document whose control is named "7".
            // First throws if the board has no such table.
            return (UCTableList)view.Documents.First(d => d.Control.Name == _table.ToString()).Control;
        }

        /// <summary>The order lines the table's tile shows (null before it has loaded any).</summary>
        private static DataTable TableLines(FormViewTableList _board, int _table)
        {
            // The tile's grid data source is cast to DataTable; before any order lines are loaded,
            // the source is null.
            return (DataTable)Ctl<DevExpress.XtraGrid.GridControl>(TableTile(_board, _table), "gridControl").DataSource;
        }

        /// <summary>
        /// A left click in the middle of the table's tile, on the control the user sees there (the topmost one), and the
        /// user's steps in its order dialog (modal) while it is open.
        /// </summary>
        private static FormDlgTableAdd OpenTable(FormViewTableList _board, int _table, Action<FormDlgTableAdd> _steps)
        {
            return MainWindow.WhileModal(() =>
            {
                UCTableList tile = TableTile(_board, _table);
                // The tile's centre is converted to screen coordinates so the same point can be
                // converted into each parent's client coordinates during the descent.
                Point point = tile.PointToScreen(new Point(tile.Width / 2, tile.Height / 2));
                Control hit = MainWindow.Get();
                // Starts at the main window and repeatedly steps into the visible child under the
                // point, until no child is there. This ends at the topmost control the user would
                // actually click.
                for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(point), GetChildAtPointSkip.Invisible)) != null;)
                    hit = child;
                // The hit must be the tile itself or one of its children. If another control
                // covers the tile, the message names that control's type.
                Assert.True(hit == tile || tile.Contains(hit), "the tile is covered by " + hit.GetType().Name);
                // The mouse-down is raised on the control that was hit, at (10, 10) within it, as
                // a single left-button press.
                Reflect.Call(hit, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            }, () => Application.OpenForms.OfType<FormDlgTableAdd>().FirstOrDefault(f => f.Visible), _steps);
        }

        [Fact]
        public void UploadedWorksheetRowsBecomeCustomers()
        {
            string phone = NewPhone();
            using (var boxes = new MessageBoxCatcher())
            using (var dlg = new FormDlgCustomerUpload(null, 0, 0, 0, 0))
            {
                var sheet = Ctl<DevExpress.XtraSpreadsheet.SpreadsheetControl>(dlg, "spreadsheetControl");
                // The twelve tab-separated column headings of the upload sheet, in the order the
                // dialog reads them.
                string header = "고객전화\t고객주소\t주소상세\t고객코드\t고객명\t주문횟수\t최초주문일시\t최근주문일시\t주소경도\t주소위도\t도로명주소\t변환주소확인";
                // NewPhone yields 11 digits, for example "01071234567", which the sheet row writes
                // as "010-7123-4567". After the name and the order count 4, six empty fields fill
                // out the twelve columns.
                string customer = $"{phone.Substring(0, 3)}-{phone.Substring(3, 4)}-{phone.Substring(7)}\t{CoexAddress}\tB1 로비\tU77\t업로드\t4\t\t\t\t\t\t";
                // The rows are pasted through the spreadsheet control's own PasteText method,
                // found by reflection, as a user's paste would arrive.
                sheet.GetType().GetMethod("PasteText", AnyInstance).Invoke(sheet, new object[] { header + "\n" + customer + "\n" });

                Click(dlg, "ctr_btn_set_locate_xy_Click", null);          // 좌표 변환 (map search)
                // Row 1 is the customer row, since row 0 holds the headings. Cell 4 is the 고객명
                // column, so the name 업로드 becomes 업로드고객 before the upload.
                Reflect.Get<DataGridView>(sheet, "m_grid").Rows[1].Cells[4].Value = "업로드고객"; // the name corrected on the sheet
                Click(dlg, "ctr_btn_upload_to_db_temp_table_Click", null); // csp_CustomerUpload_ClearList + _ObjSave
                Assert.Contains(boxes.Messages, m => m.Contains("임시 테이블에 총 1 건 업로드 하였습니다."));
                Click(dlg, "ctr_btn_copy_to_customer_table_Click", null);  // csp_CustomerUpload_Execute
                Assert.Contains(boxes.Messages, m => m.Contains("운영 테이블에 저장 완료 되었습니다."));
            }

            // the customer is found by its phone number the way a caller-ID pop-up finds it
            DataRow found = Assert.Single(Db.Proc("csp_Shop_Cid_CustomerFind", ("shop_id", 2001), ("caller_id", phone)).Rows.Cast<DataRow>());
            // The customer now has a database id, which proves it reached the operating table and
            // not just the temporary one.
            Assert.True(Convert.ToInt64(found["customer_id"]) > 0);
            Assert.Equal("업로드고객", found["customer_info"].ToString());
            Assert.Equal(CoexAddress, found["arv_locate_address"].ToString());
            Assert.Equal("B1 로비", found["arv_locate_memo"].ToString());
            Assert.Equal(127.0590, Convert.ToDouble(found["arv_locate_crypt_x"]), 4);
            // order_count_accept takes the 4 from the sheet's 주문횟수 column.
            Assert.Equal(4, Convert.ToInt32(found["order_count_accept"]));
        }

        [Fact]
        public void CallOrderSheetReachesThePrinterAsEscPosCp949()
        {
            var pair = new PtyPair();
            var settings = new FileSnapshot(FileSnapshot.LocalSettings);
            FormMain oldMain = AppCore.Instance.Mainform;
            var device = new ModelDevice();
            string login = AppCore.Instance.LoginUserObj.m_login_id;
            try
            {
                // The receipt printer settings for the logged-in user point at one end of the port
                // pair at 9600 baud. Order forms are switched on and kitchen printing off.
                device.writeConfigString("RECEIPT_PRINT", login, "port", pair.A);
                device.writeConfigLong("RECEIPT_PRINT", login, "speed", 9600);
                device.writeConfigLong("RECEIPT_PRINT", login, "orderform_use", 1);
                device.writeConfigLong("RECEIPT_PRINT", login, "kitchen_use", 0);
                // the main window's printer port map (startPrintOutputDevice) without the rest of the main window
                var main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
                // GetUninitializedObject runs no constructor or field initialisers, so the port
                // dictionary must be set by hand before startPrintOutputDevice uses it.
                typeof(FormMain).GetField("m_dic_serial_port_print_output", AnyInstance).SetValue(main, new Dictionary<string, SerialWin32Port>());
                typeof(FormMain).GetMethod("startPrintOutputDevice", AnyInstance).Invoke(main, null);
                // The application's main window is swapped for this partly built one so the print
                // path finds its port map. The finally block puts the old one back.
                AppCore.Instance.Mainform = main;

                // The far end of the pair reads with a 300 ms timeout, which ReadAll uses to tell
                // when the output has stopped.
                using (var printer = new SerialPort(pair.B, 9600) { ReadTimeout = 300 })
                using (var dlg = NewCallDialog(null))
                {
                    // The port is opened before the print click, so ReadAll collects what the
                    // click writes.
                    printer.Open();
                    dlg.setDialogBasicData(0); // 전화주문 접수
                    Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = NewPhone();
                    Ctl<TextEdit>(dlg, "textedit_arv_locate_name").Text = "코엑스";
                    Reflect.Call(dlg, "onSelectAddressCallBack", Search(CoexAddress), true);
                    Ctl<ComboBoxEdit>(dlg, "combo_customer_request_memo").EditValue = "배송 전 연락바랍니다.";
                    ClickMenu(dlg, 1004);
                    Click(dlg, "button_print_Click", null);

                    // The sheet must start with ESC @ and end with the cut command, so the whole
                    // output arrived in a single read session.
                    byte[] bytes = ReadAll(printer);
                    Assert.Equal(new byte[] { 0x1B, 0x40 }, bytes.Take(2));                       // ESC @
                    Assert.Equal(new byte[] { 0x1D, 0x56, 0x42, 0x00 }, bytes.Skip(bytes.Length - 4)); // GS V 66 0 (cut)
                    string text = Cp949.GetString(bytes);
                    Assert.Contains("주문서[0]", text);
                    // the menu line in its columns: name 21 bytes, unit price 8, quantity 5, amount 8 (CP949: 2 bytes a letter)
                    Assert.Contains("치즈볼(5개)" + new string(' ', 21 - 11) + "   4,000" + "    1" + "   4,000", text);
                    // The total line carries the single 4000 item.
                    Assert.Contains("합   계: 4,000", text);
                }
            }
            finally
            {
                // Runs even when an assertion fails: the main window is restored first, and then
                // the settings snapshot and the port pair are disposed.
                AppCore.Instance.Mainform = oldMain;
                settings.Dispose();
                pair.Dispose();
            }
        }

        [Fact]
        public void OnScreenKeyboardTypesIntoTheFocusedField()
        {
            using (var dlg = NewDeliveryDialog(new List<long>()))
            {
                // The dialog is shown because a WinForms control reports Visible as true only when
                // its form is shown, and the keyboard check depends on that.
                dlg.Show();
                dlg.setDialogBasicData(0, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
                var keyboard = Ctl<UCKeyboard>(dlg, "ucKeyboard");
                var phone = Ctl<TextEdit>(dlg, "textedit_customer_phone");
                var cost = Ctl<TextEdit>(dlg, "textedit_customer_cost");

                // The focus handler is called directly; it makes the keyboard visible and sets the
                // phone field as the target of its keys.
                Click(dlg, "textEdit_customer_phone_Enter", null); // entering the phone field shows the keyboard
                Assert.True(keyboard.Visible);
                phone.Text = "";
                foreach (string key in new[] { "0", "1", "0", "-", "9", "←", "7", "동" })
                    PressKey(keyboard, key);
                // ← removes the 9, so "010-9" becomes "010-" and then gets "7동".
                Assert.Equal("010-7동", phone.Text);

                Click(dlg, "textedit_customer_cost_Enter", null);
                cost.Text = "";
                foreach (string key in new[] { "1", "-", "5" })
                    PressKey(keyboard, key);
                // The hyphen key is ignored for the amount field, so "1", "-", "5" gives "15".
                Assert.Equal("15", cost.Text); // no hyphen in an amount

                // The 닫기 key hides the keyboard again.
                PressKey(keyboard, "닫기");
                Assert.False(keyboard.Visible);
            }
        }

        // ------------------------------------------------------------------------------------------ rules

        [Fact]
        public void NewCallWithoutMemosIsSaved()
        {
            long callId = 0;
            using (var boxes = new MessageBoxCatcher())
            using (var dlg = NewCallDialog((t, key) => { if (t == FormDlgCallOrderAdd.CALLBACK_TYPE.CHANGE_OBJ) callId = key; }))
            {
                // With id 0 the dialog starts a new call; only the phone and one menu item are
                // filled in.
                dlg.setDialogBasicData(0); // 전화주문 접수: phone and one menu item, no address memo, no request memo
                Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = NewPhone();
                ClickMenu(dlg, 1007);
                Click(dlg, "button_save_Click", null);
            }
            var call = new ObjShopCall();
            Assert.True(call.loadFromDB(callId));
            // The single tile's price, 2500, is the whole cost of the call.
            Assert.Equal(2500, call.m_customer_cost);
            // A request memo left blank is stored as an empty string.
            Assert.Equal("", call.m_customer_request_memo);
        }

        [Fact]
        public void PrintColumnsAreTrimmedByCp949ByteLength()
        {
            var print = new ObjPrint();
            // The source has 12 Hangul letters, or 24 bytes. Ten letters are 20 bytes, and the
            // expectations allow fewer bytes than the limit of 21.
            Assert.Equal("후라이드치킨반반세트", print.TrimStringWithLengthOfByte("후라이드치킨반반세트추가", 21)); // 20 bytes fit
            // 양념 (4) + A (1) + 치킨 (4) = 9 bytes. Adding 세 would make exactly 11, and that letter
            // is dropped too, so the result stays below the limit.
            Assert.Equal("양념A치킨", print.TrimStringWithLengthOfByte("양념A치킨세트", 11));               // 9 bytes, no half letter
            Assert.Equal("콜라", print.TrimStringWithLengthOfByte("콜라", 5));                              // 4 bytes: as it is
            // A limit of 1 byte can't hold any 2-byte letter, so the result is empty.
            Assert.Equal("", print.TrimStringWithLengthOfByte("콜라", 1));
            // The size command is GS, then '!', then a single size byte, which is 0x01 for the
            // arguments 1 and 2.
            Assert.Equal(new string((char)0x1D, 1) + "!" + (char)0x01, print.ConvertFontSize(1, 2));
        }

        [Fact]
        public void DeliveryCostFollowsDistanceLimitAndCoordinates()
        {
            using (var dlg = NewDeliveryDialog(new List<long>()))
            {
                dlg.setDialogBasicData(0, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
                // The dialog's order object is read directly, so its cost fields can be checked
                // after each address callback.
                ObjOrder order = Reflect.Get<ObjOrder>(dlg, "m_obj_order");
                var info = Ctl<LabelControl>(dlg, "ctr_lbl_shop_cost_info");

                // within the basic 1.5 km: basic cost only; VAT 10 %, agency margin 200 (+20) on top in the fields
                SelectAddress(dlg, NearAddress);
                Assert.StartsWith("거리 0.", info.Text);
                Assert.DoesNotContain("거리할증", info.Text);
                // Whatever the day adds above the 3000 basic cost is measured here at the near
                // address and then reused, so the Coex check does not depend on the date.
                int extras = order.shop_cost - 3000;
                // Tax is one tenth of shop_cost; for example, 3000 gives 300.
                Assert.Equal(order.shop_cost / 10, order.shop_cost_tax_amount);
                // The field shows shop_cost plus 200 with a thousands separator, so a cost of 3000
                // is displayed as "3,200".
                Assert.Equal($"{order.shop_cost + 200:#,###}", Ctl<TextEdit>(dlg, "textedit_shop_cost").Text);
                Assert.Equal($"{order.shop_cost_tax_amount + 20:#,###}", Ctl<TextEdit>(dlg, "textedit_shop_cost_tax_amount").Text);

                // 2.33 km straight = 3.03 km road (x1.3): +500 per started 500 m after 1.5 km = +2,000
                SelectAddress(dlg, CoexAddress);
                // 3030 m - 1500 m = 1530 m, which starts four 500 m steps, and 4 × 500 = 2,000.
                Assert.StartsWith("거리 3.03km: 기본 3,000 + 거리할증 2,000", info.Text);
                Assert.Equal(5000 + extras, order.shop_cost);
                // The road distance is kept in metres (3030) and shown in the field as "3.03 Km".
                Assert.Equal(3030, (int)order.locate_ratio_distance);
                Assert.Equal("3.03 Km", Ctl<TextEdit>(dlg, "textedit_locate_distance").Text);

                // beyond the 8 km limit: refused with the limit, no cost
                Reflect.Call(dlg, "onSelectAddressCallBack", new ObjWebMapSearchResult { x = 127.1200, y = 37.5500, address = "경기도 하남시 어딘가 1" }, true);
                // A point outside the 8 km limit gets the refusal text in the info label and a
                // shop_cost of 0.
                Assert.Equal("배달 가능 거리(8.0km)를 벗어난 지역입니다.", info.Text);
                Assert.Equal(0, order.shop_cost);

                // no coordinates: no cost
                Reflect.Call(dlg, "onSelectAddressCallBack", new ObjWebMapSearchResult { address = "좌표없는 주소" }, true);
                // A search result without x and y can't be priced, so the label explains why and
                // the cost is 0.
                Assert.Equal("도착지 좌표가 없어 배달요금을 계산할 수 없습니다.", info.Text);
                Assert.Equal(0, order.shop_cost);
            }
        }

        [Fact]
        public void DeliveryOrdersAreRefusedWithTheirMessages()
        {
            long cancelled = RegisterOrder(NewPhone(), NearAddress, "button_min_hold");
            // Cancelling from state 0 to 7 gives this test an order that can no longer be edited
            // or bundled.
            Assert.Equal(1, StateChange(cancelled, 0, 7).ResultCode);
            long waiting = RegisterOrder(NewPhone(), NearAddress, "button_min_hold");

            using (var boxes = new MessageBoxCatcher())
            {
                var saved = new List<long>();
                using (var dlg = NewDeliveryDialog(saved))
                {
                    // no destination chosen
                    dlg.setDialogBasicData(0, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
                    Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = NewPhone();
                    // No address has been chosen, so the save is refused with the first expected
                    // message.
                    Click(dlg, "btn_save_Click", Ctl<SimpleButton>(dlg, "button_min_20"));
                    // a cancelled order can't be edited
                    dlg.setDialogBasicData(cancelled, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
                    Click(dlg, "btn_save_Click", Ctl<SimpleButton>(dlg, "button_min_order_upsert_n_self"));
                }
                // None of the refused saves reached the callback.
                Assert.Empty(saved);

                // the detail's cancel of an order already cancelled
                using (var detail = new FormDlgDeliveryOrderDetail(null))
                {
                    // A second cancel from state 0 finds the order already at 7. The count of four
                    // boxes below shows this refusal comes back only in ResultMessage, without a
                    // box.
                    var ret = (ObjProcedureResult)Reflect.Call(detail, "changeOrderState", cancelled, 0, 7, 2, "");
                    Assert.Equal("주문 상태가 이미 변경되었습니다. 목록을 확인해 주세요.", ret.ResultMessage);
                }

                // bundles: one order only; a cancelled order in the bundle
                using (var dlg = new FormDlgBindOrder(null, new[] { Load(waiting), Load(cancelled) }))
                {
                    GridView grid = Grid(dlg, "gridView");
                    // Only row 0 is selected, so SaveBindingOrders refuses with the two-order
                    // minimum.
                    SelectRows(grid, 0);
                    Reflect.Call(dlg, "SaveBindingOrders", ObjOrder.STATE_TYPE.ORDER_STATE_2);
                    // The cancelled order in the list makes the whole bundle refused, with the
                    // fourth message.
                    Reflect.Call(dlg, "SaveToDatabase", new List<long> { waiting, cancelled }, ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW,
                        ObjOrder.STATE_TYPE.ORDER_STATE_2);
                }
                // The waiting order was not bound either, so the refusal left both orders
                // unchanged.
                Assert.Equal(0, Load(waiting).bind_order_id);

                // The messages are checked by position, so their order follows the order of the
                // steps above.
                Assert.Equal(4, boxes.Messages.Count);
                Assert.Contains("도착지 주소를 검색하여 선택해 주십시오.", boxes.Messages[0]);
                Assert.Contains("완료 또는 취소된 콜은 수정할 수 없습니다.", boxes.Messages[1]);
                Assert.Contains("묶음배송은 2개 이상의 주문을 선택해야 합니다.", boxes.Messages[2]);
                Assert.Contains("이미 처리되었거나 묶음배송된 주문이 있습니다.", boxes.Messages[3]);
            }
        }

        [Fact]
        public void CallTableAndUploadAreRefusedWithTheirMessages()
        {
            using (var boxes = new MessageBoxCatcher())
            {
                using (var dlg = NewCallDialog(null))
                {
                    dlg.setDialogBasicData(0);
                    // With no phone number, the save stops at the first message.
                    Reflect.Call(dlg, "saveObject", true, false);            // no phone number
                    Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = NewPhone();
                    // With a phone number but no menu item, the save stops at the next message.
                    Reflect.Call(dlg, "saveObject", true, false);            // no menu item
                }
                // A table dialog on a table id drawn between 100 and 8999, with nothing ordered.
                using (var dlg = new FormDlgTableAdd(null, Rnd.Next(100, 9000), "빈테이블"))
                {
                    Click(dlg, "Button_completed_Click", null);     // nothing ordered
                    Click(dlg, "button_save_Click", null);          // nothing ordered: the dialog stays open
                    // The refused save leaves DialogResult other than OK, so the dialog would stay
                    // open.
                    Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                }
                using (var dlg = new FormDlgCustomerUpload(null, 0, 0, 0, 0))
                    Click(dlg, "ctr_btn_upload_to_db_temp_table_Click", null); // no converted rows

                // Five boxes, in step order: phone, call menu, table complete, table save, and
                // upload with no converted rows.
                Assert.Equal(5, boxes.Messages.Count);
                Assert.Contains("고객 전화번호가 입력되지 않았습니다.", boxes.Messages[0]);
                Assert.Contains("주문 내역이 존재하지 않습니다.", boxes.Messages[1]);
                Assert.Contains("주문 내역이 존재하지 않습니다.", boxes.Messages[2]);
                Assert.Contains("주문 내역이 존재하지 않습니다.", boxes.Messages[3]);
                Assert.Contains("데이터가 저장된 테이블이 없습니다.", boxes.Messages[4]);
            }
        }

        // ------------------------------------------------------------------------------------------ helpers

        private static string NewPhone() => "0107" + Rnd.Next(1000000, 9999999);

        private static FormDlgDeliveryOrderAdd NewDeliveryDialog(List<long> _saved)
        {
            // The callback is the only record of saved orders. Each CHANGE_OBJ key is added once,
            // so a save reported twice counts once.
            return new FormDlgDeliveryOrderAdd(null, (type, key) =>
            {
                if (type == FormDlgDeliveryOrderAdd.CALLBACK_TYPE.CHANGE_OBJ && !_saved.Contains(key))
                    _saved.Add(key);
            });
        }

        /// <summary>배달요청 확인 as the delivery list opens it for the order (modal), with the user's steps while it is open.</summary>
        private static FormDlgDeliveryOrderDetail OpenOrderDetail(long _order_id, Action<FormDlgDeliveryOrderDetail> _steps)
        {
            // The delivery list view is read from the main window's field on the UI thread.
            var list = MainWindow.Ui(() => (FormViewDeliveryList)MainWindow.Field("m_form_delivery_list"));
            // showDlgModifyObj opens the detail modally. Its dialog is then found through the
            // list's field and handed to the steps.
            return MainWindow.WhileModal(() => Reflect.Call(list, "showDlgModifyObj", _order_id),
                () => Reflect.Get<FormDlgDeliveryOrderDetail>(list, "_formDlgDeliveryOrderDetail"), _steps);
        }

        private static FormDlgCallOrderAdd NewCallDialog(FormDlgCallOrderAdd.DlgOrderCallbackFunc _callback)
        {
            // Every call dialog from this helper has LoadProduct run before any setup or menu
            // click the tests make.
            var dlg = new FormDlgCallOrderAdd(null, _callback);
            dlg.LoadProduct();
            return dlg;
        }

        /// <summary>A new order through the delivery dialog: phone, address from the map search, 15,000원 cash.</summary>
        private static long RegisterOrder(string _phone, string _address, string _button)
        {
            var saved = new List<long>();
            using (var dlg = NewDeliveryDialog(saved))
            {
                // With id 0 and ORDER, the dialog starts a new order.
                dlg.setDialogBasicData(0, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
                Ctl<TextEdit>(dlg, "textedit_customer_phone").Text = _phone;
                SelectAddress(dlg, _address);
                Ctl<TextEdit>(dlg, "textedit_customer_cost").EditValue = 15000;
                // Paid in cash, so the new order has no payment rows, as the payment popup test
                // expects.
                PayBy(dlg, card: false);
                Click(dlg, "btn_save_Click", Ctl<SimpleButton>(dlg, _button));
            }
            // Fails unless the save reported exactly one id, so a refused save makes the calling
            // test fail right here.
            return Assert.Single(saved);
        }

        private static ObjOrder Load(long _order_id)
        {
            var order = new ObjOrder();
            // Fails at the lookup itself when the id has no order row.
            Assert.True(order.loadFromDB(_order_id));
            return order;
        }

        private static ObjWebMapSearchResult Search(string _address)
        {
            // The search runs from the shop's coordinates and keeps only the result whose address
            // matches exactly. First throws if the search returns no such result.
            return ModelWebMapSearchAPI.Instance.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Address, ShopX, ShopY, _address)
                .First(r => r.address == _address);
        }

        /// <summary>The address popup's selection, as FormPopupAddressSearch reports it to the dialog.</summary>
        private static void SelectAddress(FormDlgDeliveryOrderAdd _dlg, string _address)
        {
            Reflect.Call(_dlg, "onSelectAddressCallBack", Search(_address), true);
        }

        private static void PayBy(FormDlgDeliveryOrderAdd _dlg, bool card)
        {
            // Exactly one of cash and card is checked, and prepay is always cleared, so the pay
            // type saved follows the card flag alone.
            Ctl<CheckEdit>(_dlg, "checkEdit_cash").Checked = !card;
            Ctl<CheckEdit>(_dlg, "checkEdit_card").Checked = card;
            Ctl<CheckEdit>(_dlg, "checkEdit_prepay").Checked = false;
        }

        private static ObjProcedureResult StateChange(long _order_id, int _old, int _new)
        {
            using (var detail = new FormDlgDeliveryOrderDetail(null))
                return (ObjProcedureResult)Reflect.Call(detail, "changeOrderState", _order_id, _old, _new, 2, "");
        }

        /// <summary>Clicks the menu tile (a SimpleButton whose Tag is the product) of a call or table dialog.</summary>
        private static void ClickMenu(Form _dlg, int _product_id)
        {
            // The menu tile is found by the product in its Tag. First throws if the dialog shows
            // no tile for that product id.
            SimpleButton tile = MessageBoxCatcher.AllControls(_dlg).OfType<SimpleButton>()
                .First(b => b.Tag is ObjShopProduct p && p.m_product_id == _product_id);
            // The shared tile click handler reads the product from the sender it receives.
            Click(_dlg, "layoutControlItem_Click", tile);
        }

        private static void PressKey(UCKeyboard _keyboard, string _caption)
        {
            // Keys are matched by caption among the keyboard's direct child buttons; Single throws
            // when no key, or more than one, has that caption.
            SimpleButton key = _keyboard.Controls.OfType<SimpleButton>().Single(b => b.Text == _caption);
            // The keyboard's shared key handler is called with the key as sender, as a real press
            // would call it.
            Click(_keyboard, "key_Click", key);
        }

        private static void SelectRows(GridView _grid, params int[] _rows)
        {
            // SelectRow is found by name on ColumnView and called with each row handle and true.
            MethodInfo select = typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetMethod("SelectRow", AnyInstance);
            foreach (int row in _rows)
                select.Invoke(_grid, new object[] { row, true });
        }

        private static byte[] ReadAll(SerialPort _port)
        {
            var bytes = new List<byte>();
            var buffer = new byte[4096];
            // Reading keeps going for at most 5 seconds.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (DateTime.Now < until)
            {
                try
                {
                    // Each successful read adds only the n bytes received, not the whole 4096-byte
                    // buffer.
                    int n = _port.Read(buffer, 0, buffer.Length);
                    bytes.AddRange(buffer.Take(n));
                }
                catch (TimeoutException)
                {
                    // A 300 ms timeout after some bytes ends the read. Timeouts before the first
                    // byte keep waiting until the deadline, which returns an empty array if
                    // nothing arrives.
                    if (bytes.Count > 0) break;
                }
            }
            return bytes.ToArray();
        }

        private static GridView Grid(Control _owner, string _name) => Ctl<GridView>(_owner, _name);

        /// <summary>
        /// Controls are read from the owner's field of that name and cast to T.
        /// </summary>
        private static T Ctl<T>(object _owner, string _name) where T : class => Reflect.Get<T>(_owner, _name);

        /// <summary>A button handler, called as the button's click calls it.</summary>
        private static void Click(object _owner, string _handler, object _sender)
        {
            // The handler is called with the given sender and EventArgs.Empty, so handlers that
            // read the sender see the button passed in.
            Reflect.Call(_owner, _handler, _sender, EventArgs.Empty);
        }
    }
}
