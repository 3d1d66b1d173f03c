/*
 * Sets the enabled state, caption and text colour of the request-time buttons, the save button and
 * the hold button in the delivery order dialog, along with the default payment choice and the
 * tax-free cost toggle. setDlgButtonData works out each button's state from three sources: the
 * shop's order registration setting (loaded from the database), the shop order setup in
 * _shopOrderSetup, and the order type, state and id of m_obj_order. It then reads device
 * configuration to set the checkboxes. setDlgControlButtonMin instead locks every time button and
 * re-enables only the one control that m_button selects. Both methods mark a disabled button by
 * painting its text in its own BackColor, so the caption vanishes while the button stays in place.
 * Later assignments override earlier ones, so the order of steps inside setDlgButtonData decides
 * the final state.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using BelleNor.ShopUserPc.Model;
namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgDeliveryOrderAdd : FormDlgBase
    {
        /// <summary>
        /// Recomputes the button states on every call. It also writes company_id and shop_id onto
        /// m_obj_order, so m_obj_order and _shopOrderSetup must already be assigned before it runs.
        /// </summary>
        public void setDlgButtonData()
        {
            // A new settings object is loaded on each call for the logged-in user's shop, so
            // database changes made between calls are picked up.
            ObjShopOrderRegistrationSetting tempObj = new ObjShopOrderRegistrationSetting();
            tempObj.loadFromDB(AppCore.Instance.LoginUserShopID);
            // Only a value of exactly 1 lets the SELF_DELIVERY flag decide; any other value turns
            // the save button off. Two later steps can still override this result: order type 1
            // and a positive order_id.
            if (1 == tempObj.order_registration_use)
            {
                this.button_min_order_upsert_n_self.Enabled = tempObj.getOrderRegistrationFlag(ObjShopOrderRegistrationSetting.ORDER_REGISTRATION_FLAG.SELF_DELIVERY);
            }
            else
            {
                this.button_min_order_upsert_n_self.Enabled = false;
            }

            // For order type 1, the save button is forced on regardless of the registration
            // setting. All nineteen time buttons and the order count combo are locked.
            if (1 == m_obj_order.order_type_cd)
            {
                this.button_min_order_upsert_n_self.Enabled = true;
                this.button_min_0.Enabled = false;
                this.button_min_5.Enabled = false;
                this.button_min_10.Enabled = false;
                this.button_min_15.Enabled = false;
                this.button_min_20.Enabled = false;
                this.button_min_25.Enabled = false;
                this.button_min_30.Enabled = false;
                this.button_min_35.Enabled = false;
                this.button_min_40.Enabled = false;
                this.button_min_45.Enabled = false;
                this.button_min_50.Enabled = false;
                this.button_min_55.Enabled = false;
                this.button_min_60.Enabled = false;
                this.button_min_65.Enabled = false;
                this.button_min_70.Enabled = false;
                this.button_min_75.Enabled = false;
                this.button_min_80.Enabled = false;
                this.button_min_85.Enabled = false;
                this.button_min_90.Enabled = false;
                this.combobox_order_count.Enabled = false;

                // Enabled buttons get black text, and disabled ones get text equal to their
                // background, which hides the caption. In this branch every time button was just
                // disabled, so all nineteen end up blank.
                this.button_min_order_upsert_n_self.ForeColor = (true == this.button_min_order_upsert_n_self.Enabled) ? Color.Black : this.button_min_order_upsert_n_self.BackColor;

                this.button_min_0.ForeColor = (true == this.button_min_0.Enabled) ? Color.Black : this.button_min_0.BackColor;
                this.button_min_5.ForeColor = (true == this.button_min_5.Enabled) ? Color.Black : this.button_min_5.BackColor;
                this.button_min_10.ForeColor = (true == this.button_min_10.Enabled) ? Color.Black : this.button_min_10.BackColor;
                this.button_min_15.ForeColor = (true == this.button_min_15.Enabled) ? Color.Black : this.button_min_15.BackColor;
                this.button_min_20.ForeColor = (true == this.button_min_20.Enabled) ? Color.Black : this.button_min_20.BackColor;
                this.button_min_25.ForeColor = (true == this.button_min_25.Enabled) ? Color.Black : this.button_min_25.BackColor;
                this.button_min_30.ForeColor = (true == this.button_min_30.Enabled) ? Color.Black : this.button_min_30.BackColor;
                this.button_min_35.ForeColor = (true == this.button_min_35.Enabled) ? Color.Black : this.button_min_35.BackColor;
                this.button_min_40.ForeColor = (true == this.button_min_40.Enabled) ? Color.Black : this.button_min_40.BackColor;
                this.button_min_45.ForeColor = (true == this.button_min_45.Enabled) ? Color.Black : this.button_min_45.BackColor;
                this.button_min_50.ForeColor = (true == this.button_min_50.Enabled) ? Color.Black : this.button_min_50.BackColor;
                this.button_min_55.ForeColor = (true == this.button_min_55.Enabled) ? Color.Black : this.button_min_55.BackColor;
                this.button_min_60.ForeColor = (true == this.button_min_60.Enabled) ? Color.Black : this.button_min_60.BackColor;
                this.button_min_65.ForeColor = (true == this.button_min_65.Enabled) ? Color.Black : this.button_min_65.BackColor;
                this.button_min_70.ForeColor = (true == this.button_min_70.Enabled) ? Color.Black : this.button_min_70.BackColor;
                this.button_min_75.ForeColor = (true == this.button_min_75.Enabled) ? Color.Black : this.button_min_75.BackColor;
                this.button_min_80.ForeColor = (true == this.button_min_80.Enabled) ? Color.Black : this.button_min_80.BackColor;
                this.button_min_85.ForeColor = (true == this.button_min_85.Enabled) ? Color.Black : this.button_min_85.BackColor;
                this.button_min_90.ForeColor = (true == this.button_min_90.Enabled) ? Color.Black : this.button_min_90.BackColor;
            }
            else
            {
                // For other order types, each button follows its own flag in the shop order setup.
                // For example, button_min_15 is enabled only when the MIN_15 flag is set; a button
                // whose flag is off stays visible but cannot be clicked.
                this.button_min_0.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW);
                this.button_min_5.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_5);
                this.button_min_10.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_10);
                this.button_min_15.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_15);
                this.button_min_20.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_20);
                this.button_min_25.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_25);
                this.button_min_30.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30);
                this.button_min_35.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_35);
                this.button_min_40.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_40);
                this.button_min_45.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_45);
                this.button_min_50.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_50);
                this.button_min_55.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_55);
                this.button_min_60.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_60);
                this.button_min_65.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_65);
                this.button_min_70.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_70);
                this.button_min_75.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_75);
                this.button_min_80.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_80);
                this.button_min_85.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_85);
                this.button_min_90.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_90);
                // The order count combo is enabled here and the state check below does not touch
                // it, so it stays usable even when the time buttons are locked.
                this.combobox_order_count.Enabled = true;

                // 주문종료 상태 이후로 접수시간 변경하지 못하게
                if (4 < m_obj_order.state_cd)
                {
                    // A state code greater than 4, for example 5, lands here and clears every
                    // flag-based result above, so setup flags cannot re-enable a time button for
                    // such an order.
                    this.button_min_0.Enabled = false;
                    this.button_min_5.Enabled = false;
                    this.button_min_10.Enabled = false;
                    this.button_min_15.Enabled = false;
                    this.button_min_20.Enabled = false;
                    this.button_min_25.Enabled = false;
                    this.button_min_30.Enabled = false;
                    this.button_min_35.Enabled = false;
                    this.button_min_40.Enabled = false;
                    this.button_min_45.Enabled = false;
                    this.button_min_50.Enabled = false;
                    this.button_min_55.Enabled = false;
                    this.button_min_60.Enabled = false;
                    this.button_min_65.Enabled = false;
                    this.button_min_70.Enabled = false;
                    this.button_min_75.Enabled = false;
                    this.button_min_80.Enabled = false;
                    this.button_min_85.Enabled = false;
                    this.button_min_90.Enabled = false;
                }

                // In this branch the save button's Enabled value still comes only from the
                // registration setting, so its colour reflects that result until the order_id
                // check below.
                this.button_min_order_upsert_n_self.ForeColor = (true == this.button_min_order_upsert_n_self.Enabled) ? Color.Black : this.button_min_order_upsert_n_self.BackColor;

                // The colour pass runs after the state check, so buttons locked by that check are
                // blanked too instead of keeping black text from their flag.
                this.button_min_0.ForeColor = (true == this.button_min_0.Enabled) ? Color.Black : this.button_min_0.BackColor;
                this.button_min_5.ForeColor = (true == this.button_min_5.Enabled) ? Color.Black : this.button_min_5.BackColor;
                this.button_min_10.ForeColor = (true == this.button_min_10.Enabled) ? Color.Black : this.button_min_10.BackColor;
                this.button_min_15.ForeColor = (true == this.button_min_15.Enabled) ? Color.Black : this.button_min_15.BackColor;
                this.button_min_20.ForeColor = (true == this.button_min_20.Enabled) ? Color.Black : this.button_min_20.BackColor;
                this.button_min_25.ForeColor = (true == this.button_min_25.Enabled) ? Color.Black : this.button_min_25.BackColor;
                this.button_min_30.ForeColor = (true == this.button_min_30.Enabled) ? Color.Black : this.button_min_30.BackColor;
                this.button_min_35.ForeColor = (true == this.button_min_35.Enabled) ? Color.Black : this.button_min_35.BackColor;
                this.button_min_40.ForeColor = (true == this.button_min_40.Enabled) ? Color.Black : this.button_min_40.BackColor;
                this.button_min_45.ForeColor = (true == this.button_min_45.Enabled) ? Color.Black : this.button_min_45.BackColor;
                this.button_min_50.ForeColor = (true == this.button_min_50.Enabled) ? Color.Black : this.button_min_50.BackColor;
                this.button_min_55.ForeColor = (true == this.button_min_55.Enabled) ? Color.Black : this.button_min_55.BackColor;
                this.button_min_60.ForeColor = (true == this.button_min_60.Enabled) ? Color.Black : this.button_min_60.BackColor;
                this.button_min_65.ForeColor = (true == this.button_min_65.Enabled) ? Color.Black : this.button_min_65.BackColor;
                this.button_min_70.ForeColor = (true == this.button_min_70.Enabled) ? Color.Black : this.button_min_70.BackColor;
                this.button_min_75.ForeColor = (true == this.button_min_75.Enabled) ? Color.Black : this.button_min_75.BackColor;
                this.button_min_80.ForeColor = (true == this.button_min_80.Enabled) ? Color.Black : this.button_min_80.BackColor;
                this.button_min_85.ForeColor = (true == this.button_min_85.Enabled) ? Color.Black : this.button_min_85.BackColor;
                this.button_min_90.ForeColor = (true == this.button_min_90.Enabled) ? Color.Black : this.button_min_90.BackColor;
            }

            // -- 자체저장 -- or -- 수정 --
            if (0 < m_obj_order.order_id)
            {
                // An order with a positive order_id always gets an enabled save button with black
                // text. This overrides both the registration setting and the colour set in either
                // branch above.
                this.button_min_order_upsert_n_self.Enabled = true;// 주문등록한 경우 보이도록 수정
                // The caption switches to the edit label for saved orders and to the self label
                // otherwise.
                this.button_min_order_upsert_n_self.Text = "(수정)";
                this.button_min_order_upsert_n_self.ForeColor = Color.Black;
                // Hold is offered only for orders without a positive order_id; a saved order has
                // its hold button locked and its text blanked.
                this.button_min_hold.Enabled = false;
                this.button_min_hold.ForeColor = this.button_min_hold.BackColor; // 투명도 UP                
            }
            else
            {
                // This branch leaves the save button's Enabled and ForeColor as computed above. So
                // when order_id is 0 or below and registration is not in use, the self button can
                // stay disabled and blank.
                this.button_min_order_upsert_n_self.Text = "(자체)";

                this.button_min_hold.Enabled = true;
                this.button_min_hold.ForeColor = Color.Black;
            }

            // Device configuration supplies two per-login or per-machine defaults: whether the
            // tax-free cost checkbox starts checked, and which payment type is preselected.
            var config = new ModelDevice();
            if (config != null)
            {
                // The setting is read under the login id of the current user. Any nonzero value
                // checks the box, and 0 is passed as the default argument.
                ctr_chk_enable_customer_taxfree_cost.Checked = (config.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "always_enable_customer_taxfree_cost", 0) != 0);

                // The integer is cast directly to CUSTOMER_PAY_TYPE, and 2 is passed as the
                // default argument. Only CASH and CARD are matched; every other value, including
                // one outside the enum, selects prepay. In every case exactly one of the three
                // checkboxes ends up checked.
                switch ((ObjOrder.CUSTOMER_PAY_TYPE)config.readConfigInt("RUNNING_ENVIROMENT", "default_customer_pay_type", 2))
                {
                    case ObjOrder.CUSTOMER_PAY_TYPE.CASH:
                        this.checkEdit_cash.Checked = true;
                        this.checkEdit_card.Checked = false;
                        this.checkEdit_prepay.Checked = false;
                        break;
                    case ObjOrder.CUSTOMER_PAY_TYPE.CARD:
                        this.checkEdit_cash.Checked = false;
                        this.checkEdit_card.Checked = true;
                        this.checkEdit_prepay.Checked = false;
                        break;
                    default:
                        this.checkEdit_cash.Checked = false;
                        this.checkEdit_card.Checked = false;
                        this.checkEdit_prepay.Checked = true;
                        break;
                }
            }

            // When the checkbox is off, the enable button is offered only while no tax-free amount
            // has been entered.
            if (ctr_chk_enable_customer_taxfree_cost.Checked == false)
            {
                // string.Format turns a null EditValue into an empty string, so both null and a
                // plain "0" show the button. A value such as 1500 or 0.5 hides it, and so does a
                // zero formatted as "0.00", because the comparison is on text.
                string tempCash = string.Format("{0}", textedit_customer_taxfree_cost.EditValue);
                if (string.IsNullOrEmpty(tempCash) || tempCash == "0")
                    ctr_btn_enable_customer_taxfree_cost.Show();
                else
                    ctr_btn_enable_customer_taxfree_cost.Hide();
            }
            else
            {
                // When the checkbox is already on, the enable button is hidden whatever the
                // amount.
                ctr_btn_enable_customer_taxfree_cost.Hide();
            }

            // The logged-in user's company and shop are written onto the order on every call,
            // replacing whatever m_obj_order held before.
            m_obj_order.company_id = AppCore.Instance.LoginUserCompanyID;
            m_obj_order.shop_id = AppCore.Instance.LoginUserShopID;
        }

        /// <summary>
        /// Locks every request-time button, the save button and the order count combo, then
        /// re-enables the one control inside panel_body that m_button selects. Only the current
        /// selection remains usable.
        /// </summary>
        public void setDlgControlButtonMin()
        {
            // 초기화 시 모든 버튼 막기
            this.button_min_order_upsert_n_self.Enabled = false;
            this.button_min_0.Enabled = false;
            this.button_min_5.Enabled = false;
            this.button_min_10.Enabled = false;
            this.button_min_15.Enabled = false;
            this.button_min_20.Enabled = false;
            this.button_min_25.Enabled = false;
            this.button_min_30.Enabled = false;
            this.button_min_35.Enabled = false;
            this.button_min_40.Enabled = false;
            this.button_min_45.Enabled = false;
            this.button_min_50.Enabled = false;
            this.button_min_55.Enabled = false;
            this.button_min_60.Enabled = false;
            this.button_min_65.Enabled = false;
            this.button_min_70.Enabled = false;
            this.button_min_75.Enabled = false;
            this.button_min_80.Enabled = false;
            this.button_min_85.Enabled = false;
            this.button_min_90.Enabled = false;
            this.combobox_order_count.Enabled = false;

            // The lookup goes through panel_body, so m_button must select a direct child of that
            // panel. When the result is null, all the controls stay disabled.
            Control control = base.Controls["panel_body"].Controls[m_button];
            if (null != control)
            {
                control.Enabled = true;
            }


            // Only disabled controls are repainted. The control re-enabled above keeps whatever
            // ForeColor it already had; this method does not reset it to black.
            if (false == this.button_min_order_upsert_n_self.Enabled)
            {
                this.button_min_order_upsert_n_self.ForeColor = this.button_min_order_upsert_n_self.BackColor;
            }

            // Each time button gets the same check. For example, with m_button selecting
            // button_min_30, eighteen time buttons are blanked and button_min_30 keeps its current
            // colour.
            if (false == this.button_min_0.Enabled)
            {
                this.button_min_0.ForeColor = this.button_min_0.BackColor;
            }
            if (false == this.button_min_5.Enabled)
            {
                this.button_min_5.ForeColor = this.button_min_5.BackColor;
            }
            if (false == this.button_min_10.Enabled)
            {
                this.button_min_10.ForeColor = this.button_min_10.BackColor;
            }
            if (false == this.button_min_15.Enabled)
            {
                this.button_min_15.ForeColor = this.button_min_15.BackColor;
            }
            if (false == this.button_min_20.Enabled)
            {
                this.button_min_20.ForeColor = this.button_min_20.BackColor;
            }
            if (false == this.button_min_25.Enabled)
            {
                this.button_min_25.ForeColor = this.button_min_25.BackColor;
            }
            if (false == this.button_min_30.Enabled)
            {
                this.button_min_30.ForeColor = this.button_min_30.BackColor;
            }
            if (false == this.button_min_35.Enabled)
            {
                this.button_min_35.ForeColor = this.button_min_35.BackColor;
            }
            if (false == this.button_min_40.Enabled)
            {
                this.button_min_40.ForeColor = this.button_min_40.BackColor;
            }
            if (false == this.button_min_45.Enabled)
            {
                this.button_min_45.ForeColor = this.button_min_45.BackColor;
            }
            if (false == this.button_min_50.Enabled)
            {
                this.button_min_50.ForeColor = this.button_min_50.BackColor;
            }
            if (false == this.button_min_55.Enabled)
            {
                this.button_min_55.ForeColor = this.button_min_55.BackColor;
            }
            if (false == this.button_min_60.Enabled)
            {
                this.button_min_60.ForeColor = this.button_min_60.BackColor;
            }
            if (false == this.button_min_65.Enabled)
            {
                this.button_min_65.ForeColor = this.button_min_65.BackColor;
            }
            if (false == this.button_min_70.Enabled)
            {
                this.button_min_70.ForeColor = this.button_min_70.BackColor;
            }
            if (false == this.button_min_75.Enabled)
            {
                this.button_min_75.ForeColor = this.button_min_75.BackColor;
            }
            if (false == this.button_min_80.Enabled)
            {
                this.button_min_80.ForeColor = this.button_min_80.BackColor;
            }
            if (false == this.button_min_85.Enabled)
            {
                this.button_min_85.ForeColor = this.button_min_85.BackColor;
            }
            // The hold button, the payment checkboxes and the tax-free controls are not touched by
            // this method, so they keep the state that setDlgButtonData last gave them.
            if (false == this.button_min_90.Enabled)
            {
                this.button_min_90.ForeColor = this.button_min_90.BackColor;
            }
        }
    }
}
