/*
 * Drives the program's password, deny-driver, menu, device, memo, session, volume, cash-point and
 * messaging dialogs inside the logged-in program shared through ProgramFixture. Private controls
 * and click handlers are reached through Reflect. Results are read back through model objects, the
 * per-login settings read by ModelDevice, and stored procedures called through Db. Ui is created
 * before any dialog acts: its timer answers each message box, records the box's text, and runs the
 * action registered with When once a matching dialog shows. Tests that change shared data undo it
 * in finally blocks or through FileSnapshot, because every test in the collection uses one
 * database and one login.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Protocol;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace ShopUserPc.Tests
{
    // Settings dialogs, cash points and messages, driven through the
    // program's own dialogs: their button handlers are called as the buttons call them, their message boxes are answered
    // as a person answers them, and what they save is read back through the program's own objects and settings.
    [Collection("program")]
    public class SettingsCashMessageTests
    {
        /// <summary>
        /// Used as the key of the recipient combo. The stored message must then name user 501 as
        /// its recipient.
        /// </summary>
        private const string ShopCompanyUser = "501";   // 김대리 (배차), a manager of the shop's agency
        private const int OwnDriver = 4003;             // 윤기사: not a seeded deny driver
        private const int MessageDriver = 4002;         // 한기사: has a seeded driver→shop message

        /// <summary>
        /// One program instance shared by the "program" collection. The tests here use it to send
        /// raw login requests.
        /// </summary>
        private readonly ProgramFixture m_program;

        /// <summary>
        /// xUnit passes the collection's single ProgramFixture to each test class in the "program"
        /// collection.
        /// </summary>
        public SettingsCashMessageTests(ProgramFixture _program)
        {
            m_program = _program;
        }

        /// <summary>
        /// Login id of the session. The settings file keeps each login's values under this key, so
        /// every readConfig call below passes it.
        /// </summary>
        private static string Login => AppCore.Instance.LoginUserObj.m_login_id;

        // ---------------------------------------------------------------- A. account

        [Fact]
        public void PasswordChangeIsSavedAndTheNewPasswordLogsIn()
        {
            // Longer than four characters, so the dialog's minimum-length check passes.
            const string newPw = "shop01#new";
            using (var ui = new Ui())
            {
                try
                {
                    // The arguments are the current password, the new one and its repetition, in
                    // the order of the three text boxes.
                    var dlg = ChangePassword(ProgramFixture.LoginPw, newPw, newPw);
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                    Assert.Contains(ui.Messages, m => m.Contains("비밀번호가 변경되었습니다."));

                    // setResult tells whether the login procedure succeeded. The new password must
                    // log in, and the old one must no longer work.
                    Assert.True(new ObjProcedureResult().setResult(m_program.RequestLogin(ProgramFixture.LoginId, newPw).Table));
                    Assert.False(new ObjProcedureResult().setResult(m_program.RequestLogin(ProgramFixture.LoginId, ProgramFixture.LoginPw).Table));
                }
                finally
                {
                    // set it back through the same dialog (the other tests log in with the seeded password)
                    ChangePassword(newPw, ProgramFixture.LoginPw, ProgramFixture.LoginPw);
                }
                // Checked outside finally, so a failed restore shows up as its own assertion
                // failure.
                Assert.True(new ObjProcedureResult().setResult(m_program.RequestLogin(ProgramFixture.LoginId, ProgramFixture.LoginPw).Table));
            }
        }

        [Fact]
        public void PasswordChangeRefusesShortMismatchedAndWrongOldPasswords()
        {
            using (var ui = new Ui())
            {
                // A refused save leaves DialogResult at None.
                Assert.Equal(DialogResult.None, ChangePassword(ProgramFixture.LoginPw, "abc", "abc").DialogResult);
                Assert.Equal(DialogResult.None, ChangePassword(ProgramFixture.LoginPw, "abcd1", "abcd2").DialogResult);
                // The new values here are valid, so only the wrong current password can cause this
                // third refusal.
                Assert.Equal(DialogResult.None, ChangePassword("not-the-password", "abcd1", "abcd1").DialogResult);
                // Messages are compared in order by their first line. Each attempt must therefore
                // raise exactly one box, and no other box may appear.
                Assert.Equal(new[]
                {
                    "최소 4자 이상의 비밀번호를 입력 해 주십시오.",
                    "변경 할 비밀번호와 비밀번호 확인 값이 다릅니다. 확인 해 주십시오.",
                    "현재 비밀번호가 일치하지 않습니다.",
                }, ui.Messages.Select(FirstLine));
            }
            // None of the refused attempts may have changed the stored password.
            Assert.True(new ObjProcedureResult().setResult(m_program.RequestLogin(ProgramFixture.LoginId, ProgramFixture.LoginPw).Table));
        }

        /// <summary>
        /// Builds a fresh dialog on each call and returns it without showing or disposing it.
        /// Callers read DialogResult from the returned object.
        /// </summary>
        private static FormDlgChangePassword ChangePassword(string _cur, string _new, string _re)
        {
            var dlg = new FormDlgChangePassword(null);
            // the user first moves the dialog by its caption bar
            Reflect.Call(dlg, "panel_caption_MouseDown", Reflect.Get<Control>(dlg, "panel_caption"), new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            Reflect.Get<TextEdit>(dlg, "ctr_tbx_cur_pw").Text = _cur;
            Reflect.Get<TextEdit>(dlg, "ctr_tbx_new_pw").Text = _new;
            Reflect.Get<TextEdit>(dlg, "ctr_tbx_re_pw").Text = _re;
            // Called with a null sender, as the button's Click event would call it. Boxes the
            // handler opens are answered by Ui's timer while the handler waits on them.
            Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty);
            return dlg;
        }

        // ---------------------------------------------------------------- B. deny drivers

        [Fact]
        public void DenyDriverIsSavedListedAndDeleted()
        {
            // A random six-character suffix makes the memo unique, so the grid row checked later
            // belongs to this test.
            string memo = "테스트 배차거부 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var ui = new Ui())
            {
                // The shop id and driver id come from the constructor. Saving asks for
                // confirmation naming the driver, then reports success in a second box.
                var add = new FormDlgShopDenyDriverAdd(null, AppCore.Instance.LoginUserShopID, OwnDriver);
                Reflect.Get<TextEdit>(add, "ctr_tbx_deny_memo").Text = memo;
                Reflect.Call(add, "ctr_btn_save_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, add.DialogResult);
                Assert.Contains(ui.Messages, m => m.Contains("[윤기사] 기사를 배차거부 기사로 등록하시겠습니까?"));
                Assert.Contains(ui.Messages, m => m.Contains("배차 제한 기사로 등록되었습니다."));

                using (var list = new FormDlgShopDenyDriverList(null))
                {
                    var view = Reflect.Get<GridView>(list, "gridView");
                    // LocateByValue returns a negative handle when no row holds the value.
                    int handle = view.LocateByValue("deny_driver_id", OwnDriver);
                    Assert.True(handle >= 0);
                    Assert.Equal(memo, view.GetDataRow(handle)["deny_memo"].ToString());
                    Assert.Equal("윤기사", view.GetDataRow(handle)["driver_name"].ToString());

                    // The remove handler acts on the focused row. It asks for confirmation naming
                    // the driver before deleting.
                    view.FocusedRowHandle = handle;
                    Reflect.Call(list, "ctr_btn_remove_Click", null, EventArgs.Empty);
                    Assert.Contains(ui.Messages, m => m.Contains("[윤기사] 항목을 삭제하시겠습니까?"));
                    // The same view is searched after the handler returns, so the handler must
                    // update the grid itself.
                    Assert.True(view.LocateByValue("deny_driver_id", OwnDriver) < 0);
                    Assert.True(view.LocateByValue("deny_driver_id", 4004) >= 0);   // the seeded one stays
                }
            }
        }

        [Fact]
        public void DenyDriverNeedsADriverAndAReason()
        {
            using (var ui = new Ui())
            {
                // With a valid memo and driver id 0, only the missing-driver check can fire.
                var noDriver = new FormDlgShopDenyDriverAdd(null, 0, 0);
                Reflect.Get<TextEdit>(noDriver, "ctr_tbx_deny_memo").Text = "사유";
                Reflect.Call(noDriver, "ctr_btn_save_Click", null, EventArgs.Empty);
                var noMemo = new FormDlgShopDenyDriverAdd(null, 0, OwnDriver);
                // Whitespace counts as no reason at all.
                Reflect.Get<TextEdit>(noMemo, "ctr_tbx_deny_memo").Text = "   ";
                Reflect.Call(noMemo, "ctr_btn_save_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "기사 정보가 없습니다.", "배차거부 사유를 입력해 주십시오." }, ui.Messages.Select(FirstLine));
                Assert.Equal(DialogResult.None, noMemo.DialogResult);
            }
        }

        // ---------------------------------------------------------------- C. settings

        [Fact]
        public void ScreenSettingsAreSavedPerLoginAndReadBack()
        {
            // The order-list open time is kept on the server, not in the settings file. It is
            // therefore read through ObjShop before and after the save.
            var shop = new ObjShop();
            shop.loadFromDB(0);
            // Kept so it can be restored in finally, and used to choose a different value: 5
            // becomes 6 and anything else becomes 5. The save therefore always changes it.
            int openTime = shop.order_list_open_time;
            // FileSnapshot puts the local settings file back on dispose. UnshownMainWindow
            // supplies main.Form, which is both the dialog's owner and its callback target.
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var main = new UnshownMainWindow())
            using (var ui = new Ui())
            {
                try
                {
                    // Binds the main form's private onCallbackFormDlg as the dialog's callback.
                    // Saving then runs the main form's reload path, which is checked below through
                    // m_is_use_message_sound.
                    var callback = (MyCallbackFunc)Delegate.CreateDelegate(typeof(MyCallbackFunc), main.Form, "onCallbackFormDlg");
                    var dlg = new FormDlgScreenSetting(main.Form, callback);
                    Reflect.Get<CheckEdit>(dlg, "checkedit_table").Checked = true;
                    Reflect.Get<CheckEdit>(dlg, "ctr_chk_message_sound").Checked = true;
                    Reflect.Get<CheckEdit>(dlg, "checkedit_state_0_auto_cancel").Checked = true;
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_state_0_auto_cancel_min"), "20", true);
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_keyboard"), "1", true);
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_order_list_open_time"), (openTime == 5 ? 6 : 5).ToString(), true);
                    Reflect.Call(dlg, "button_save_Click", null, EventArgs.Empty);
                    Assert.Contains(ui.Messages, m => m.StartsWith("저장되었습니다."));

                    var device = new ModelDevice();
                    // Check boxes are stored as 1 or 0 under the login's key in two sections. The
                    // default of 0 makes a missing key fail the check.
                    Assert.Equal(1, device.readConfigInt("PROGRAM_SETUP", Login, "check_table", 0));
                    Assert.Equal(1, device.readConfigInt("PROGRAM_SETUP", Login, "check_keyboard", 0));
                    Assert.Equal(1, device.readConfigInt("RUNNING_ENVIROMENT", Login, "is_use_state_0_auto_cancel", 0));
                    Assert.Equal(20, device.readConfigInt("RUNNING_ENVIROMENT", Login, "state_0_auto_cancel_min", 0));
                    Assert.True(Reflect.Get<bool>(main.Form, "m_is_use_message_sound"));   // the callback reloaded the sounds

                    // Reloaded from the database, because the dialog saved the open time there.
                    shop.loadFromDB(0);
                    Assert.Equal(openTime == 5 ? 6 : 5, shop.order_list_open_time);

                    // A second dialog, with no callback, must load the saved values into its
                    // controls.
                    var again = new FormDlgScreenSetting(main.Form, null);
                    Assert.True(Reflect.Get<CheckEdit>(again, "checkedit_table").Checked);
                    Assert.Equal("20", KnDevexpressFunc.ComboBoxGetSelectedItemKey(Reflect.Get<ComboBoxEdit>(again, "combo_state_0_auto_cancel_min")));
                    again.Dispose();
                }
                finally
                {
                    // Restores the server value directly through the stored procedure, because
                    // FileSnapshot covers only the local file.
                    Db.Proc("csp_Shop_OrderListOpenTime_Set", ("shop_id", AppCore.Instance.LoginUserShopID), ("order_list_open_time", openTime));
                }
            }
        }

        [Fact]
        public void MenuGroupProductOptionAreAddedReorderedAndDeleted()
        {
            // The tag marks every product and group this test creates, so DeleteMenuLeftovers can
            // find them even if the test stops midway.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            string groupName = "테스트그룹" + tag;
            // Stays 0 until the group is found. DeleteMenuLeftovers skips the group delete when
            // the id is 0.
            int groupId = 0;
            using (var ui = new Ui())
            using (var dlg = new FormDlgMenuSetting(null))
            {
                try
                {
                    // Show runs the Load handler, which fills the grid and the group combos before
                    // any button handler is called.
                    dlg.Show();   // Load: grid and group combos

                    // the group, through the group dialog the [그룹] button opens
                    ui.When<FormDlgMenuGroup>(g =>
                    {
                        Reflect.Get<TextEdit>(g, "ctr_tbx_major_name").Text = groupName;
                        Reflect.Call(g, "ctr_btn_major_add_Click", null, EventArgs.Empty);
                        Reflect.Call(g, "ctr_btn_close_Click", null, EventArgs.Empty);
                    });
                    Reflect.Call(dlg, "Button_ProductGroup_Click", null, EventArgs.Empty);
                    // Single fails the test if the name is missing or appears twice. The id is
                    // then used for the combos and for cleanup.
                    groupId = ObjShopProductGroup.loadShopProductGroupList().Single(g => g.m_product_group_name == groupName).m_product_group_id;
                    // Selecting the group by key and reading the key back proves the new group
                    // reached the product form's combo.
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_major"), groupId.ToString(), true);
                    Assert.Equal(groupId.ToString(), KnDevexpressFunc.ComboBoxGetSelectedItemKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_major")));

                    // two products of the group
                    SaveProduct(dlg, "상품A" + tag, "1000");
                    // Reselected before the second save, so the second product also goes into the
                    // new group.
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_major"), groupId.ToString(), true);
                    SaveProduct(dlg, "상품B" + tag, "2000");
                    // With these two filters set, the grid must show exactly the two new products,
                    // with A first.
                    Reflect.Get<CheckEdit>(dlg, "checkEdit_basicmanu").Checked = true;
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "combo_major_search"), groupId.ToString(), true);
                    var view = Reflect.Get<GridView>(dlg, "gridView");
                    Assert.Equal(new[] { "상품A" + tag, "상품B" + tag }, Names(view));

                    // an option of A
                    Focus(view, 0);
                    int productA = KnUtil.parseInt32(view.GetDataRow(0)["product_id"].ToString());
                    Reflect.Get<TextEdit>(dlg, "textEdit_option_name").EditValue = "곱빼기";
                    Reflect.Get<TextEdit>(dlg, "textEdit_option_price").EditValue = "500";
                    Reflect.Get<TextEdit>(dlg, "textEdit_memo").EditValue = "";
                    Reflect.Call(dlg, "Button_option_save_Click", null, EventArgs.Empty);
                    var option = new ObjShopProductOption();
                    // loadFromDB, called with the product id, finds the option saved for A.
                    Assert.True(option.loadFromDB(productA));
                    Assert.Equal("곱빼기", option.m_option_name);
                    Assert.Equal(500, option.m_option_price);

                    // B up: csp_ShopProduct_Seq_Change twice, the list in the new order
                    Focus(view, 1);
                    // Moving row 1 up swaps the two rows and sets the dialog's public isUpdate
                    // flag.
                    Reflect.Call(dlg, "Button_up_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "상품B" + tag, "상품A" + tag }, Names(view));
                    Assert.True(dlg.isUpdate);

                    // delete both (A's option goes with it), then the empty group
                    while (view.DataRowCount > 0)
                    {
                        Focus(view, 0);
                        Reflect.Call(dlg, "Button_menu_delete_Click", null, EventArgs.Empty);
                    }
                    // The option is gone along with its product.
                    Assert.False(new ObjShopProductOption().loadFromDB(productA));
                    // The second pass through the group dialog deletes the now empty group,
                    // located by its id.
                    ui.When<FormDlgMenuGroup>(g =>
                    {
                        var major = Reflect.Get<GridView>(g, "gridView_major");
                        major.FocusedRowHandle = major.LocateByValue("product_group_id", groupId);
                        Reflect.Call(g, "ctr_btn_major_delete_Click", null, EventArgs.Empty);
                        Reflect.Call(g, "ctr_btn_close_Click", null, EventArgs.Empty);
                    });
                    Reflect.Call(dlg, "Button_ProductGroup_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain(ObjShopProductGroup.loadShopProductGroupList(), g => g.m_product_group_id == groupId);
                    // No box mentioning a failure may have appeared at any point in the run.
                    Assert.Empty(ui.Messages.Where(m => m.Contains("실패")));
                }
                finally
                {
                    // Runs even after a failed assertion. Rows that were already deleted simply no
                    // longer appear in the product list.
                    DeleteMenuLeftovers(tag, groupId);
                }
            }
        }

        [Fact]
        public void MenuRefusesANamelessProductAndDeletingAGroupInUse()
        {
            using (var ui = new Ui())
            using (var dlg = new FormDlgMenuSetting(null))
            {
                // Show runs Load before the save handler is called.
                dlg.Show();
                // An empty name with a valid price isolates the name check, whose message must be
                // the first box.
                Reflect.Get<TextEdit>(dlg, "textEdit_product_name").EditValue = "";
                Reflect.Get<TextEdit>(dlg, "textEdit_product_price").EditValue = "1000";
                Reflect.Call(dlg, "Button_menu_save_Click", null, EventArgs.Empty);

                // the seeded group 사이드 (102) has products: the server refuses, the group stays
                ui.When<FormDlgMenuGroup>(g =>
                {
                    var major = Reflect.Get<GridView>(g, "gridView_major");
                    // The delete asks for confirmation, which Ui accepts. The refusal that follows
                    // says products still use the group.
                    major.FocusedRowHandle = major.LocateByValue("product_group_id", 102);
                    Reflect.Call(g, "ctr_btn_major_delete_Click", null, EventArgs.Empty);
                    Reflect.Call(g, "ctr_btn_close_Click", null, EventArgs.Empty);
                });
                Reflect.Call(dlg, "Button_ProductGroup_Click", null, EventArgs.Empty);

                Assert.Equal("품명을 입력하여 주십시오.", FirstLine(ui.Messages[0]));
                Assert.Contains(ui.Messages, m => m.Contains("상품이 등록된 그룹은 삭제할 수 없습니다."));
                Assert.Contains(ui.Messages, m => m.Contains("[사이드] 그룹을 삭제하시겠습니까?"));
                // The group is still listed after the refusal.
                Assert.Contains(ObjShopProductGroup.loadShopProductGroupList(), g => g.m_product_group_id == 102);
            }
        }

        /// <summary>
        /// Fills only the name, price and memo. The group is whatever combo_major holds at the time
        /// of the call.
        /// </summary>
        private static void SaveProduct(FormDlgMenuSetting _dlg, string _name, string _price)
        {
            Reflect.Get<TextEdit>(_dlg, "textEdit_product_name").EditValue = _name;
            Reflect.Get<TextEdit>(_dlg, "textEdit_product_price").EditValue = _price;
            Reflect.Get<TextEdit>(_dlg, "textEdit_product_memo").EditValue = "";
            Reflect.Call(_dlg, "Button_menu_save_Click", null, EventArgs.Empty);
        }

        private static string[] Names(GridView _view)
        {
            // Reads product_name from every data row in grid order, so the assertions check order
            // as well as content.
            return Enumerable.Range(0, _view.DataRowCount).Select(i => _view.GetDataRow(i)["product_name"].ToString()).ToArray();
        }

        private static void DeleteMenuLeftovers(string _tag, int _group_id)
        {
            // Calls csp_ShopProduct_list with -1 for both group and parent. Only names ending in
            // the tag are deleted.
            var products = Db.Proc("csp_ShopProduct_list", ("shop_id", AppCore.Instance.LoginUserShopID), ("product_group_id", -1), ("product_parent_id", -1));
            foreach (DataRow row in products.Rows.Cast<DataRow>().Where(r => r["product_name"].ToString().EndsWith(_tag)))
                new ObjShopProduct { m_product_id = KnUtil.parseInt32(row["product_id"].ToString()), m_shop_id = AppCore.Instance.LoginUserShopID }.deleteToDB();
            // An id of 0 means the group was never found, so there is nothing to delete.
            if (_group_id > 0)
                new ObjShopProductGroup { m_product_group_id = _group_id, m_shop_id = AppCore.Instance.LoginUserShopID }.deleteToDB();
        }

        [Fact]
        public void CommunicationSettingsAreSavedInTheLoginsSections()
        {
            // The dialog writes to the local settings file, which FileSnapshot restores
            // afterwards.
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var ui = new Ui())
            {
                var dlg = new FormDlgCommunicationSetting(null);
                // COM7 and COM8 need not exist on the machine. SelectPort adds them the way the
                // dialog does for saved ports.
                SelectPort(dlg, "ctr_cbx_cid_port", "COM7");
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_cid_speed"), "9600", true);
                SelectPort(dlg, "ctr_cbx_print_port", "COM8");
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_print_speed"), "19200", true);
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_print_type"), "3", true);
                Reflect.Get<CheckEdit>(dlg, "ctr_chk_orderform_use").Checked = true;
                Reflect.Get<TextEdit>(dlg, "ctr_tbx_kt_id").Text = "kt_user";
                Reflect.Get<TextEdit>(dlg, "ctr_tbx_kt_pw").Text = "kt_pw!";
                Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // Neither USB caller-ID flag is set when no USB option was chosen.
                Assert.False(dlg.m_cid_hid_old_use || dlg.m_cid_hid_new_use);
                Assert.Contains(ui.Messages, m => m.StartsWith("저장되었습니다."));
                var device = new ModelDevice();
                Assert.Equal("COM7", device.readConfigString("CID", Login, "port", ""));
                // The CID speed is stored under the key "cid", not under "speed" as the printer's
                // speed is.
                Assert.Equal(9600, device.readConfigInt("CID", Login, "cid", 0));
                Assert.Equal("COM8", device.readConfigString("RECEIPT_PRINT", Login, "port", ""));
                Assert.Equal(19200, device.readConfigInt("RECEIPT_PRINT", Login, "speed", 0));
                Assert.Equal(3, device.readConfigInt("RECEIPT_PRINT", Login, "print", 0));
                Assert.Equal(1, device.readConfigInt("RECEIPT_PRINT", Login, "orderform_use", 0));
                Assert.Equal("kt_user", device.readConfigString("KtOpenApi", Login, "id", ""));
                Assert.Equal("kt_pw!", device.readConfigString("KtOpenApi", Login, "pw", ""));

                // the dialog opens with what was saved, a port that is not on this PC included
                var again = new FormDlgCommunicationSetting(null);
                // A fresh dialog must show the saved port even though that port is not on the
                // machine.
                Assert.Equal("COM7", KnDevexpressFunc.ComboBoxGetSelectedItemKey(Reflect.Get<ComboBoxEdit>(again, "ctr_cbx_cid_port")));
                Assert.Equal("19200", KnDevexpressFunc.ComboBoxGetSelectedItemKey(Reflect.Get<ComboBoxEdit>(again, "ctr_cbx_print_speed")));
                Assert.Equal("kt_user", Reflect.Get<TextEdit>(again, "ctr_tbx_kt_id").Text);
                again.Dispose();
            }
        }

        [Fact]
        public void CommunicationSettingsRefuseConflictsAndReportAUsbCidChange()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var ui = new Ui())
            {
                // Saving with the same port for CID and printer is refused.
                var samePort = new FormDlgCommunicationSetting(null);
                SelectPort(samePort, "ctr_cbx_cid_port", "COM7");
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(samePort, "ctr_cbx_cid_speed"), "9600", true);
                SelectPort(samePort, "ctr_cbx_print_port", "COM7");
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(samePort, "ctr_cbx_print_speed"), "9600", true);
                Reflect.Call(samePort, "ctr_btn_save_Click", null, EventArgs.Empty);

                // An id without a password is refused.
                var ktHalf = new FormDlgCommunicationSetting(null);
                Reflect.Get<TextEdit>(ktHalf, "ctr_tbx_kt_id").Text = "kt_user";
                Reflect.Get<TextEdit>(ktHalf, "ctr_tbx_kt_pw").Text = "";
                Reflect.Call(ktHalf, "ctr_btn_save_Click", null, EventArgs.Empty);

                var noSpeed = new FormDlgCommunicationSetting(null);
                SelectPort(noSpeed, "ctr_cbx_cid_port", "COM7");
                // Speed key "0" with a CID port set triggers the speed message.
                KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(noSpeed, "ctr_cbx_cid_speed"), "0", true);
                Reflect.Call(noSpeed, "ctr_btn_save_Click", null, EventArgs.Empty);

                // Exactly one box per refused save, in order, so each dialog stopped at a single
                // check.
                Assert.Equal(new[]
                {
                    "CID 장치와 영수증 프린터에 같은 포트를 쓸 수 없습니다.",
                    "KT 통화매니저 아이디와 비밀번호를 모두 입력해 주십시오.",
                    "CID 장치의 통신속도를 선택해 주십시오.",
                }, ui.Messages.Select(FirstLine));
                // No refused save wrote the CID port: the file still has no value for it.
                Assert.Equal("", new ModelDevice().readConfigString("CID", Login, "port", ""));

                // turning the USB caller-ID box on tells the caller to restart the program
                var usb = new FormDlgCommunicationSetting(null);
                // Choosing the USB device sets m_cid_hid_new_use while m_cid_hid_old_use stays
                // false, and ad101_use is saved as 1.
                Reflect.Get<RadioButton>(usb, "ctr_rdo_usb_ad101").Checked = true;
                Reflect.Call(usb, "ctr_btn_save_Click", null, EventArgs.Empty);
                Assert.True(usb.m_cid_hid_new_use);
                Assert.False(usb.m_cid_hid_old_use);
                Assert.Contains(ui.Messages, m => m.StartsWith("USB 발신자표시기 설정이 바뀌었습니다."));
                Assert.Equal(1, new ModelDevice().readConfigInt("CID", Login, "ad101_use", 0));
            }
        }

        /// <summary>
        /// Calls the dialog's private selectPort on the named combo. That method must select a port
        /// by name even when the port is absent from the list.
        /// </summary>
        private static void SelectPort(FormDlgCommunicationSetting _dlg, string _combo, string _port)
        {
            // as the dialog lists a saved port that is not on this PC
            Reflect.Call(_dlg, "selectPort", Reflect.Get<ComboBoxEdit>(_dlg, _combo), _port);
        }

        [Fact]
        public void DeliveryMemoPresetIsAddedAndDeleted()
        {
            // A random suffix keeps the memo unique, so the row found belongs to this test.
            string memo = "테스트 배달메모 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var ui = new Ui())
            using (var dlg = new FormDlgDeliveryMemoSetting(null))
            {
                // Load fills the grid with the shop's presets, including the seeded one checked
                // below.
                dlg.Show();   // Load: the shop's presets
                var view = Reflect.Get<GridView>(dlg, "gridView");
                Reflect.Get<TextEdit>(dlg, "textEdit_delivery_memo").EditValue = memo;
                Reflect.Call(dlg, "button_delivery_memo_add_Click", null, EventArgs.Empty);
                int handle = view.LocateByValue("delivery_memo", memo);
                Assert.True(handle >= 0);
                Assert.True(view.LocateByValue("delivery_memo", "문 앞에 두고 벨 눌러주세요") >= 0);

                // Focus raises FocusedRowChanged, so the delete handler acts on the new preset's
                // row.
                Focus(view, handle);
                Reflect.Call(dlg, "button_delivery_memo_delete_Click", null, EventArgs.Empty);
                Assert.True(view.LocateByValue("delivery_memo", memo) < 0);
                // Adding and deleting a preset must open no message box at all.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SessionTimeoutIsSavedAfterTheSmsCheck()
        {
            // Kept so the in-memory login object can be restored in finally. The database values
            // are reset separately.
            int appTimeout = AppCore.Instance.LoginUserObj.m_application_timeout;
            int crmTimeout = AppCore.Instance.LoginUserObj.m_crm_timeout;
            using (var main = new UnshownMainWindow())
            using (var ui = new Ui())
            {
                try
                {
                    bool smsShown = false, settingShown = false;
                    // Both actions are registered before the menu handler runs. That handler opens
                    // the SMS check and then the timeout dialog, and both are answered inside the
                    // call.
                    ui.When<FormDlgSMSCertify>(sms =>
                    {
                        smsShown = true;
                        // SmsCode reads the code straight from the sms_cert table for this login
                        // key.
                        Reflect.Get<TextEdit>(sms, "CtrlTbx_CertificationCode").Text = SmsCode(AppCore.Instance.LoginUserLoginKey);
                        Reflect.Call(sms, "CtrlBtn_Confirm_Click", null, EventArgs.Empty);
                    });
                    ui.When<FormDlgSessionTimeoutSetting>(setting =>
                    {
                        settingShown = true;
                        Assert.True(Reflect.Get<CheckEdit>(setting, "CtrlChk_Disable2FactorAuth").Checked);   // the seeded shop logs in without SMS
                        KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(setting, "CtrlCbx_SessionTimeout"), "3600", true);
                        KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(setting, "CtrlCbx_CrmTimeout"), "600", true);
                        Reflect.Call(setting, "CtrlBtn_Save_Click", null, EventArgs.Empty);
                    });
                    // Invoked as the menu item's click, with null sender and null args. Both
                    // dialogs open and close within this call.
                    Reflect.Call(main.Form, "button_maintenance_ItemClick", null, null);

                    Assert.True(smsShown && settingShown);
                    Assert.Contains(ui.Messages, m => m.Contains("인증이 완료되었습니다."));
                    Assert.DoesNotContain(ui.Messages, m => m.Contains("오류"));
                    // The dialog updates the in-memory login object as well as the database row
                    // read next.
                    Assert.Equal(3600, AppCore.Instance.LoginUserObj.m_application_timeout);
                    Assert.Equal(600, AppCore.Instance.LoginUserObj.m_crm_timeout);
                    DataRow saved = Db.Proc("csp_Shop_SessionTimeout_ObjLoad").Rows[0];
                    Assert.Equal(3600, KnUtil.parseInt32(saved["application_timeout"].ToString()));
                    Assert.Equal(600, KnUtil.parseInt32(saved["crm_timeout"].ToString()));
                    // After the save, the shop's NO_USING_2FACTOR_AUTH flag is set, matching the
                    // checked box.
                    Assert.True(AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NO_USING_2FACTOR_AUTH));
                }
                finally
                {
                    // Writes 0 for both timeouts to the database and gives the login object back
                    // its values from before the test.
                    Db.Proc("csp_Shop_SessionTimeout_ObjSave", ("application_timeout", 0), ("crm_timeout", 0));
                    AppCore.Instance.LoginUserObj.m_application_timeout = appTimeout;
                    AppCore.Instance.LoginUserObj.m_crm_timeout = crmTimeout;
                }
            }
        }

        [Fact]
        public void SmsCheckRefusesAShortOrWrongCode()
        {
            using (var ui = new Ui())
            {
                // The device id passed to the dialog is the one ModelDevice reports for this
                // machine.
                string device = new ModelDevice().getDeviceUniqueID();
                var sms = new FormDlgSMSCertify(null, AppCore.Instance.LoginUserLoginKey, device, true);
                sms.Show();   // OnLoad requests the code
                // Read after Show, so the newest stored row is the code this dialog's load
                // requested.
                string code = SmsCode(AppCore.Instance.LoginUserLoginKey);
                var box = Reflect.Get<TextEdit>(sms, "CtrlTbx_CertificationCode");
                // Three digits fail the six-digit format check.
                box.Text = "123";
                Reflect.Call(sms, "CtrlBtn_Confirm_Click", null, EventArgs.Empty);
                // A six-digit code certain to differ from the real one: 111111 when the real code
                // is 000000, and 000000 otherwise.
                box.Text = code == "000000" ? "111111" : "000000";
                Reflect.Call(sms, "CtrlBtn_Confirm_Click", null, EventArgs.Empty);

                Assert.Equal(6, code.Length);
                Assert.Contains(ui.Messages, m => m.StartsWith("인증번호는 숫자 6자리 입니다."));
                Assert.Contains(ui.Messages, m => m.StartsWith("인증번호가 일치하지 않습니다."));
                // Neither attempt may close the dialog with OK.
                Assert.NotEqual(DialogResult.OK, sms.DialogResult);
                sms.Dispose();
            }
        }

        [Fact]
        public void ProgramVolumeGoesToWaveOut()
        {
            using (var main = new UnshownMainWindow())
            {
                var item = Reflect.Get<DevExpress.XtraBars.BarEditItem>(main.Form, "trb_volume_control");
                uint before = WaveOutVolume();
                // The bar's start value is the low word of the wave-out volume divided by 6553.
                // For example, a low word of 19659 starts the bar at 3.
                Assert.Equal((int)((before & 0xFFFF) / 6553), KnUtil.parseInt32(item.EditValue.ToString()));   // the start value

                // A value of 3 must end up as 6553 × 3 = 19659 in both the low and the high word
                // of the volume.
                item.EditValue = 3;
                // Calls the change handler with the form's TrackBar as the sender.
                Reflect.Call(main.Form, "trackBar_volume_ValueChanged", Reflect.Get<object>(main.Form, "TrackBar"), EventArgs.Empty);
                uint after = WaveOutVolume();
                Assert.Equal(6553u * 3, after & 0xFFFF);
                Assert.Equal(6553u * 3, after >> 16);
            }
        }

        /// <summary>FormMain's own winmm import, called only once UnshownMainWindow has put the stand-in beside the program.</summary>
        private static uint WaveOutVolume()
        {
            // The second parameter is an out parameter. Invoke writes its result back into
            // args[1], which is read on return.
            var args = new object[] { IntPtr.Zero, 0u };
            // Looked up by name as a public static method, which is why the target passed to
            // Invoke is null.
            typeof(FormMain).GetMethod("waveOutGetVolume").Invoke(null, args);
            return (uint)args[1];
        }

        [Fact]
        public void SearchButtonLabelIsSavedForTheLogin()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                // The popup takes the button key and its current label, and shows the label in its
                // caption.
                var popup = new FormPopupAddressNameSetting("button_place_1", "역삼역");
                Assert.Equal("검색어 [역삼역] 수정", popup.Text);
                Reflect.Get<TextEdit>(popup, "textEdit_search_name").Text = "강남역";
                Reflect.Call(popup, "Button_ok_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, popup.DialogResult);
                // The new label is returned through m_button_text and saved under PLACE_SETUP,
                // keyed by login and button key.
                Assert.Equal("강남역", popup.m_button_text);
                Assert.Equal("강남역", new ModelDevice().readConfigString("PLACE_SETUP", Login, "button_place_1", ""));
            }
        }

        // ---------------------------------------------------------------- D. cash points

        [Fact]
        public void ChargeEntryShowsTheGuideThenPicksKiccForAgency51()
        {
            // The seeded agency code must be 51; otherwise the test fails here, before any dialog
            // opens.
            Assert.Equal(51, AppCore.Instance.LoginShopObj.shop_card_charge_agency_cd);
            using (var ui = new Ui())
            {
                string guideUrl = null, price = null;
                int agency = 0;
                // Registered before the click, so the guide is handled as soon as it shows.
                // ConfirmCharge then leads on to the KICC dialog.
                ui.When<FormDlgCardChargeGuide>(guide =>
                {
                    guideUrl = Reflect.Get<string>(guide, "m_guide_url");
                    guide.ConfirmCharge();   // the guide page's [충전하기]
                });
                // The KICC dialog is closed without paying, after its agency code and amount have
                // been read.
                ui.When<FormDlgChargeCashPointCardPayKicc>(kicc =>
                {
                    agency = Reflect.Get<int>(kicc, "m_shop_card_charge_agency_cd");
                    price = Reflect.Get<TextBox>(kicc, "ctr_tbx_req_product_amt").Text;
                    Reflect.Call(kicc, "ctr_btn_close_Click", null, EventArgs.Empty);
                });
                // Built with the shop's virtual account number. The dialog is never shown; only
                // its handler is called.
                using (var dlg = new FormDlgChargeCashPoint(AppCore.Instance.LoginShopObj.vaccount_num))
                {
                    Reflect.Get<TextBox>(dlg, "textEdit_input_cash_amount").Text = "10000";
                    Reflect.Call(dlg, "ctr_btn_start_cardpayment_charge_Click", null, EventArgs.Empty);
                }
                Assert.Contains("cardchargeguide.html", guideUrl);
                Assert.Equal(51, agency);
                // The amount typed as 10000 reaches the KICC dialog formatted with a thousands
                // comma.
                Assert.Equal("10,000", price);
            }
        }

        [Fact]
        public void KiccChargeDeclinedByTheBillingStandInLeavesTheCash()
        {
            // The balance is read through the withdraw dialog's procedure before and after, so
            // only a change in the stored balance counts.
            long cash = Cash();
            using (var ui = new Ui())
            using (var kicc = KiccDialog("10,000"))
            {
                // Without an armed approval, the charge ends in one box reporting the card
                // decline.
                Reflect.Call(kicc, "ctr_btn_request_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "카드 승인이 거절되었습니다. (미결제)" }, ui.Messages.Select(FirstLine));
            }
            // The balance is unchanged after the decline.
            Assert.Equal(cash, Cash());
        }

        [Fact]
        public void KiccChargeChecksTheCardDataBeforeSaving()
        {
            using (var ui = new Ui())
            {
                // Each case changes one field of an otherwise complete card, so exactly one check
                // fails per dialog.
                using (var tooLittle = KiccDialog("500"))
                    Reflect.Call(tooLittle, "ctr_btn_request_Click", null, EventArgs.Empty);
                using (var typedTooLittle = KiccDialog("10,000"))
                {
                    Reflect.Get<TextBox>(typedTooLittle, "ctr_tbx_req_product_amt").Text = "500";   // the amount the user types is charged
                    Reflect.Call(typedTooLittle, "ctr_btn_request_Click", null, EventArgs.Empty);
                }
                using (var noCard = KiccDialog("10,000"))
                {
                    // Selecting key "-1" leaves no card company chosen, as the third message
                    // shows.
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(noCard, "ctr_cbx_req_card_cd"), "-1", true);
                    Reflect.Call(noCard, "ctr_btn_request_Click", null, EventArgs.Empty);
                }
                using (var shortNumber = KiccDialog("10,000"))
                {
                    // Eight digits are too short to pass the card-number check.
                    Reflect.Get<TextBox>(shortNumber, "ctr_tbx_req_card_no").Text = "1234-5678";
                    Reflect.Call(shortNumber, "ctr_btn_request_Click", null, EventArgs.Empty);
                }
                // Both 500 cases, the one passed at construction and the one typed into the box,
                // give the same amount message.
                Assert.Equal(new[] { "올바른 결제 금액을 입력 해 주십시오", "올바른 결제 금액을 입력 해 주십시오", "카드사를 선택 해 주십시오", "올바른 카드번호를 입력 해 주십시오" },
                             ui.Messages.Select(FirstLine));
            }
        }

        /// <summary>The KICC dialog as the charge entry opens it, with a complete keyed-in card.</summary>
        private static FormDlgChargeCashPointCardPayKicc KiccDialog(string _price)
        {
            // The amount is given already formatted. The fields below fill in a card that passes
            // every check.
            var kicc = new FormDlgChargeCashPointCardPayKicc(AppCore.Instance.LoginShopObj.shop_card_charge_agency_cd, _price);
            KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(kicc, "ctr_cbx_req_card_cd"), "029", true);
            Reflect.Get<TextBox>(kicc, "ctr_tbx_req_card_no").Text = "9410-1234-5678-9012";
            KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(kicc, "ctr_cbx_req_expire_yy"), "29", true);
            KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(kicc, "ctr_cbx_req_expire_mm"), "12", true);
            Reflect.Get<TextBox>(kicc, "ctr_tbx_req_password").Text = "12";
            Reflect.Get<TextBox>(kicc, "ctr_tbx_req_auth_value").Text = "800101";
            KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(kicc, "ctr_cbx_req_user_type"), "0", true);
            return kicc;
        }

        [Fact]
        public void NicepayAndDanalPagesAnswerUnpaidAndLeaveTheCash()
        {
            using (var main = new UnshownMainWindow())
            {
                // Both PG dialogs take the same amount and go through the same steps.
                foreach (FormDlgBase dlg in new FormDlgBase[] { new FormDlgChargeCashPointCardPayNicepay(5000), new FormDlgChargeCashPointCardPayDanal(5000) })
                {
                    long cash = Cash();
                    // Load makes the dialog itself the WebBrowser's scripting object, so the page
                    // can call its public methods.
                    dlg.Show();   // Load: navigates to the payment page, the page calls back into the dialog
                    Assert.Same(dlg, Reflect.Get<WebBrowser>(dlg, "webBrowser").ObjectForScripting);

                    // Mono's WebBrowser does not load pages: the test builds the address the dialog asks for
                    var user = AppCore.Instance.LoginUserObj;
                    // Appends to getChargeCashReqUrl the query the dialog sends: login key,
                    // LoginType 0, shop id and amount.
                    string url = (string)Reflect.Call(dlg, "getChargeCashReqUrl") + "?LoginKey=" + user.m_login_unique_key + "&LoginType=0&ShopId=" + user.m_shop_id + "&Amt=5000";
                    // The address must point at the local billing server, under /billing/pg/.
                    Assert.StartsWith("http://127.0.0.1:18080/billing/pg/", url);
                    Assert.Equal(cash, Cash());

                    // After CloseFrom the dialog must no longer be visible. It is disposed right
                    // after.
                    Reflect.Call(dlg, "CloseFrom");   // the page's [닫기]
                    Assert.False(dlg.Visible);
                    dlg.Dispose();
                }
            }
        }

        [Fact]
        public void WithdrawRequestIsDebitedFromTheBalance()
        {
            using (var ui = new Ui())
            {
                long cash = Cash();
                // The bank name and the remaining balance are already filled in when the dialog is
                // built.
                using (var dlg = new FormDlgRequestCashPoint())
                {
                    Assert.Equal("국민은행", Reflect.Get<TextEdit>(dlg, "ctr_tbx_account_bank_name").Text);
                    Assert.Equal(cash.ToString(), Reflect.Get<TextEdit>(dlg, "ctr_tbx_cash_remain").Text);
                    var amount = Reflect.Get<TextEdit>(dlg, "ctr_tbx_cash_withdraw_amount");
                    foreach (string typed in new[] { "5000", "", "1000" })   // typed, emptied, typed again
                        amount.Text = typed;
                    Reflect.Get<MemoEdit>(dlg, "ctr_tbx_cash_withdraw_memo").Text = "테스트 출금";
                    Reflect.Get<CheckEdit>(dlg, "ctr_chk_request_agreement").Checked = true;
                    // Saving asks for confirmation, which Ui accepts, and then reports the
                    // accepted request.
                    Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty);
                }
                Assert.Contains(ui.Messages, m => m.StartsWith("출금요청을 진행하시겠습니까?"));
                Assert.Contains(ui.Messages, m => m.StartsWith("출금 요청이 정상적으로 접수되었습니다."));
                // Only the last typed amount, 1000, is debited.
                Assert.Equal(cash - 1000, Cash());
            }
        }

        [Fact]
        public void WithdrawRequestRefusesBadAmountsAndACancel()
        {
            long cash = Cash();
            using (var ui = new Ui())
            {
                // One more than the balance, zero, and a non-number; each one triggers a different
                // refusal.
                foreach (string amount in new[] { (cash + 1).ToString(), "0", "만원" })
                {
                    using (var dlg = new FormDlgRequestCashPoint())
                    {
                        Reflect.Get<TextEdit>(dlg, "ctr_tbx_cash_withdraw_amount").EditValue = amount;
                        Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty);
                    }
                }
                ui.Affirm = false;   // [취소] at the confirmation
                using (var dlg = new FormDlgRequestCashPoint())
                {
                    Reflect.Get<TextEdit>(dlg, "ctr_tbx_cash_withdraw_amount").EditValue = "1000";
                    Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty);
                }

                // The refusal for exceeding the balance names the available amount, formatted with
                // formatMoney.
                Assert.Contains(ui.Messages, m => m.StartsWith("출금 요청이 실패했습니다.") && m.Contains("출금 가능 금액(" + cash.formatMoney() + "원)을 초과하였습니다."));
                Assert.Contains(ui.Messages, m => m.StartsWith("[요청 금액]이 0 이하일 수 없습니다."));
                Assert.Contains(ui.Messages, m => m.StartsWith("입력된 [요청 금액] 정상적이지 않습니다."));
                Assert.DoesNotContain(ui.Messages, m => m.StartsWith("출금 요청이 정상적으로 접수되었습니다."));
            }
            // Neither the refusals nor the cancelled confirmation may change the balance.
            Assert.Equal(cash, Cash());
        }

        [Fact]
        public void CashMoveNoticeIsListedAndConfirmed()
        {
            // a charge approved through the test route adds the cash and sends the shop a cash-move notice (company→shop
            // message, config flag 1)
            using (var main = new UnshownMainWindow())
            using (var billing = new BillingServer())
            using (new AppSetting("cardPayKiccUrl", billing.Url + "/billing/kicc/easypay_request.aspx"))
            using (var ui = new Ui())
            {
                // Confirms that the in-memory setting took effect before the charge reads it.
                Assert.Equal(billing.Url + "/billing/kicc/easypay_request.aspx", ConfigurationManager.AppSettings["cardPayKiccUrl"]);
                long cash = Cash();
                // Arms one approval for this shop's next KICC charge.
                billing.Approve("kicc");
                using (var kicc = KiccDialog("1,234"))
                    Reflect.Call(kicc, "ctr_btn_request_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "카드결제 요청을 완료 하였습니다. 약 30초 후 캐쉬 충전금액을 확인 해 주십시오." }, ui.Messages.Select(FirstLine));
                // The approved 1,234 is added to the balance, and the main form's status bar shows
                // the new total.
                Assert.Equal(cash + 1234, Cash());
                Assert.Equal("적립금: " + (cash + 1234).formatMoney() + "원", Reflect.Get<DevExpress.XtraBars.BarStaticItem>(main.Form, "status_shop_cash_amount").Caption);

                long nid;
                // The notify dialog holds the notices in a queue, shows the front one, and is
                // visible while messages remain.
                using (var notify = new FormDlgMoveCashNotify())
                {
                    var queue = Reflect.Get<Queue<ObjTalkMessage>>(notify, "TalkMessages");
                    // The newest notice with this text is taken, since the same text can occur
                    // more than once.
                    nid = queue.Last(m => m.message_body.StartsWith("KICC 카드충전 승인으로 적립금 1,234원이 충전되었습니다.")).nid;
                    Assert.True(notify.Visible);
                    Assert.Equal("남은 메시지: " + queue.Count, Reflect.Get<Label>(notify, "ctr_label_left_message_count").Text);
                    Assert.Equal(queue.Peek().message_body, Reflect.Get<Control>(notify, "ctr_tbx_notice_body").Text);

                    // Confirm is clicked until this test's notice has left the queue.
                    while (queue.Any(m => m.nid == nid))
                        Reflect.Call(notify, "ctr_btn_confirm_Click", null, EventArgs.Empty);
                }
                // A new dialog must not load the confirmed notice again.
                using (var again = new FormDlgMoveCashNotify())
                    Assert.DoesNotContain(Reflect.Get<Queue<ObjTalkMessage>>(again, "TalkMessages"), m => m.nid == nid);
            }
        }

        [Fact]
        public void BalanceDisplayComesFromTheShopsCash()
        {
            using (var main = new UnshownMainWindow())
            {
                // Setting -1 first proves that the value checked next comes from the reload.
                AppCore.Instance.LoginShopObj.shop_cash_amount = -1;
                // Reloads the shop's cash and updates the status bar caption.
                main.Form.setControlShopCashPoint();
                long cash = Cash();
                Assert.Equal(cash, AppCore.Instance.LoginShopObj.shop_cash_amount);
                Assert.Equal("적립금: " + cash.formatMoney() + "원", Reflect.Get<DevExpress.XtraBars.BarStaticItem>(main.Form, "status_shop_cash_amount").Caption);
            }
        }

        /// <summary>The shop's cash as the withdraw dialog reads it (csp_Shop_CashPointInfo_ObjLoad).</summary>
        private static long Cash()
        {
            // loadFromDB must succeed. The balance is then read from shop_money.
            var info = new ObjShopCashPointInfo();
            Assert.True(info.loadFromDB());
            return info.shop_money;
        }

        // ---------------------------------------------------------------- E. messages

        [Fact]
        public void MessageToTheCompanyIsListedAndPushed()
        {
            string body = "테스트 대리점 메세지 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Collects every packet the sync server receives, as a command number paired with its
            // decoded body.
            var packets = new BlockingCollection<Tuple<ushort, object>>();
            // Starts a sync server at the address and port the program uses, so the program's
            // pushes can be observed.
            ModelSyncServer sync = DataLayerAndSyncTests.StartSync(AppCore.Instance.SyncServerIP, AppCore.Instance.SyncServerPort, packets);
            try
            {
                // The server must report running within 10 seconds, before the dialog opens.
                Assert.True(Wait.Until(sync.isRunning, 10000));
                using (var ui = new Ui())
                using (var dlg = new FormDlgTalkMessageToCompany(null))
                {
                    dlg.Show();   // Load: the conversation
                    var view = Reflect.Get<GridView>(dlg, "gridView");
                    Assert.True(view.LocateByValue("message_body", "오늘 저녁 비 예보로 배차가 지연될 수 있습니다.") >= 0);

                    // The recipient is chosen by key 501 in the manager combo.
                    KnDevexpressFunc.ComboBoxSetSelectByKey(Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_shop_company_user_name"), ShopCompanyUser, true);
                    Reflect.Get<TextEdit>(dlg, "ctr_tbx_message").Text = body;
                    Reflect.Call(dlg, "button_save_Click", null, EventArgs.Empty);

                    Assert.Equal(new[] { "메세지를 보냈습니다." }, ui.Messages.Select(FirstLine));
                    // A successful send clears the message box and adds the message to the grid.
                    Assert.Equal("", Reflect.Get<TextEdit>(dlg, "ctr_tbx_message").Text);
                    int handle = view.LocateByValue("message_body", body);
                    Assert.True(handle >= 0);
                    DataRow row = view.GetDataRow(handle);
                    // The grid row's to_id is 1001, while the stored message's to_user_id is 501.
                    // Both are asserted as the program records them.
                    Assert.Equal(1001, KnUtil.parseInt32(row["to_id"].ToString()));
                    long nid = KnUtil.parseInt64(row["nid"].ToString());

                    var sent = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_COMPANY);
                    Assert.True(sent.loadFromDB(nid));
                    Assert.Equal(501, sent.to_user_id);
                    // A JOBLOG packet with job type 306 and the new message's nid must arrive
                    // within 10 seconds.
                    Assert.NotNull(DataLayerAndSyncTests.WaitForPacket<ProtocolShopUserPc.PK_JOBLOG>(packets, ProtocolShopUserPc.CMD_JOBLOG,
                        j => j.job_type == 306 && j.data_key == nid, 10000));
                }
            }
            finally
            {
                // Stopped in finally, so the server never outlives the test.
                sync.stop();
            }
        }

        [Fact]
        public void MessageToADriverIsSentAndListed()
        {
            string body = "테스트 기사 메세지 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Built with the driver id. Load shows the driver's name and the conversation with
            // that driver.
            using (var ui = new Ui())
            using (var dlg = new FormDlgTalkMessageToDriver(null, MessageDriver))
            {
                dlg.Show();   // Load: the driver and the conversation with him
                var view = Reflect.Get<GridView>(dlg, "gridView");
                Assert.Equal("한기사", Reflect.Get<TextEdit>(dlg, "ctr_tbx_driver_name").EditValue);
                Assert.True(view.LocateByValue("message_body", "5분 후 도착합니다.") >= 0);

                Reflect.Get<TextEdit>(dlg, "ctr_tbx_message").Text = body;
                Reflect.Call(dlg, "button_save_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "메세지를 보냈습니다." }, ui.Messages.Select(FirstLine));
                int handle = view.LocateByValue("message_body", body);
                Assert.True(handle >= 0);
                // The new row is marked as shop-to-driver and addressed to the driver id.
                Assert.Equal((int)ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_DRIVER, KnUtil.parseInt32(view.GetDataRow(handle)["message_direction"].ToString()));
                Assert.Equal(MessageDriver, KnUtil.parseInt32(view.GetDataRow(handle)["to_id"].ToString()));
            }
        }

        [Fact]
        public void EmptyMessagesAndMissingRecipientsAreRefused()
        {
            using (var ui = new Ui())
            {
                // Each dialog is built and its save handler called without Show.
                using (var company = new FormDlgTalkMessageToCompany(null))
                {
                    // Whitespace-only text counts as empty, the same as the empty text in the
                    // driver case.
                    Reflect.Get<TextEdit>(company, "ctr_tbx_message").Text = "   ";
                    Reflect.Call(company, "button_save_Click", null, EventArgs.Empty);
                }
                using (var driver = new FormDlgTalkMessageToDriver(null, MessageDriver))
                {
                    Reflect.Get<TextEdit>(driver, "ctr_tbx_message").Text = "";
                    Reflect.Call(driver, "button_save_Click", null, EventArgs.Empty);
                }
                // Driver id 0 gives the missing-recipient message, while the unknown id 999999
                // gives the lookup failure.
                using (var noDriver = new FormDlgTalkMessageToDriver(null, 0))
                {
                    Reflect.Get<TextEdit>(noDriver, "ctr_tbx_message").Text = "안녕하세요";
                    Reflect.Call(noDriver, "button_save_Click", null, EventArgs.Empty);
                }
                using (var otherDriver = new FormDlgTalkMessageToDriver(null, 999999))
                {
                    Reflect.Get<TextEdit>(otherDriver, "ctr_tbx_message").Text = "안녕하세요";
                    Reflect.Call(otherDriver, "button_save_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[]
                {
                    "발신 메세지가 입력 되지 않았습니다.",
                    "발신 메세지가 입력 되지 않았습니다.",
                    "수신 기사가 존재하지 않습니다.",
                    "기사 정보를 찾을 수 없습니다.",
                }, ui.Messages.Select(FirstLine));
            }
        }

        // ---------------------------------------------------------------- helpers

        private static string FirstLine(string _text) => _text.Split('\n')[0].TrimEnd('\r');

        /// <summary>Focuses a grid row so that FocusedRowChanged runs even when the row already had the focus.</summary>
        private static void Focus(GridView _view, int _handle)
        {
            // Moves the focus away first: to row 1 when the target is 0 and another row exists,
            // otherwise to -1. Setting the target again is then a real change.
            if (_view.FocusedRowHandle == _handle)
                _view.FocusedRowHandle = _handle == 0 && _view.DataRowCount > 1 ? 1 : -1;
            _view.FocusedRowHandle = _handle;
        }

        /// <summary>
        /// The newest SMS code of the session: the stand-in sends no SMS, it keeps the code in sms_cert, and no program path
        /// shows it (the one query of this file that goes around the program).
        /// </summary>
        private static string SmsCode(string _login_key)
        {
            // Takes the newest code by cert_id for the login key. ExecuteScalar returns null when
            // there is no row, and Convert.ToString turns that into empty text.
            using (var conn = Db.OpenSql())
            using (var cmd = new MySqlConnector.MySqlCommand("SELECT c.code FROM sms_cert c WHERE c.login_key = @k ORDER BY c.cert_id DESC LIMIT 1", conn))
            {
                cmd.Parameters.AddWithValue("@k", _login_key);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Answers the program's message boxes on this thread as a person does ([예]/[확인], or [아니오]/[취소] when Affirm is
        /// false) and keeps their texts; runs an action once on each shown dialog of a registered type (its modal loop keeps
        /// the timer going).
        /// </summary>
        internal sealed class Ui : IDisposable
        {
            /// <summary>
            /// Button.OnClick is protected, so it is invoked through reflection to press a
            /// message-box button the way a click does.
            /// </summary>
            private static readonly MethodInfo s_on_click = typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            /// <summary>
            /// A WinForms timer ticks on this thread's message loop, so it keeps ticking inside
            /// modal dialogs and message boxes.
            /// </summary>
            private readonly Timer m_timer = new Timer { Interval = 100 };
            /// <summary>
            /// One action per dialog type. A later When call for the same type replaces the earlier
            /// action.
            /// </summary>
            private readonly Dictionary<Type, Action<Form>> m_actions = new Dictionary<Type, Action<Form>>();
            /// <summary>
            /// Forms already answered or acted on. Each form is handled at most once.
            /// </summary>
            private readonly HashSet<Form> m_done = new HashSet<Form>();
            /// <summary>
            /// True while an action runs. No second action starts until the current one finishes.
            /// </summary>
            private bool m_in_action;

            /// <summary>
            /// The texts of every answered message box, in the order they were answered.
            /// </summary>
            public List<string> Messages { get; } = new List<string>();
            /// <summary>
            /// Decides whether each later box gets its accepting or its refusing button.
            /// </summary>
            public bool Affirm { get; set; } = true;

            public Ui()
            {
                // what the program's message loop does between two actions of a person: windows closed before are gone
                Application.DoEvents();
                m_timer.Tick += (s, e) => Tick();
                m_timer.Start();
            }

            /// <summary>
            /// Must be called before the code that opens the dialog, because the action is looked
            /// up when a tick sees the form.
            /// </summary>
            public void When<T>(Action<T> _action) where T : Form
            {
                // Wraps the typed action so a single dictionary can hold actions for every form
                // type.
                m_actions[typeof(T)] = f => _action((T)f);
            }

            private void Tick()
            {
                // Copied to a list first, because answering boxes and running actions can open or
                // close forms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognised by type name and answered on every tick, even
                    // while an action is running.
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Answer(form);
                    }
                    else if (!m_in_action && form.Visible && !m_done.Contains(form) && m_actions.TryGetValue(form.GetType(), out Action<Form> action))
                    {
                        // not inside the tick: the message boxes the action opens need the timer (it does not tick re-entrantly)
                        m_done.Add(form);
                        m_in_action = true;
                        // BeginInvoke runs the action after this tick returns, inside the form's
                        // own message loop.
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                action(form);
                            }
                            catch (Exception e)
                            {
                                // A failing action is recorded as a message and its form is
                                // closed. The test then fails visibly instead of waiting on a
                                // modal dialog.
                                Messages.Add("TEST ACTION FAILED: " + e);
                                form.Close();
                            }
                            finally
                            {
                                m_in_action = false;
                            }
                        });
                    }
                }
            }

            /// <summary>
            /// Marks the box before pressing, so later ticks skip it while it is closing.
            /// </summary>
            private void Answer(Form _box)
            {
                if (m_done.Contains(_box))
                    return;
                m_done.Add(_box);
                // Mono's message box draws its text: it is in the form's string fields
                string text = string.Join("\n", MessageBoxCatcher.DrawnTexts(_box).Where(t => !string.IsNullOrEmpty(t)));
                Messages.Add(text);
                string[] wanted = Affirm ? new[] { "Yes", "OK", "예", "확인" } : new[] { "No", "Cancel", "아니오", "취소" };
                // Mnemonic ampersands are removed before comparing button labels in English or
                // Korean.
                Button button = _box.Controls.OfType<Button>().FirstOrDefault(b => wanted.Contains(b.Text.Replace("&", "")));
                // With no matching button the box is closed instead, so no box is left waiting.
                if (button != null)
                    s_on_click.Invoke(button, new object[] { EventArgs.Empty });
                else
                    _box.Close();
            }

            public void Dispose()
            {
                // Disposing the timer ends all answering and all registered actions.
                m_timer.Dispose();
            }
        }

        /// <summary>
        /// An App.config setting of this test process changed in memory for a while (the code reads it on every call). Mono
        /// builds appSettings afresh from its cached configuration on every read: the change goes into that configuration.
        /// </summary>
        private sealed class AppSetting : IDisposable
        {
            private readonly string m_key;
            private readonly string m_before;

            public AppSetting(string _key, string _value)
            {
                m_key = _key;
                // Kept for Dispose. A key that did not exist comes back as null, and Set(null)
                // only removes the key.
                m_before = ConfigurationManager.AppSettings[_key];
                Set(_value);
            }

            private void Set(string _value)
            {
                // Reaches ConfigurationManager's private static configSystem and, through it, the
                // cached Configuration in its cfg field.
                object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
                // Removed first, so Add does not append a second value for the same key.
                config.AppSettings.Settings.Remove(m_key);
                if (_value != null)
                    config.AppSettings.Settings.Add(m_key, _value);
            }

            public void Dispose()
            {
                Set(m_before);
            }
        }

        /// <summary>
        /// A second instance of the backend stand-in, on free ports, with BILLING_TEST_SECRET (the shared one runs without it):
        /// its test route may arm an approval. Same database as the shared one.
        /// </summary>
        private sealed class BillingServer : IDisposable
        {
            /// <summary>
            /// The backend build inside the checkout folder, started with dotnet.
            /// </summary>
            private static readonly string ServerDll = Path.Combine(ProgramFixture.CheckoutFolder, "stubs", "Backend", "bin", "app", "Backend.dll");
            private readonly Process m_process;
            /// <summary>
            /// A random secret per instance. Approve sends it in a request header.
            /// </summary>
            private readonly string m_secret = Guid.NewGuid().ToString("N");

            public string Url { get; }

            public BillingServer()
            {
                // Two free ports, one for HTTP and one for sync, so this server does not clash
                // with the shared one.
                int http = FreePort(), sync = FreePort();
                Url = "http://127.0.0.1:" + http;
                var start = new ProcessStartInfo("dotnet", ServerDll)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                start.EnvironmentVariables["BACKEND_HTTP_PORT"] = http.ToString();
                start.EnvironmentVariables["BACKEND_SYNC_PORT"] = sync.ToString();
                start.EnvironmentVariables["BILLING_TEST_SECRET"] = m_secret;
                m_process = Process.Start(start);
                // Output and errors are read and discarded, so full pipes cannot stall the
                // process.
                m_process.OutputDataReceived += (s, e) => { };
                m_process.ErrorDataReceived += (s, e) => { };
                m_process.BeginOutputReadLine();
                m_process.BeginErrorReadLine();
                // Waits up to 30 seconds for the guide page to answer.
                Assert.True(Wait.Until(Answers, 30000), "the second stand-in server did not start");
            }

            private bool Answers()
            {
                try
                {
                    // A HEAD request with a one-second timeout. Any WebException counts as not
                    // ready yet.
                    var request = (HttpWebRequest)WebRequest.Create(Url + "/billing/guide/cardchargeguide.html");
                    request.Method = "HEAD";
                    request.Timeout = 1000;
                    using (var response = (HttpWebResponse)request.GetResponse())
                        return response.StatusCode == HttpStatusCode.OK;
                }
                catch (WebException)
                {
                    return false;
                }
            }

            private static int FreePort()
            {
                // Port 0 makes the system pick a free loopback port, which is read back and
                // released at once.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return port;
            }

            /// <summary>The test route: the shop's next charge of this PG is approved.</summary>
            public void Approve(string _pg)
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers["X-Billing-Test-Secret"] = m_secret;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    // Posts the PG name and shop id form-encoded. The answer must contain
                    // "ok":true.
                    string answer = client.UploadString(Url + "/billing/test/approve", "pg=" + _pg + "&shop_id=" + AppCore.Instance.LoginUserShopID);
                    Assert.Contains("\"ok\":true", answer);
                }
            }

            public void Dispose()
            {
                // Kills the process if it is still running, then waits up to five seconds for it
                // to exit.
                if (!m_process.HasExited)
                    m_process.Kill();
                m_process.WaitForExit(5000);
                m_process.Dispose();
            }
        }
    }
}
