/*
 * Dialog for entering or editing a delivery order. It loads the shop's order settings, fills the
 * payment, order-count and memo controls, and shows a map page whose scripts can call back into
 * this form. Typed input reaches the text fields either directly or through an on-screen keyboard
 * control, which writes into whichever field was last recorded as its target; address and phone
 * searches run in popups that return their results through callbacks. The minute buttons, the
 * self/edit button and the hold button all route to btn_save_Click, which sets the order's type,
 * state and requested minutes from the clicked button, optionally saves a linked call, and then
 * calls saveObject.
 */
using Lanlabex.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Newtonsoft.Json;
using DevExpress.XtraPrinting.BarCode.Native;
using System.Device;
using System.Security.Cryptography;
using BelleNor.ShopUserPc.Manager;
using BelleNor.ShopUserPc.UserControl;

namespace BelleNor.ShopUserPc.FormDialog
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FormDlgDeliveryOrderAdd : FormDlgBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_bundle;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctr_label_cur_pw;
        private DevExpress.XtraEditors.TextEdit textedit_shop_cost;
        private DevExpress.XtraEditors.TextEdit textedit_locate_distance;
        private DevExpress.XtraEditors.TextEdit textedit_arv_locate_name;
        private DevExpress.XtraEditors.TextEdit textedit_customer_phone;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textedit_customer_cost;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit combobox_order_count;
        private System.Windows.Forms.WebBrowser web_map;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_bundle_description;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton button_addr_search;
        private DevExpress.XtraEditors.SimpleButton button_phone_search;
        private DevExpress.XtraEditors.PanelControl panel_change;
        private DevExpress.XtraEditors.CheckEdit checkEdit_prepay;
        private DevExpress.XtraEditors.CheckEdit checkEdit_cash;
        private DevExpress.XtraEditors.PanelControl panel_addr;
        private DevExpress.XtraEditors.SimpleButton button_min_order_upsert_n_self;
        private DevExpress.XtraEditors.SimpleButton button_min_60;
        private DevExpress.XtraEditors.SimpleButton button_min_55;
        private DevExpress.XtraEditors.SimpleButton button_min_50;
        private DevExpress.XtraEditors.SimpleButton button_min_45;
        private DevExpress.XtraEditors.SimpleButton button_min_40;
        private DevExpress.XtraEditors.SimpleButton button_min_35;
        private DevExpress.XtraEditors.SimpleButton button_min_30;
        private DevExpress.XtraEditors.SimpleButton button_min_25;
        private DevExpress.XtraEditors.SimpleButton button_min_20;
        private DevExpress.XtraEditors.SimpleButton button_min_15;
        private DevExpress.XtraEditors.SimpleButton button_min_10;
        private DevExpress.XtraEditors.SimpleButton button_min_5;
        private DevExpress.XtraEditors.SimpleButton button_min_0;
        private DevExpress.XtraEditors.SimpleButton button_min_90;
        private DevExpress.XtraEditors.SimpleButton button_min_85;
        private DevExpress.XtraEditors.SimpleButton button_min_80;
        private DevExpress.XtraEditors.SimpleButton button_min_75;
        private DevExpress.XtraEditors.SimpleButton button_min_70;
        private DevExpress.XtraEditors.SimpleButton button_min_65;
        public DevExpress.XtraEditors.CheckEdit checkEdit_card;
        private DevExpress.XtraEditors.TextEdit textedit_arv_locate_memo;
        private UCAddressJiBun ucAddressJiBun;
        private UCKeyboard ucKeyboard;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btn_min;
        private DevExpress.XtraEditors.SimpleButton button_min_hold;
        private DevExpress.XtraEditors.LabelControl btn_min_count;
        private DevExpress.XtraEditors.TextEdit textedit_shop_cost_tax_amount;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.CheckEdit checkEdit_food_after;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_shop_cost_info;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit ctr_check_use_state_1;
        private DevExpress.XtraEditors.TimeEdit ctr_dte_state_1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textedit_shop_request_memo;
        private DevExpress.XtraEditors.SimpleButton button_shop_request_memo_list;
        private DevExpress.XtraEditors.ListBoxControl listbox_shop_request_memo;
        private DevExpress.XtraEditors.SimpleButton button_arv_address_switched;
        private DevExpress.XtraEditors.TextEdit textedit_arv_locate_address;
        private DevExpress.XtraEditors.TextEdit textedit_arv_locate_address_switched;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textedit_customer_taxfree_cost;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_enable_customer_taxfree_cost;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_enable_customer_taxfree_cost;
        private DevExpress.XtraEditors.SimpleButton button_keyword_search;

        public bool Is_Show { get; set; }
        private long m_order_bind_order_id { get; set; } = 0;
        /// <summary>
        /// Target of the on-screen keyboard, set by each field's Enter or MouseDown handler;
        /// recv_ucKeyboardMessage ignores input while it is null or not a TextEdit.
        /// </summary>
        private Control m_ucKeyboard_focus { get; set; } = null;

        private int m_order_count_idx { get; set; } = 1;
        private int m_order_total_count { get; set; } = 1;

        private FormPopupAddressSearch _formPopupAddressSearch;
        /// <summary>
        /// Lazily creates the address search popup on first access and reuses that same instance,
        /// wired to onSelectAddressCallBack, for every later search.
        /// </summary>
        private FormPopupAddressSearch FormPopupAddressSearch
        {
            get
            {
                if (_formPopupAddressSearch == null)
                {
                    _formPopupAddressSearch = new FormPopupAddressSearch(this, onSelectAddressCallBack);
                }
                return _formPopupAddressSearch;
            }
        }

        /// <summary>
        /// Created once at the end of the constructor, after the dialog data and map are set up,
        /// and reused for every phone search.
        /// </summary>
        private FormPopupPhoneNumSearch m_dlg_phone_num_search { get; set; } = null;

        /// <summary>
        /// Returns 0 when there is no order object; otherwise the current order's id, which is
        /// above 0 for an order that already exists (see btn_save_Click).
        /// </summary>
        public long OrderID
        {
            get
            {
                if (m_obj_order == null)
                {
                    return 0;
                }
                return m_obj_order.order_id;
            }
        }
        private DlgOrderCallbackFunc m_dlg_callback;
        /// <summary>
        /// Name of the button that last triggered a save; btn_save_Click sets it before saving a
        /// linked call and calling saveObject.
        /// </summary>
        string m_button { get; set; } = "";

        private int m_form_Height { get; set; }
        private int m_form_Width { get; set; }
        private int m_form_X { get; set; }
        private int m_form_Y { get; set; }
        private bool m_form_min_Flag { get; set; }
        private int m_form_cnt { get; set; }

        /// <summary>
        /// These values match the Win32 non-client left-button-down message and the caption
        /// hit-test code.
        /// </summary>
        readonly int WM_NLBUTTONDOWN = 0x00A1;
        readonly int HT_CAPTION = 0x0002;
        /// <summary>
        /// Win32 imports from user32.dll; the message and hit-test constants above are the values
        /// sent with SendMessage.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ReleaseCapture();
        private ControllerOrderLocateFinder m_order_locate_finder { get; set; } = new ControllerOrderLocateFinder();
        private ObjShopCall m_obj_call { get; set; } = new ObjShopCall();
        /// <summary>
        /// The order being entered or edited; btn_save_Click changes its type, state and request
        /// time in place before saveObject, and OrderID reads its id.
        /// </summary>
        private ObjOrder m_obj_order = new ObjOrder();
        private ArrayList list { get; set; } = new ArrayList();

        /// <summary>
        /// Both setting objects are taken from AppCore when the form is created and reloaded from
        /// the database for the logged-in shop in the constructor.
        /// </summary>
        private readonly ObjShopOrderSetup _shopOrderSetup = AppCore.Instance.ShopOrderSetup;
        private readonly ObjShopOrderRegistrationSetting _shopOrderRegistrationSetting = AppCore.Instance.ShopOrderRegistrationSetting;

        public FormDlgDeliveryOrderAdd(Form _parent, DlgOrderCallbackFunc _callback = null)
        {
            InitializeComponent();
            this.BringToFront();

            setBaseFormBorderNone(_parent, null, DLG_TYPE.DELIVERY_ORDER_ADD);
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            m_dlg_callback = _callback;

            // Settings are reloaded before setDialogData and the control setup run, so the dialog
            // is built from the shop's current database values.
            _shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);
            _shopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);
            setDialogData();
            initDlgControl();
            initGroupBundleControl();
            // initMap sets the map URL and browser options before loadMap runs.
            initMap();
            loadMap();

            m_dlg_phone_num_search = new FormPopupPhoneNumSearch(this, onSelectCustomerCallBack);
        }

        public void initMap()
        {
            // The shop's y coordinate is used as latitude and x as longitude; getMapUrl takes
            // longitude first.
            double dBLat = AppCore.Instance.LoginShopObj.locate_crypt_y;
            double dBLng = AppCore.Instance.LoginShopObj.locate_crypt_x;


            // Only when both shop coordinates are exactly 0.0 does the map centre on the company's
            // coordinates instead; a shop with just one zero coordinate keeps its own.
            if (dBLng == 0.0 && dBLat == 0.0)
            {
                dBLat = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
                dBLng = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
            }

            web_map.Url = new Uri(getMapUrl(dBLng, dBLat));
            // Drag-and-drop, the context menu and browser shortcuts are turned off so the map page
            // stays fixed inside the dialog.
            web_map.AllowWebBrowserDrop = false;
            web_map.IsWebBrowserContextMenuEnabled = false;
            web_map.WebBrowserShortcutsEnabled = false;
            // Exposing the form to page script is what needs the class's ComVisible attribute;
            // scripts in the map page can then call this form's public methods.
            web_map.ObjectForScripting = this;
        }

        public void initDlgControl()
        {
            // Keys "1" to "10" are the order counts, each shown with a "건" suffix; "1" is selected
            // by default.
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "1", "1건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "2", "2건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "3", "3건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "4", "4건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "5", "5건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "6", "6건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "7", "7건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "8", "8건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "9", "9건");
            KnDevexpressFunc.ComboBoxAddItem(combobox_order_count, "10", "10건");
            KnDevexpressFunc.ComboBoxSetSelectByKey(combobox_order_count, "1", true);

            // The default payment type comes from the device config with 2 as the fallback value;
            // CASH and CARD check their own box, and any other value, including an unknown one,
            // checks prepay.
            ObjOrder.CUSTOMER_PAY_TYPE _customer_pay_type = (ObjOrder.CUSTOMER_PAY_TYPE)new ModelDevice().readConfigInt("RUNNING_ENVIROMENT", "default_customer_pay_type", 2);

            switch (_customer_pay_type)
            {
                case ObjOrder.CUSTOMER_PAY_TYPE.CASH:
                    checkEdit_cash.Checked = true;
                    checkEdit_card.Checked = false;
                    checkEdit_prepay.Checked = false;
                    break;
                case ObjOrder.CUSTOMER_PAY_TYPE.CARD:
                    checkEdit_cash.Checked = false;
                    checkEdit_card.Checked = true;
                    checkEdit_prepay.Checked = false;
                    break;
                default:
                    checkEdit_cash.Checked = false;
                    checkEdit_card.Checked = false;
                    checkEdit_prepay.Checked = true;
                    break;
            }

            create_listbox_shop_request_memo();

            // All minute buttons share one handler; btn_save_Click tells them apart by the
            // sender's Name and parses the minutes from it.
            button_min_0.Click += new System.EventHandler(this.btn_save_Click);
            button_min_5.Click += new System.EventHandler(this.btn_save_Click);
            button_min_10.Click += new System.EventHandler(this.btn_save_Click);
            button_min_15.Click += new System.EventHandler(this.btn_save_Click);
            button_min_20.Click += new System.EventHandler(this.btn_save_Click);
            button_min_25.Click += new System.EventHandler(this.btn_save_Click);
            button_min_30.Click += new System.EventHandler(this.btn_save_Click);
            button_min_35.Click += new System.EventHandler(this.btn_save_Click);
            button_min_40.Click += new System.EventHandler(this.btn_save_Click);
            button_min_45.Click += new System.EventHandler(this.btn_save_Click);
            button_min_50.Click += new System.EventHandler(this.btn_save_Click);
            button_min_55.Click += new System.EventHandler(this.btn_save_Click);
            button_min_60.Click += new System.EventHandler(this.btn_save_Click);
            button_min_65.Click += new System.EventHandler(this.btn_save_Click);
            button_min_70.Click += new System.EventHandler(this.btn_save_Click);
            button_min_75.Click += new System.EventHandler(this.btn_save_Click);
            button_min_80.Click += new System.EventHandler(this.btn_save_Click);
            button_min_85.Click += new System.EventHandler(this.btn_save_Click);
            button_min_90.Click += new System.EventHandler(this.btn_save_Click);

            // The self/edit and hold buttons use the same handler, which branches on their Text
            // rather than their Name.
            button_min_order_upsert_n_self.Click += new System.EventHandler(this.btn_save_Click);
            button_min_hold.Click += new System.EventHandler(this.btn_save_Click);

            // The reservation time editor starts disabled.
            ctr_dte_state_1.Enabled = false;
        }

        public void initGroupBundleControl()
        {
            // Reloads the registration setting again so the bundle flag reflects the database at
            // this call, not only at construction.
            _shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);
            // The bundle controls are shown only when order_bind_option_flag is above 0; 0 or a
            // negative value hides them.
            bool groupBundle_Visible = (_shopOrderRegistrationSetting.order_bind_option_flag > 0);
            ctr_group_bundle_Visible(groupBundle_Visible);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog as Cancel, and returning true stops the key from reaching
            // any control.
            if (keyData == Keys.Escape)
            {
                closeDialog(DialogResult.Cancel);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        private void btn_close_Click(object sender, EventArgs e)
        {
            closeDialog(DialogResult.Cancel);
        }

        private void button_addr_search_Click(object sender, EventArgs e)
        {
            showDlgAddressNameSearch(ModelWebMapSearchAPI.SearchType.Address);
        }

        private void button_keyword_search_Click(object sender, EventArgs e)
        {
            showDlgAddressNameSearch(ModelWebMapSearchAPI.SearchType.Keyword);
        }

        private void button_phone_search_Click(object sender, EventArgs e)
        {
            searchPhone();
        }

        private void button_arv_address_switched_Click(object sender, EventArgs e)
        {
            // Toggles between the two stored addresses: if the field shows the primary address it
            // switches to the alternative; any other text, including text edited by hand, is
            // replaced with the primary address.
            string address = textedit_arv_locate_address_switched.Text == m_obj_order.arv_locate_address ? m_obj_order.arv_locate_alternative_address : m_obj_order.arv_locate_address;
            textedit_arv_locate_address_switched.Text = address;
        }

        private void ctr_btn_enable_customer_taxfree_cost_Click(object sender, EventArgs e)
        {
            // Only a Yes answer unlocks the tax-free field; any other answer leaves the button
            // visible and the field skipped by Tab.
            if (KnDevexpressFunc.showMessage("비과세 금액을 입력하시겠습니까 ?\n(비정상적인 금액 입력 시 결제가 취소될 수 있습니다.)", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }

            // Hiding the button and turning TabStop on lets the user reach the tax-free field,
            // which is focused immediately.
            ctr_btn_enable_customer_taxfree_cost.Hide();
            textedit_customer_taxfree_cost.TabStop = true;
            textedit_customer_taxfree_cost.Focus();
        }

        private void button_shop_request_memo_list_Click(object sender, EventArgs e)
        {
            listbox_shop_request_memo.Visible = !listbox_shop_request_memo.Visible;
        }

        public void btn_save_Click(object sender, EventArgs e)
        {
            bool isReserve = false;
            Control _control = (Control)sender;
            // The self/edit button is recognised by Name, and its Text then chooses between the
            // self-order branch and the edit branch.
            if (_control.Name == button_min_order_upsert_n_self.Name)
            {
                if (_control.Text == "(자체)")
                {
                    // Self order: type 1. An existing order (id > 0) in state 0 keeps that state
                    // and is saved with isReserve true; an existing order in any other state keeps
                    // its state; a new order gets state 2.
                    m_obj_order.order_type_cd = 1;
                    if (m_obj_order.order_id > 0)
                    {
                        if (m_obj_order.state_cd == 0)
                        {
                            isReserve = true;
                        }
                    }
                    else
                    {
                        m_obj_order.state_cd = 2;
                    }
                }
                else if (_control.Text == "(수정)")
                {
                    // Edit: with the reservation box checked, the time must be set and not earlier
                    // than the current minute; otherwise the save stops with a warning. Type and
                    // state are left unchanged.
                    if (ctr_check_use_state_1.Checked == true && (ctr_dte_state_1.Time == DateTime.MinValue
                        || ctr_dte_state_1.Time < KnUtil.parseDateTime(AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm"))))
                    {
                        KnDevexpressFunc.showMessage("예약 시간을 확인하세요.", MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            else if (_control.Text == "대기")
            {
                m_obj_order.order_type_cd = 0;
                m_obj_order.state_cd = 0;
            }
            else if (_control.Text == "예약")
            {
                bool isSetTime = ctr_check_use_state_1.Checked;
                // The current local time is formatted to minutes and parsed back, dropping
                // seconds, so a reservation at the current minute, e.g. 14:05 at 14:05:40, still
                // passes.
                bool isEmptyTime = ctr_dte_state_1.Time == DateTime.MinValue
                    || ctr_dte_state_1.Time < KnUtil.parseDateTime(AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm"));
                // When the reservation box is unchecked the time is not checked, and the order is
                // still saved with state 1.
                if (isSetTime && isEmptyTime)
                {
                    KnDevexpressFunc.showMessage("예약 시간을 확인하세요.", MessageBoxIcon.Warning);
                    return;
                }
                m_obj_order.order_type_cd = 0;
                m_obj_order.state_cd = 1;
            }
            else
            {
                m_obj_order.order_type_cd = 0;
                // The 11 characters "button_min_" are cut from the sender's name, e.g.
                // "button_min_45" becomes "45", stored as 45 requested minutes.
                m_obj_order.shop_request_time = Convert.ToInt32(_control.Name.Remove(0, 11));
                // An existing order still in state 0 keeps that state and is saved with isReserve
                // true; a new order, or one in any other state, gets state 2.
                if (m_obj_order.order_id > 0 && m_obj_order.state_cd == 0)
                {
                    isReserve = true;
                }
                else
                {
                    m_obj_order.state_cd = 2;
                }
            }
            m_button = _control.Name;

            // A linked call is saved only when it has an id above 0 and state flag 1; the callback
            // reports CALL_ORDER_CHANGE only when that save returns result code 1.
            if (m_obj_call != null && m_obj_call.m_call_id > 0 && m_obj_call.m_call_state_flag == 1)
            {
                ObjProcedureResult p_obj_result = m_obj_call.saveToDB();
                if (p_obj_result != null && p_obj_result.ResultCode == 1)
                {
                    if (m_dlg_callback != null)
                    {
                        m_dlg_callback(CALLBACK_TYPE.CALL_ORDER_CHANGE, m_obj_call.m_call_id);
                    }
                }
            }
            // The order is saved whether or not the linked call's save succeeded.
            saveObject(isReserve);
        }

        private void textEdit_customer_phone_Enter(object sender, EventArgs e)
        {
            // Each Enter handler shows the on-screen keyboard, makes its field the keyboard target
            // and selects the field's text.
            show_ucKeyboard(true);
            m_ucKeyboard_focus = textedit_customer_phone;
            textedit_customer_phone.SelectAll();
        }

        private void textedit_addr_Enter(object sender, EventArgs e)
        {
            show_ucKeyboard(true);
            // Entering the address field makes the locate-name field the keyboard target.
            m_ucKeyboard_focus = textedit_arv_locate_name;
            textedit_arv_locate_name.SelectAll();
        }

        private void textEdit_arv_locate_memo_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For the arrival memo the keyboard is attached on mouse click; its Enter handler is
        /// empty, so tabbing into the memo leaves the previous keyboard target in place.
        /// </summary>
        private void textEdit_arv_locate_memo_MouseDown(object sender, MouseEventArgs e)
        {
            show_ucKeyboard(true);
            m_ucKeyboard_focus = textedit_arv_locate_memo;
            textedit_arv_locate_memo.SelectAll();
        }

        private void textedit_customer_cost_Enter(object sender, EventArgs e)
        {
            show_ucKeyboard(true);
            m_ucKeyboard_focus = textedit_customer_cost;
            textedit_customer_cost.SelectAll();
        }

        private void textEdit_arv_locate_memo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            // Enter moves focus in a fixed chain: arrival memo, customer cost, tax-free cost, then
            // shop request memo.
            textedit_customer_cost.Focus();
        }

        private void textedit_customer_cost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            textedit_customer_taxfree_cost.Focus();
        }

        private void textedit_customer_cost_Leave(object sender, EventArgs e)
        {
            // On leaving, the money-formatted text is parsed to an integer and stored in the order
            // before setobject_cost(true) runs.
            m_obj_order.customer_cost = KnUtil.formatInt32FromMoneyFormat(textedit_customer_cost.EditValue.ToString());
            setobject_cost(true);
        }

        private void textedit_input_numerics_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the field; every other typed character is swallowed
            // by setting Handled.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back))
            {
                return;
            }
            e.Handled = true;
        }
        private void textedit_input_numerics_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Cancelling spin events keeps arrow keys and the mouse wheel from changing the value,
            // so numeric fields change only by typing.
            e.Handled = true;
        }

        private void textedit_customer_taxfree_cost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            textedit_shop_request_memo.Focus();
        }

        private void textedit_customer_taxfree_cost_Enter(object sender, EventArgs e)
        {
            show_ucKeyboard(true);
            m_ucKeyboard_focus = textedit_customer_taxfree_cost;
            textedit_customer_taxfree_cost.SelectAll();
        }

        private void textedit_addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Enter in the address field runs the same address search as the search button.
            showDlgAddressNameSearch(ModelWebMapSearchAPI.SearchType.Address);
        }

        private void textedit_customer_phone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Enter in the phone field runs the same search as the phone search button.
            searchPhone();
        }

        private void textedit_shop_request_memo_Enter(object sender, EventArgs e)
        {
            show_ucKeyboard(true);
            m_ucKeyboard_focus = textedit_shop_request_memo;
            textedit_shop_request_memo.SelectAll();
        }

        void show_ucKeyboard(bool _is_show)
        {
            if (_is_show)
            {
                ucKeyboard.Show();
            }
            else
            {
                ucKeyboard.Hide();
            }
        }

        void recv_ucKeyboardMessage(string message)
        {
            // Keyboard input goes to the recorded target only if it is a TextEdit; otherwise it is
            // dropped.
            DevExpress.XtraEditors.TextEdit _textbox = m_ucKeyboard_focus as DevExpress.XtraEditors.TextEdit;
            if (_textbox == null)
            {
                return;
            }
            switch (message)
            {
                // "BS" removes the last character; an empty field stays empty.
                case "BS":
                    {
                        if (_textbox.Text.Length > 0)
                        {
                            _textbox.Text = _textbox.Text.Substring(0, _textbox.Text.Length - 1);
                        }
                    }
                    return;
                case "HYPHEN":
                    {
                        // A hyphen is refused in the two cost fields, which hold numbers only;
                        // elsewhere, e.g. "010" becomes "010-".
                        if (_textbox == textedit_customer_cost || _textbox == textedit_customer_taxfree_cost)
                        {
                            return;
                        }

                        _textbox.Text += "-";
                    }
                    return;
            }
            // Any other message is appended at the end of the text, whatever the caret position or
            // selection.
            _textbox.Text += message;
        }

        private void UCKeyboard_EventHandlerValueChanged(object sender, object args)
        {
            // Events from any sender other than this keyboard control, or with null arguments, are
            // ignored.
            if (sender != ucKeyboard)
            {
                return;
            }
            if (args == null)
            {
                return;
            }
            string message = args.ToString();
            recv_ucKeyboardMessage(message);
        }


        private void ucAddressJiBun_EventHandlerValueChanged(object sender, object args)
        {
            if (sender != ucAddressJiBun)
            {
                return;
            }
            if (args == null)
            {
                return;
            }
            // The selected entry's kind, names, both address forms and x/y coordinates are passed
            // to setSelect_ucAddressJiBun, after which the on-screen keyboard is hidden.
            ObjSelectJiBun _object_selected = (ObjSelectJiBun)args;
            setSelect_ucAddressJiBun(_object_selected.gubun,
                      _object_selected.locate_name,
                      _object_selected.building_name,
                      _object_selected.address_name,
                      _object_selected.road_address_name,
                      _object_selected.x,
                      _object_selected.y
                     );
            show_ucKeyboard(false);
        }
        public void setDialogData()
        {
            // Button data is set before control data, and focus then goes to the phone field so
            // entry starts with the customer's phone number.
            setDlgButtonData();
            setDlgControlData();
            textedit_customer_phone.Focus();
        }
    }
}
