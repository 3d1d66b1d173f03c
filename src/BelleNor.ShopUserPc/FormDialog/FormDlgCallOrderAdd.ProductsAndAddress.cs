/*
 * Manages the product lines and delivery address of a call order dialog. Menu buttons, an option
 * picker and number-input popups add or change rows in the DataTable behind gridView_call_list.
 * Each row is identified by product code, option id and view_seq: 0 is an ordinary line, 1 refuses
 * quantity and service changes, and 2 is a zero-priced service line. An address picked in
 * ucAddressJiBun is copied into m_obj_ShopCall, recentres the map and may trigger a delivery cost
 * update. A user close does not dispose the dialog: it is moved off-screen, made transparent,
 * cleared and the close is cancelled, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Device.Location;

using Lanlabex.Utility;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Properties;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.UserControl;
using BelleNor.ShopUserPc.FormPopup;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.HitInfo;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgCallOrderAdd : FormDlgBase
    {
        /// <summary>
        /// Changes the quantity of the focused line while keeping its unit price. The unit cost is
        /// worked out as stored price divided by stored quantity, then multiplied by the new
        /// quantity. For example, 18000 for qty 2 gives a unit cost of 9000, and a new qty of 3
        /// stores 27000.
        /// </summary>
        private void SetCallProductQty(object _obj)
        {
            // A null argument becomes quantity 0; otherwise the text is parsed with
            // KnUtil.parseInt32.
            int qty = _obj != null ? KnUtil.parseInt32(_obj.ToString()) : 0;
            // A negative handle means no line is focused, so there is nothing to change.
            if (gridView_call_list.FocusedRowHandle < 0) {
                return;
            }

            DataTable table = getProductGridViewDataSource();
            if (null != table) {
                ObjShopCallProduct obj = new ObjShopCallProduct();
                obj.setObj(gridView_call_list.GetFocusedDataRow());
                // Lines with view_seq 1 refuse a quantity; a notice is shown and nothing is
                // written.
                if (1 == obj.view_seq) {
                    KnDevexpressFunc.showMessage("할인 항목은 수량을 입력할 수 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The focused row's code, option id and view_seq locate the matching DataRow in
                // the table, so the bound row itself is updated.
                String strFilter = String.Format("shop_product_code = '{0}' and shop_product_option_id = '{1}' and view_seq = '{2}'", obj.shop_product_code, obj.shop_product_option_id, obj.view_seq);
                DataRow[] rows = table.Select(strFilter);
                if (null != rows && null != rows[0]) {
                    // This is integer division and truncates. For example, 10000 at qty 3 gives a
                    // unit of 3333, and keeping qty 3 then stores 9999.
                    int item_cost = (int)(obj.shop_product_price / obj.shop_product_qty);
                    obj.shop_product_qty = qty;
                    obj.shop_product_price = (int)(item_cost * qty);
                    // setTableData copies the changed object back into the table row the grid
                    // displays.
                    ObjShopCallProduct.setTableData(ref rows[0], obj);
                }
            }
        }

        /// <summary>
        /// Keeps a single free-priced line with product code "0" and view_seq 0, at quantity 1 and
        /// the given price. The line is appended if it is missing and overwritten if present, so
        /// calling again replaces the price instead of adding lines. A null argument gives price 0.
        /// </summary>
        private void SetProductNoNamePrice(object _obj)
        {
            int price = _obj != null ? KnUtil.parseInt32(_obj.ToString()) : 0;
            DataTable table = getProductGridViewDataSource();
            if (null != table) {
                DataRow[] rows = table.Select("shop_product_code = '0' AND view_seq = 0");
                ObjShopCallProduct obj = new ObjShopCallProduct();
                obj.shop_product_code = "0";
                obj.shop_product_name = "*임의상품";
                obj.shop_product_qty = 1;
                obj.shop_product_price = (int)price;

                if (null == rows || 0 == rows.Length) {
                    DataRow row = table.NewRow();
                    ObjShopCallProduct.setTableData(ref row, obj);
                    // Inserting at Rows.Count appends the line at the end of the grid.
                    table.Rows.InsertAt(row, table.Rows.Count);
                } else {
                    if (null != rows[0]) {
                        ObjShopCallProduct.setTableData(ref rows[0], obj);
                    }
                }
            }
        }

        #region 이벤트

        private void ucAddressJiBun_EventHandlerValueChanged(object sender, object args)
        {
            // Only events from ucAddressJiBun that carry a payload are handled. The payload is
            // cast directly, so any other payload type throws InvalidCastException.
            if (sender == ucAddressJiBun && args != null) {
                ObjSelectJiBun obj = (ObjSelectJiBun)args;
                setSelect_ucAddressJiBun(obj.gubun, obj.locate_name, obj.building_name, obj.address_name, obj.road_address_name, obj.x, obj.y);
            }
        }

        /// <summary>
        /// Copies the chosen place into the arrival fields of m_obj_ShopCall, clears the memo,
        /// centres the map and refreshes the address controls. With gubun 0, focus returns to the
        /// name field with a trailing space and the caret at the end, and the stored coordinates
        /// are then set to 0. Any other gubun recomputes the delivery cost and moves focus to the
        /// memo field.
        /// </summary>
        private void setSelect_ucAddressJiBun(int int_gubun, String str_locate_name, String str_ROAD_BUILDING_NAME, String str_ADDRESS_NAME, String str_ROAD_ADDRESS_NAME, Double double_x, Double double_y)
        {
            m_obj_ShopCall.m_arv_locate_name = str_locate_name;
            m_obj_ShopCall.m_arv_locate_address = str_ADDRESS_NAME;
            m_obj_ShopCall.m_arv_locate_alternative_address = str_ROAD_ADDRESS_NAME;
            m_obj_ShopCall.m_arv_locate_memo = "";
            m_obj_ShopCall.m_arv_locate_crypt_x = double_x;
            m_obj_ShopCall.m_arv_locate_crypt_y = double_y;
            // The map is centred and the controls refreshed with the real coordinates before the
            // gubun 0 branch zeroes them. Reordering these steps would centre the map on 0,0.
            setMapCenter(double_x, double_y);
            setDlgControlAddress();
            if (int_gubun == 0) {
                textedit_arv_locate_name.Focus();
                // Appending a space and placing the caret at the end leaves the name ready for
                // further typing.
                textedit_arv_locate_name.Text = (textedit_arv_locate_name.Text + " ");
                textedit_arv_locate_name.Select(textedit_arv_locate_name.Text.Length, 0);
                m_obj_ShopCall.m_arv_locate_crypt_x = 0;
                m_obj_ShopCall.m_arv_locate_crypt_y = 0;
            } else {
                // setobject_cost recalculates the cost first so setDlgContrlDeliveryCost shows the
                // new value.
                setobject_cost();
                setDlgContrlDeliveryCost();
                textEdit_arv_locate_memo.Focus();
            }
        }

        private void textedit_customer_phone_Enter(object sender, EventArgs e)
        {
            // Entering any order, customer or payment field switches the right panel to the MENU
            // page, which shows the product grid.
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void textedit_customer_type_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void combo_customer_request_memo_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }


        private void checkEdit_card_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void checkEdit_cash_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void checkEdit_prepay_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void textedit_call_datetime_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void textEdit_call_state_cd_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void textEdit_call_count_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void gridControl_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
        }

        private void textedit_customer_cost_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.MENU);
            // Entering the cost field also opens the calculation amount popup.
            showCalculationAmount();
        }

        private void textedit_addr_Enter(object sender, EventArgs e)
        {
            // The address fields switch the right panel to the ADDRESS page and bring the map
            // forward.
            changeRightTab(RIGHT_TAB_INDEX.ADDRESS);
        }

        private void textedit_arv_locate_address_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.ADDRESS);
        }

        private void textEdit_arv_locate_memo_Enter(object sender, EventArgs e)
        {
            changeRightTab(RIGHT_TAB_INDEX.ADDRESS);
        }
        #endregion

        private void tabcontrol_addr_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Keeps the right panel in step when a tab is picked directly. The page index is cast
            // straight to RIGHT_TAB_INDEX, so enum values must follow tab page order.
            changeRightTab((RIGHT_TAB_INDEX)tabcontrol_addr.SelectedTabPageIndex);
        }

        /// <summary>
        /// Ignores a missing tab control and any index past the last page, then selects the page
        /// and brings its control to the front. If the selection actually changes, setting
        /// SelectedTabPageIndex re-enters this method through tabcontrol_addr_SelectedPageChanged
        /// with the same index.
        /// </summary>
        private void changeRightTab(RIGHT_TAB_INDEX _index)
        {
            if (null == tabcontrol_addr) {
                return;
            }

            if (tabcontrol_addr.TabPages.Count <= (int)_index) {
                return;
            }

            tabcontrol_addr.SelectedTabPageIndex = (int)_index;
            // Enum values other than MENU and ADDRESS only select the page.
            switch (_index) {
                case RIGHT_TAB_INDEX.MENU:
                    gridControl_customer_management.BringToFront();
                    break;
                case RIGHT_TAB_INDEX.ADDRESS:
                    web_map.BringToFront();
                    break;
            }
        }

        #region 초기화
        /// <summary>
        /// An existing call (m_call_id above 0) is an edit and gets no countdown. For a new call,
        /// the per-login setting check_close_Unlimited decides: a value of 1 keeps the timer
        /// stopped and shows the arrival time in the caption. Any other value, including the
        /// default 0, starts a 600-tick countdown.
        /// </summary>
        private void setDlgCloseTimer()
        {
            if (0 < m_obj_ShopCall.m_call_id) {
                timer_countdown.Stop();
                label_caption.Text = "- 주문수정";
            } else {
                long count = 0;
                ModelDevice device = new ModelDevice();
                if (null != device) {
                    // 창닫기 버튼
                    device.readConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "check_close_10", 1);
                    // Only a stored value of exactly 1 turns the countdown off.
                    count = device.readConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "check_close_Unlimited", 0);
                }
                if (count != 1) {
                    timer_countdown.Stop();
                    label_caption.Text = "- 신규접수 (남은시간 10:00)";
                    // m_auto_close_tick_counter holds the remaining seconds that timer_countdown
                    // counts down from.
                    m_auto_close_tick_counter = 600; //10분: 10 *60
                    timer_countdown.Start();
                } else {
                    // 창닫기 버튼 선택후 무제한 버튼일때
                    timer_countdown.Stop();
                    label_caption.Text = "- 신규접수 (" + AppCore.Instance.LocalDateTime.ToString("MM월dd일 HH:mm:ss 착신건") + ")";
                }
            }
        }

        /// <summary>
        /// Hides the map unless the per-login check_map setting is 1 (default 1). Coordinates are
        /// taken in order from the call itself (only for an existing call), then the shop, then the
        /// company. A pair counts as unset only when both x and y are 0. For example, a new call
        /// with a shop at 0,0 falls through to the company location.
        /// </summary>
        private void setDlgMap()
        {
            ModelDevice device = new ModelDevice();
            if (null == device)
                return;

            // MAP 사용
            if (device.readConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "check_map", 1) != 1) {
                web_map.Visible = false;
                return;
            } else {
                web_map.Visible = true;
            }

            double double_x = 0.0f;
            double double_y = 0.0f;
            if (0 < m_obj_ShopCall.m_call_id) {
                double_x = m_obj_ShopCall.m_arv_locate_crypt_x;
                double_y = m_obj_ShopCall.m_arv_locate_crypt_y;
            }
            if (double_y == 0 && double_x == 0) {
                double_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
                double_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
            }
            if (double_y == 0 && double_x == 0) {
                double_x = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
                double_y = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
            }

            // Assigning Url makes the browser control navigate to the address built by getMapUrl.
            web_map.Url = new Uri(getMapUrl(double_x, double_y));
        }

        /// <summary>
        /// Loads the product groups for the login shop through csp_ShopProductGroupmajor_list. Two
        /// extra rows are added, -1 and 0, and the view is sorted by id ascending, so -1 comes
        /// before 0 and both come before any larger id. The result is bound to
        /// gridControl_product_group. The finally block restores the cursor on every exit,
        /// including the early returns.
        /// </summary>
        public void LoadProductGroup()
        {
            this.Cursor = Cursors.WaitCursor;
            try {
                DataTable table = null;
                // The using block disposes the connection on every path out, including returns and
                // exceptions.
                using (ModelDBServer.MyDbConnection dbConn = ModelDBServer.getConnection()) {
                    if (!dbConn.openDB()) {
                        return;
                    }

                    dbConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbConn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    table = dbConn.execDatatableProcedure("csp_ShopProductGroupmajor_list");
                    if (null == table) {
                        return;
                    }

                    DataRow row = table.NewRow();
                    row["product_group_id"] = -1;
                    row["product_group_name"] = "-전   체-";
                    table.Rows.Add(row);

                    row = table.NewRow();
                    row["product_group_id"] = 0;
                    row["product_group_name"] = "-미분류-";
                    table.Rows.Add(row);
                    // Sorting sets the DefaultView order, which a bound table displays; the rows
                    // stay in insertion order.
                    table.DefaultView.Sort = "product_group_id asc";

                    gridControl_product_group.SetDataSourceAllowNullAndReadOnly(table);
                } 
            } catch (Exception ex) {
                // Exceptions are passed to AppCore.detectException as the message text only.
                AppCore.detectException(ex.Message, false, false);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists products for the selected major and minor groups through csp_ShopProduct_list and
        /// hands the table to initMenu. A combo with no selected key sends -1, the same id given to
        /// the extra row in LoadProductGroup.
        /// </summary>
        public void LoadProduct()
        {
            int shop_id = AppCore.Instance.LoginUserShopID;
            this.Cursor = Cursors.WaitCursor;
            try {
                using (ModelDBServer.MyDbConnection dbConn = ModelDBServer.getConnection()) {
                    if (!dbConn.openDB()) {
                        return;
                    }

                    dbConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbConn.addParameter("shop_id", shop_id);
                    dbConn.addParameter("product_group_id", KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) == null ? -1 : KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search)));
                    dbConn.addParameter("product_parent_id", KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search) == null ? -1 : KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search)));
                    DataTable table = dbConn.execDatatableProcedure("csp_ShopProduct_list");
                    // A null result leaves the current menu unchanged.
                    if (null == table) {
                        return;
                    }

                    initMenu(table);
                }
            } catch (Exception ex) {
                AppCore.detectException(ex.Message, false, false);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion 

        #region FORM Event
        private void FormDlgCallAdd_Move(object sender, EventArgs e)
        {
            // Any move of the dialog hides the three shared popups.
            FormPopupAddressSearch.Hide();
            FormPopupPhoneNumSearch.Hide();
            FormPopupCalculationAmount.Hide();
        }

        private void FormDlgCallAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes on a form with a live handle are handled here. Any other close
            // reason proceeds normally.
            if (e.CloseReason != CloseReason.UserClosing) {
                return;
            }

            if (!this.IsHandleCreated) {
                return;
            }

            // Hides the dialog for reuse: it is moved far off-screen and made transparent, a
            // minimised size is restored, the call counters are updated, the data is cleared and
            // the close is cancelled. Any exception is swallowed. If that happens before e.Cancel
            // is set, the form really closes.
            try {
                timer_countdown.Stop();

                // Suspending layout batches the move, resize and opacity changes into one layout
                // pass.
                this.SuspendLayout();

                Point p = new Point();
                p.X = AppCore.Instance.Mainform.Location.X - 10000;
                p.Y = AppCore.Instance.Mainform.Location.Y - 10000;
                this.Location = p;
                // A dialog minimised with btn_min gets its saved size and button images back, so
                // the next show starts at full size.
                if (m_form_min_Flag) {
                    if (0 != m_form_Width && 0 != m_form_Height) {
                        btn_min.Appearance.Image = Resources.call_button_min;
                        btn_min.AppearanceHovered.Image = Resources.common_button_min_click;
                        btn_min.AppearancePressed.Image = Resources.common_button_min_over;
                        this.Size = new Size(m_form_Width, m_form_Height); 
                    }
                    m_form_min_Flag = false;
                }

                this.Opacity = 0;
                this.ResumeLayout(true);

                // If this dialog holds the highest call number, m_call_num_cnt becomes the largest
                // number among the other shown dialogs. For example, shown dialogs 1, 3 and 4,
                // with 4 closing, leave 3. If no other dialog is shown, the value is unchanged
                // here and is cleared below once m_call_cnt reaches 0.
                if (AppCore.Instance.Mainform.m_call_num_cnt == KnUtil.parseInt32(btn_min_count.Text)) {
                    int num_cnt = 0;
                    int num = 0;
                    foreach (FormDlgCallOrderAdd form in AppCore.Instance.Mainform.m_list_dlg_call_order_add) {
                        if (form.Is_Show) {
                            num = KnUtil.parseInt32(form.btn_min_count.Text);
                            if (num != KnUtil.parseInt32(btn_min_count.Text)) {
                                if (num_cnt <= num) {
                                    num_cnt = num;
                                }
                                AppCore.Instance.Mainform.m_call_num_cnt = num_cnt;
                            }
                        }
                    }
                }
                // m_call_cnt is lowered once per user close of a dialog.
                AppCore.Instance.Mainform.m_call_cnt--;

                if (AppCore.Instance.Mainform.m_call_cnt == 0) {
                    AppCore.Instance.Mainform.m_call_num_cnt = 0;
                }
                
                // Clearing Is_Show leaves this form out of the number loop when other dialogs
                // close.
                Is_Show = false;

                // The order object, group filter and both grid tables are cleared so the reused
                // instance starts empty.
                m_obj_ShopCall.initObj();
                combo_major_search.SelectedIndex = 0;
                textedit_customer_type.Text = "";
                
                DataTable table = getProductGridViewDataSource();
                if (null != table) {
                    table.Clear();
                }

                table = getGridViewOldDataSource();
                if (null != table) {
                    table.Clear();
                }

                // Cancelling keeps this form object alive so it can be shown again.
                e.Cancel = true;
                this.Owner?.Focus();
                if (FormPopupAddressSearch.Visible) {
                    FormPopupAddressSearch.Hide();
                }
                if (FormPopupPhoneNumSearch.Visible) {
                    FormPopupPhoneNumSearch.Hide();
                }
                if (FormPopupCalculationAmount.Visible) {
                    // The calculation popup also has its data reset before it is hidden.
                    FormPopupCalculationAmount.initDlgData();
                    FormPopupCalculationAmount.Hide();
                }
            } catch (Exception) {
            }
        }
        #endregion

        /// <summary>
        /// A menu button's Tag holds an ObjShopProduct. A product with an option (positive option
        /// id from loadFromDB) first asks for the option in a popup at the cursor. A matching
        /// view_seq 0 line has its quantity increased by 1, and its price is rebuilt as quantity ×
        /// (product price + option price). For example, 8000 plus a 1000 option at qty 3 gives
        /// 27000. Otherwise a new qty-1 line is appended. Exceptions are swallowed.
        /// </summary>
        private void layoutControlItem_Click(object sender, EventArgs e)
        {
            try {
                SimpleButton button = sender as SimpleButton;
                if (null == button || null == button.Tag) {
                    return;
                }

                ObjShopProduct obj = (ObjShopProduct)button.Tag;
                ObjShopProductOption objOption = new ObjShopProductOption();
                objOption.loadFromDB(obj.m_product_id);
                if (0 < objOption.m_product_option_id) {
                    FormPopupMenuOption dlg = new FormPopupMenuOption(this){StartPosition = FormStartPosition.Manual};
                    dlg.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    dlg.SearchData(obj.m_product_id.ToString());
                    dlg.Text = "[" + obj.m_product_name + "]" + "옵션을 선택하세요.";
                    if (DialogResult.OK != dlg.ShowDialog()) {
                        return;
                    }
                    // An OK result with no option chosen is treated like a cancel.
                    if (null == dlg.m_product_option) {
                        return;
                    }

                    DataTable table = getProductGridViewDataSource();
                    if (null == table) {
                        return;
                    }

                    StringBuilder strFilter = new StringBuilder();
                    strFilter.Append(String.Format("shop_product_code = '{0}'", obj.m_product_id));
                    strFilter.Append(String.Format("AND shop_product_option_id = {0}", dlg.m_product_option.m_product_option_id));
                    strFilter.Append("AND view_seq = 0");
                    // Only view_seq 0 lines match, so service and view_seq 1 lines of the same
                    // product are left as they are.
                    DataRow[] rows = table.Select(strFilter.ToString());
                    ObjShopCallProduct item_obj = new ObjShopCallProduct();
                    if (null == rows || 0 == rows.Length) {
                        item_obj.shop_product_code = obj.m_product_id.ToString();
                        item_obj.shop_product_name = obj.m_product_name + "[" + dlg.m_product_option.m_option_name + "]";
                        item_obj.shop_product_qty = 1;
                        item_obj.shop_product_price = obj.m_product_price + dlg.m_product_option.m_option_price;
                        item_obj.view_seq = 0;
                        item_obj.shop_product_group_code = obj.m_product_group_id.ToString();
                        item_obj.shop_product_group_name = obj.m_product_group_name;
                        item_obj.shop_product_option_id = dlg.m_product_option.m_product_option_id;
                        item_obj.shop_product_option_name = dlg.m_product_option.m_option_name;
                        item_obj.shop_product_option_price = dlg.m_product_option.m_option_price;
                        DataRow row = table.NewRow();
                        ObjShopCallProduct.setTableData(ref row, item_obj);
                        table.Rows.InsertAt(row, table.Rows.Count);
                    } else {
                        if (null == rows[0]) {
                            return;
                        }
                        item_obj.setObj(rows[0]);
                        item_obj.shop_product_qty = item_obj.shop_product_qty + 1;
                        // The price comes from the current catalog prices, not the stored line
                        // price, so a price set earlier on this line is replaced.
                        item_obj.shop_product_price = item_obj.shop_product_qty * (obj.m_product_price + dlg.m_product_option.m_option_price);
                        ObjShopCallProduct.setTableData(ref rows[0], item_obj);
                    }
                } else {
                    DataTable table = getProductGridViewDataSource();
                    if (null == table) {
                        return;
                    }

                    StringBuilder strFilter = new StringBuilder();
                    strFilter.Append(String.Format("shop_product_code = '{0}'", obj.m_product_id));
                    strFilter.Append("AND view_seq = 0");
                    // This filter does not check the option id, so it takes the first view_seq 0
                    // line with this code, whatever its option.
                    DataRow[] rows = table.Select(strFilter.ToString());
                    ObjShopCallProduct item_obj = new ObjShopCallProduct();
                    if (null == rows || 0 == rows.Length) {
                        item_obj.shop_product_code = obj.m_product_id.ToString();
                        item_obj.shop_product_name = obj.m_product_name;
                        item_obj.shop_product_qty = 1;
                        item_obj.shop_product_price = obj.m_product_price;
                        item_obj.view_seq = 0;
                        item_obj.shop_product_group_code = obj.m_product_group_id.ToString();
                        item_obj.shop_product_group_name = obj.m_product_group_name;
                        DataRow row = table.NewRow();
                        ObjShopCallProduct.setTableData(ref row, item_obj);
                        table.Rows.InsertAt(row, table.Rows.Count);
                    } else {
                        if (null == rows[0]) {
                            return;
                        }
                        item_obj.setObj(rows[0]);
                        item_obj.shop_product_qty = item_obj.shop_product_qty + 1;
                        item_obj.shop_product_price = item_obj.shop_product_qty * obj.m_product_price;
                        ObjShopCallProduct.setTableData(ref rows[0], item_obj);
                    }
                }
            } catch (Exception) { }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Close reports CloseReason.UserClosing, so FormDlgCallAdd_FormClosing takes the
            // hide-and-reuse path.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button_customer_phone_Click(object sender, EventArgs e)
        {
            // The typed phone text goes through KnUtil.parseNormalString and is trimmed. An empty
            // result shows a warning and no search is made.
            String strText = KnUtil.parseNormalString(textedit_customer_phone.Text.Trim());
            strText = strText.Trim();
            if ("" == strText) {
                KnDevexpressFunc.showMessage("검색하실 전화번호를 입력 하세요!", MessageBoxIcon.Warning);
                return;
            }

            showCustomerPhoneSearch(strText);
        }

        private void button_address_search_Click(object sender, EventArgs e)
        {
            // The name field is focused first. Empty text, or text equal to the placeholder, is
            // rejected before the address search.
            textedit_arv_locate_name.Focus();
            String strText = textedit_arv_locate_name.Text;
            strText = strText.Trim();
            if ("" == strText || strText == "지번주소 검색") {
                KnDevexpressFunc.showMessage("검색하실 주소 또는 명칭을 입력 하세요!", MessageBoxIcon.Warning);
                return;
            }

            showSearchMap(strText, ModelWebMapSearchAPI.SearchType.Address);
        }

        private void button_keyword_search_Click(object sender, EventArgs e)
        {
            // Same checks as the address search, but the search runs in keyword mode.
            textedit_arv_locate_name.Focus();
            String strText = textedit_arv_locate_name.Text;
            strText = strText.Trim();
            if ("" == strText || strText == "지번주소 검색") {
                KnDevexpressFunc.showMessage("검색하실 주소 또는 명칭을 입력 하세요!", MessageBoxIcon.Warning);
                return;
            }

            showSearchMap(strText, ModelWebMapSearchAPI.SearchType.Keyword);
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            // Requires a focused line and a Yes answer. DeleteRow removes the line from the bound
            // table.
            if (0 > gridView_call_list.FocusedRowHandle) {
                KnDevexpressFunc.showMessage("삭제할 항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult result = KnDevexpressFunc.showMessage("주문항목을 삭제하시겠습니까?", "주문삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                gridView_call_list.DeleteRow(gridView_call_list.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Turns the focused ordinary line into a service line. Existing service lines with the
        /// same code and option are deleted and their quantities added in. The ordinary row then
        /// gets view_seq 2 and price 0. For example, an ordinary qty 2 and a service qty 1 become
        /// one service row of qty 3 at price 0.
        /// </summary>
        private void Button_service_Click(object sender, EventArgs e)
        {
            if (0 > gridView_call_list.FocusedRowHandle) {
                KnDevexpressFunc.showMessage("서비스로 제공할 항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable table = getProductGridViewDataSource();
            if (null == table) {
                return;
            }

            ObjShopCallProduct item_focus_obj = new ObjShopCallProduct();
            item_focus_obj.setObj(gridView_call_list.GetFocusedDataRow());
            switch (item_focus_obj.view_seq) {
                case 0: {
                    String strFilter = String.Format("shop_product_code = '{0}' and shop_product_option_id = '{1}' and view_seq = '2'", item_focus_obj.shop_product_code, item_focus_obj.shop_product_option_id);
                    DataRow[] rows02 = table.Select(strFilter);
                    int new_product_qty = 0;
                    if (null != rows02 && 0 < rows02.Count()) {
                        for (int i = 0; i < rows02.Count(); i++) {
                            ObjShopCallProduct obj02 = new ObjShopCallProduct();
                            obj02.setObj(rows02[i]);
                            new_product_qty = new_product_qty + obj02.shop_product_qty;
                            // Delete marks the row as deleted, and Select skips deleted rows by
                            // default, so later lookups no longer see it.
                            rows02[i].Delete();
                        }
                    }

                    item_focus_obj.view_seq = 2;
                    item_focus_obj.shop_product_qty = (Int32)item_focus_obj.shop_product_qty + (Int32)new_product_qty;
                    item_focus_obj.shop_product_price = 0;

                    strFilter = String.Format("shop_product_code = '{0}' and shop_product_option_id = '{1}' and view_seq = '0'", item_focus_obj.shop_product_code, item_focus_obj.shop_product_option_id);
                    // The result is written to the first ordinary row with that code and option,
                    // which is normally the focused row.
                    DataRow[] rows01 = table.Select(strFilter);
                    if (null != rows01 && 0 < rows01.Count()) {
                        ObjShopCallProduct.setTableData(ref rows01[0], item_focus_obj);
                    }
                    return;
                }
                // view_seq 1 lines cannot become service lines.
                case 1: {
                    KnDevexpressFunc.showMessage("할인 항목은 서비스가 불가능 합니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                case 2:
                // view_seq 2, and any other value, is reported as already a service line.
                default: {
                    KnDevexpressFunc.showMessage("이미 서비스 적용된 상품 입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        private void Button_discount_Click(object sender, EventArgs e)
        {
            // Opens the modal number popup in discount mode. The entered value comes back through
            // OnMyCallbackFunc, and no focused line is needed.
            new FormPopupNumberInput(this, new MyCallbackFunc(OnMyCallbackFunc), FormPopupNumberInput.NUMBER_TYPE.DISCOUNT).ShowDialog();
        }

        private void Button_amount_Click(object sender, EventArgs e)
        {
            // Quantity entry needs a focused line, so this check runs before the popup opens.
            if (0 > gridView_call_list.FocusedRowHandle) {
                KnDevexpressFunc.showMessage("변경할 주문항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            new FormPopupNumberInput(this, new MyCallbackFunc(OnMyCallbackFunc), FormPopupNumberInput.NUMBER_TYPE.QTY).ShowDialog();
        }

        private void button_calculation_amount_Click(object sender, EventArgs e)
        {
            // Opens the same calculation popup as entering the cost field, without switching the
            // tab.
            showCalculationAmount();
        }
    }
}
