/*
 * Event handlers for a partial dialog form, plus its Dispose override. Checking or unchecking
 * ctr_check_use_state_1 enables or clears the time editor and relabels button_min_hold. When the
 * order id is 0 and the box is checked, the minute buttons and the order-count combo are locked
 * directly; in every other case setDlgButtonData sets them. The unchecked branch sets the editor's
 * time to DateTime.MinValue, and ctr_dte_state_1_CustomDisplayText shows that value as blank. The
 * memo listbox appends its selected entry to the memo text and then hides itself. The taxfree
 * checkbox saves its state to device config and decides whether
 * ctr_btn_enable_customer_taxfree_cost is visible.
 */
using DevExpress.XtraEditors;
using Lanlabex.Utility.Constants;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Microsoft.CSharp;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Policy;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Services;
using System.Device.Location;
using BelleNor.ShopUserPc.Utility;

namespace BelleNor.ShopUserPc.FormDialog
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FormDlgDeliveryOrderAdd : FormDlgBase
    {
        /// <summary>
        /// Runs whenever the checkbox's Checked value changes. Both branches set the time editor
        /// and the hold button's caption before the minute buttons are dealt with.
        /// </summary>
        private void ctr_check_use_state_1_CheckedChanged(object sender, EventArgs e)
        {
            if (ctr_check_use_state_1.Checked)
            {
                ctr_dte_state_1.Enabled = true;
                // The editor starts from AppCore's current local time, so a freshly enabled editor
                // never holds the MinValue blank marker.
                ctr_dte_state_1.Time = AppCore.Instance.LocalDateTime;

                button_min_hold.Text = "예약";

                // With order id 0, the self-upsert button and every button from button_min_0 to
                // button_min_90 are disabled here. With any other id, setDlgButtonData decides
                // their state.
                if (m_obj_order.order_id == 0)
                {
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
                    // The combo is set to the item whose key is 1 while it stays disabled, so the
                    // count cannot be changed from 1 in this state.
                    KnDevexpressFunc.ComboBoxSetSelectByKey(this.combobox_order_count, 1, true);

                    // A disabled button gets a ForeColor equal to its BackColor, so its caption
                    // blends into the background. Each minute-button check below repeats this for
                    // its own button.
                    if (!this.button_min_order_upsert_n_self.Enabled)
                        this.button_min_order_upsert_n_self.ForeColor = this.button_min_order_upsert_n_self.BackColor;
                    else
                        this.button_min_order_upsert_n_self.ForeColor = Color.Black;

                    if (!this.button_min_0.Enabled)
                        this.button_min_0.ForeColor = this.button_min_0.BackColor;

                    if (!this.button_min_5.Enabled)
                        this.button_min_5.ForeColor = this.button_min_5.BackColor;

                    if (!this.button_min_10.Enabled)
                        this.button_min_10.ForeColor = this.button_min_10.BackColor;

                    if (!this.button_min_15.Enabled)
                        this.button_min_15.ForeColor = this.button_min_15.BackColor;

                    if (!this.button_min_20.Enabled)
                        this.button_min_20.ForeColor = this.button_min_20.BackColor;

                    if (!this.button_min_25.Enabled)
                        this.button_min_25.ForeColor = this.button_min_25.BackColor;

                    if (!this.button_min_30.Enabled)
                        this.button_min_30.ForeColor = this.button_min_30.BackColor;

                    if (!this.button_min_35.Enabled)
                        this.button_min_35.ForeColor = this.button_min_35.BackColor;

                    if (!this.button_min_40.Enabled)
                        this.button_min_40.ForeColor = this.button_min_40.BackColor;

                    if (!this.button_min_45.Enabled)
                        this.button_min_45.ForeColor = this.button_min_45.BackColor;

                    if (!this.button_min_50.Enabled)
                        this.button_min_50.ForeColor = this.button_min_50.BackColor;

                    if (!this.button_min_55.Enabled)
                        this.button_min_55.ForeColor = this.button_min_55.BackColor;

                    if (!this.button_min_60.Enabled)
                        this.button_min_60.ForeColor = this.button_min_60.BackColor;

                    if (!this.button_min_65.Enabled)
                        this.button_min_65.ForeColor = this.button_min_65.BackColor;

                    if (!this.button_min_70.Enabled)
                        this.button_min_70.ForeColor = this.button_min_70.BackColor;

                    if (!this.button_min_75.Enabled)
                        this.button_min_75.ForeColor = this.button_min_75.BackColor;

                    if (!this.button_min_80.Enabled)
                        this.button_min_80.ForeColor = this.button_min_80.BackColor;

                    if (!this.button_min_85.Enabled)
                        this.button_min_85.ForeColor = this.button_min_85.BackColor;

                    if (!this.button_min_90.Enabled)
                        this.button_min_90.ForeColor = this.button_min_90.BackColor;
                }
                else
                {
                    setDlgButtonData();
                }
            }
            else
            {
                ctr_dte_state_1.Enabled = false;
                // DateTime.MinValue marks "no time set". ctr_dte_state_1_CustomDisplayText turns
                // that value into empty display text.
                ctr_dte_state_1.Time = DateTime.MinValue;

                button_min_hold.Text = "대기";

                // Unchecking always hands button state back to setDlgButtonData, whatever the
                // order id.
                setDlgButtonData();
            }
        }

        private void ctr_dte_state_1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Only the MinValue marker is blanked; any other time keeps the editor's normal
            // formatting.
            if (ctr_dte_state_1.Time == DateTime.MinValue)
                e.DisplayText = "";
        }

        private void listbox_shop_request_memo_MouseLeave(object sender, EventArgs e)
        {
            // Moving the pointer off the listbox hides it without changing the memo text.
            listbox_shop_request_memo.Visible = false;
        }

        private void listbox_shop_request_memo_Click(object sender, EventArgs e)
        {
            // An empty list returns early, so SelectedValue is never read when there is nothing to
            // pick.
            if (listbox_shop_request_memo.ItemCount <= 0)
                return;

            // A space goes in only when text already exists. For example, existing "A" plus
            // selection "B" gives "A B", while an empty memo plus "B" gives "B".
            if (textedit_shop_request_memo.Text == "")
            {
                this.textedit_shop_request_memo.Text = this.textedit_shop_request_memo.Text + listbox_shop_request_memo.SelectedValue.ToString();
            }
            else
            {
                this.textedit_shop_request_memo.Text = this.textedit_shop_request_memo.Text + " " + listbox_shop_request_memo.SelectedValue.ToString();
            }

            // The listbox is hidden after each pick, so one click adds exactly one entry.
            listbox_shop_request_memo.Visible = false;

        }

        private void ctr_chk_enable_customer_taxfree_cost_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 1 if checked and 0 if not to the "PROGRAM_SETUP" section, keyed by the
            // logged-in user's id. The write runs on every CheckedChanged, before any visibility
            // change.
            ModelDevice _model_device = new ModelDevice();
            _model_device.writeConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "always_enable_customer_taxfree_cost", this.ctr_chk_enable_customer_taxfree_cost.Checked ? 1 : 0);

            // While checked, the enable button is hidden and the cost field is not looked at.
            if (ctr_chk_enable_customer_taxfree_cost.Checked)
            {
                this.ctr_btn_enable_customer_taxfree_cost.Hide();
                return;
            }

            // String.Format renders a null EditValue as an empty string. The button shows only
            // when the text is empty or exactly "0". For example, EditValue 0 gives "0" and the
            // button is shown; 1500 gives "1500" and the button is hidden.
            string sTempValue = String.Format("{0}", this.textedit_customer_taxfree_cost.EditValue);
            if (String.IsNullOrEmpty(sTempValue) || sTempValue == "0")
            {
                this.ctr_btn_enable_customer_taxfree_cost.Show();
            }
            else
            {
                this.ctr_btn_enable_customer_taxfree_cost.Hide();
            }
        }

        /// <summary>
        /// When disposing is true, the components container is disposed if one exists, and then
        /// base.Dispose runs with the same flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
