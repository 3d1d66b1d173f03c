/*
 * Builds and saves a delivery order for a destination the caller has already chosen. The
 * constructor lays out the controls, then initcontrol wires every time button to btn_save_Click
 * and enables the timed ones from the shop's order setup. Then setDialogData loads the delivery
 * cost for that destination and clears the input fields. A button press picks the order type,
 * state and request time, and saveObject calls setDlgObjectData to copy the fields into the shared
 * m_obj_order before saveToDB. A positive result is stored in m_saved_new_order_id and closes the
 * dialog with OK; a failure leaves it open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgDeliveryOneclickOrderSetting : FormDlgBase
    {
        /// <summary>
        /// SendMessage and ReleaseCapture are used only by panel_caption_MouseDown, so the
        /// borderless form can be dragged by its caption panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// 0xA1 is the Windows non-client left-button-down message, and HT_CAPTION (2) is the
        /// hit-test code for a title bar; together they make Windows treat the click as a title-bar
        /// drag.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0XA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Destination passed in by the caller; its m_locate_name is the key for loading the
        /// delivery cost and is copied into both the arrival name and address, and its m_memo fills
        /// the detail memo.
        /// </summary>
        ObjOneclickDeliveryLocate m_sel_oneclick_locate;
        /// <summary>
        /// One order object serves the dialog's whole life: initcontrol resets it once, and each
        /// button press overwrites its fields, so a failed save followed by another press reuses
        /// the same object.
        /// </summary>
        ObjOrder m_obj_order = new ObjOrder();

        //배달요청할 매장 설정
        ObjShop m_obj_shop = AppCore.Instance.LoginShopObj;
        /// <summary>
        /// Read only in initcontrol, to decide which timed buttons are enabled.
        /// </summary>
        readonly ObjShopOrderSetup _shopOrderSetup = AppCore.Instance.ShopOrderSetup;

        /// <summary>
        /// Reset and then loaded in setDialogData; its delivery_cost later becomes the order's
        /// shop_cost, and its tax amount and message are only displayed.
        /// </summary>
        readonly ObjShopOrderDeliveryCost _shopOrderRegistrationSetting = new ObjShopOrderDeliveryCost();


        /// <summary>
        /// Stays 0 until saveToDB returns a positive id; the caller should read it only after
        /// DialogResult.OK.
        /// </summary>
        public long m_saved_new_order_id=0;


        /// <summary>
        /// InitializeComponent must run first, because initcontrol and setDialogData both use the
        /// designer controls, and the locate must be stored before setDialogData reads it.
        /// </summary>
        public FormDlgDeliveryOneclickOrderSetting(Form _parent, ObjOneclickDeliveryLocate _sel_oneclick_locate)
        {
            InitializeComponent();

            KnUtil.setDlgLocationParentCenter(_parent, this);

            m_sel_oneclick_locate = _sel_oneclick_locate;
            initcontrol();
            setDialogData();
        }

        private void setDialogData()
        {
            // Resetting before the load keeps cost values from any earlier use of this object from
            // showing through.
            _shopOrderRegistrationSetting.initObj();
            if (m_sel_oneclick_locate != null)
            {
                var _shop_id = AppCore.Instance.LoginUserShopID;

                _shopOrderRegistrationSetting.loadOneclickLocateOrderDeliveryCostFromDB(_shop_id, m_sel_oneclick_locate.m_locate_name);
            }

            ctr_lbl_onclick_locate_name.Text = m_sel_oneclick_locate.m_locate_name;
            ctr_lbl_shop_cost.Text = string.Format("배달료: {0}", KnUtil.formatMoney(_shopOrderRegistrationSetting.delivery_cost));
            ctr_lbl_shop_cost_tax_amount.Text = string.Format("부가세: {0}", KnUtil.formatMoney(_shopOrderRegistrationSetting.delivery_cost_tax_amount));
            ctr_lbl_shop_cost_memo.Text = _shopOrderRegistrationSetting.cost_info_message;

            textedit_arv_locate_memo.EditValue = m_sel_oneclick_locate.m_memo;
            textedit_arv_locate_memo_2.EditValue= "";
            textedit_customer_phone.EditValue = "";
            textedit_delivery_memo.EditValue = "";
            textedit_customer_cost.EditValue = "";
            checkEdit_food_after.Checked = false;

            // Typing starts in the additional-detail box, which is where the Enter-key focus chain
            // begins from the detail memo onwards.
            this.ActiveControl = textedit_arv_locate_memo_2;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closing through this button never saves, and m_saved_new_order_id stays 0.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }


        #region <<-- Initialize Controls -->>
        /// <summary>
        /// Only the 19 timed buttons are gated by the shop setup; button_min_self and
        /// button_min_hold keep the Enabled state the designer gave them. All 21 buttons share one
        /// Click handler, which tells them apart by Name.
        /// </summary>
        public void initcontrol()
        {
            // The order must be reset here, before any button can reach btn_save_Click.
            m_obj_order.initObj();

            //Observer Pattern
            button_min_0.Click += new EventHandler(btn_save_Click);
            button_min_5.Click += new EventHandler(btn_save_Click);
            button_min_10.Click += new EventHandler(btn_save_Click);
            button_min_15.Click += new EventHandler(btn_save_Click);
            button_min_20.Click += new EventHandler(btn_save_Click);
            button_min_25.Click += new EventHandler(btn_save_Click);
            button_min_30.Click += new EventHandler(btn_save_Click);
            button_min_35.Click += new EventHandler(btn_save_Click);
            button_min_40.Click += new EventHandler(btn_save_Click);
            button_min_45.Click += new EventHandler(btn_save_Click);
            button_min_50.Click += new EventHandler(btn_save_Click);
            button_min_55.Click += new EventHandler(btn_save_Click);
            button_min_60.Click += new EventHandler(btn_save_Click);
            button_min_65.Click += new EventHandler(btn_save_Click);
            button_min_70.Click += new EventHandler(btn_save_Click);
            button_min_75.Click += new EventHandler(btn_save_Click);
            button_min_80.Click += new EventHandler(btn_save_Click);
            button_min_85.Click += new EventHandler(btn_save_Click);
            button_min_90.Click += new EventHandler(btn_save_Click);
            button_min_self.Click += new EventHandler(btn_save_Click);
            button_min_hold.Click += new EventHandler(btn_save_Click);

            //주문요청시간 설정에 따라 주문요청 버튼 활성/비활성 설정.
            button_min_0.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW);
            button_min_5.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_5);
            button_min_10.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_10);
            button_min_15.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_15);
            button_min_20.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_20);
            button_min_25.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_25);
            button_min_30.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30);
            button_min_35.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_35);
            button_min_40.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_40);
            button_min_45.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_45);
            button_min_50.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_50);
            button_min_55.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_55);
            button_min_60.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_60);
            button_min_65.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_65);
            button_min_70.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_70);
            button_min_75.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_75);
            button_min_80.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_80);
            button_min_85.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_85);
            button_min_90.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_90);
        }

        #endregion

        #region <<-- Save Method -->>
        /// <summary>
        /// The default state 2 covers the timed buttons and self-delivery; only the hold button
        /// sends state 0. Self-delivery sets order_type_cd 1, and every other button sets 0.
        /// </summary>
        public void btn_save_Click(object sender, EventArgs e)
        {
            //즉시 ,5분, 10분, ... , 90분, 
            int _new_state_cd = 2;
            // The checks compare designer Names, so renaming a button in the designer silently
            // changes which branch it takes.
            if (((Control)sender).Name == "button_min_self")
            {
                //자체 배달
                m_obj_order.order_type_cd = 1;
            }
            else if (((Control)sender).Name == "button_min_hold")
            {
                //대기
                m_obj_order.order_type_cd = 0;
                _new_state_cd = 0;
            }
            else
            {
                //즉시,5분,10분,... 90분
                m_obj_order.order_type_cd = 0;
                // Dropping the first 11 characters ("button_min_") leaves the minutes. For
                // example, "button_min_45" becomes "45", which parses to 45, and "button_min_0"
                // gives 0 for the immediate button.
                m_obj_order.shop_request_time = Convert.ToInt32(((Control)sender).Name.Remove(0, 11));
            }

            saveObject(_new_state_cd);
        }


        /// <summary>
        /// The form data is copied in first, so the coordinate and cost checks see the current
        /// values.
        /// </summary>
        private void saveObject(int _new_state_cd)
        {
            setDlgObjectData(_new_state_cd);

            // The confirmation appears only when an arrival coordinate is 0 and shop_cost is also
            // 0; with a nonzero delivery cost the save goes ahead without asking.
            if (m_obj_order.arv_locate_crypt_x == 0 || m_obj_order.arv_locate_crypt_y == 0)
            {
                if (m_obj_order.shop_cost == 0)
                {
                    if (System.Windows.Forms.DialogResult.No == KnDevexpressFunc.showMessage("도착지 좌표가 없습니다.\n그래도 진행 하시겠습니까?", "도착지 좌표 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }
                }
            }


            ObjProcedureResult th_ret = m_obj_order.saveToDB(1, 1);
            // A positive ResultValue is taken as the new order id; zero or less counts as failure.
            if (0 < th_ret.ResultValue)
            {
                m_saved_new_order_id = th_ret.ResultValue;
            }
            else
            {
                // An empty failure message shows nothing, but the dialog still stays open.
                if (0 < th_ret.ResultMessage.Length)
                {
                    KnDevexpressFunc.showMessage(th_ret.ResultMessage, MessageBoxIcon.Warning);
                }
                return;
            }


            // OK is set only after a successful save, so the caller can rely on
            // m_saved_new_order_id being positive.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        private void setDlgObjectData(int _new_state_cd)
        {
            m_obj_order.arv_person_tel_num = textedit_customer_phone.EditValue.ToString();

            //도착 상세
            m_obj_order.arv_locate_name = m_sel_oneclick_locate.m_locate_name;
            // The destination has only a name here, so it fills the address as well.
            m_obj_order.arv_locate_address = m_sel_oneclick_locate.m_locate_name;
            m_obj_order.arv_locate_memo = textedit_arv_locate_memo.EditValue.ToString().Trim();
            string _arv_locate_memo_additional = textedit_arv_locate_memo_2.EditValue.ToString().Trim();
            if(0<_arv_locate_memo_additional.Length)
            {
                // The extra detail is appended after a space, so "Gate B" plus "3rd floor" becomes
                // "Gate B 3rd floor"; an empty extra after trimming leaves the memo as it was.
                m_obj_order.arv_locate_memo = string.Format("{0} {1}", m_obj_order.arv_locate_memo, _arv_locate_memo_additional);
            }   //도착 상세

            //배달 비용
            m_obj_order.shop_cost_memo = ctr_lbl_shop_cost_memo.Text.Trim();
            // The cost comes from the loaded setting, not from the label text, which carries a
            // "배달료:" prefix.
            m_obj_order.shop_cost = _shopOrderRegistrationSetting.delivery_cost;
            
            m_obj_order.customer_cost = KnUtil.formatInt32FromMoneyFormat(textedit_customer_cost.EditValue.ToString());  // 고객 상품금액

            m_obj_order.company_id = AppCore.Instance.LoginUserCompanyID;
            m_obj_order.shop_id = AppCore.Instance.LoginUserShopID;

            //주문 상태
            m_obj_order.state_cd = _new_state_cd;

            //결제수단            
            if (true == checkEdit_cash.Checked)
            {
                // Cash maps to 0, card to 1, and anything else, meaning advance payment, to 2. The
                // three check edits share RadioGroupIndex 0, so only one can be checked, and card
                // starts checked.
                m_obj_order.customer_pay_type_cd = 0;
            }
            else if (true == checkEdit_card.Checked)
            {
                m_obj_order.customer_pay_type_cd = 1;
            }
            else
            {
                m_obj_order.customer_pay_type_cd = 2;
            }

            //기타요청사항 배달요청 메세지
            m_obj_order.shop_request_memo = textedit_delivery_memo.EditValue.ToString();

            //USER PC 접속 매장정보
            m_obj_order.shop_name = m_obj_shop.shop_name;
            // The departure fields all come from the logged-in shop, and the shop's phone number
            // doubles as the caller id.
            m_obj_order.caller_id = m_obj_shop.tel_num;
            m_obj_order.dpt_locate_crypt_x = m_obj_shop.locate_crypt_x;
            m_obj_order.dpt_locate_crypt_y = m_obj_shop.locate_crypt_y;
            m_obj_order.dpt_locate_name = m_obj_shop.locate_name;
            m_obj_order.dpt_locate_address = m_obj_shop.locate_address;
            m_obj_order.dpt_locate_alternative_address = m_obj_shop.locate_alternative_address;
            m_obj_order.dpt_locate_memo = m_obj_shop.locate_memo;

            //조리(픽업)완료 후 라이더 배차요청 [나중에 조리]옵션
            m_obj_order.setExtraFlagImage(2, checkEdit_food_after.Checked);
        }
        #endregion

        #region <<-- 이벤트 처리 -->>
        private void textedit_customer_cost_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pressing Enter moves focus from the detail memo to the cost, then to the phone, then to
        /// the delivery memo.
        /// </summary>
        private void textedit_arv_locate_memo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textedit_customer_cost.Focus();
            }            
        }

        private void textedit_customer_cost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textedit_customer_phone.Focus();
            }
        }

        private void textedit_customer_phone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textedit_delivery_memo.Focus();
            }
        }


        // 다이얼로그 이동
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The mouse capture is released first so the
            // posted message can start the native window move.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }


        //상품금액
        private void textedit_customer_cost_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through, which keeps the numeric money mask from
            // receiving other characters.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back))
            {
                //use e.Handled = true for not allow
                e.Handled = false;
            }
            else
            {
                //숫자만
                e.Handled = true;
            }
        }

        private void textedit_customer_cost_Spin(object sender, SpinEventArgs e)
        {
            //위, 아래 화살표 키 한번 누르면 1,000에 +1 or -1 이 되는 행위를 막는다.
            e.Handled = true;
        }
        #endregion
    }

}
