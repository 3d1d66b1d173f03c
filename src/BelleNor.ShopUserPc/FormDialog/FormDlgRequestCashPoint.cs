/*
 * Shows a dialog in which a shop asks to withdraw its cash balance to a bank account. The
 * constructor builds the controls, then loads the account details and balance into read-only
 * boxes. The Save button stays disabled until the confirmation box is ticked. A click then checks
 * the amount and asks for confirmation. SaveData sends the request to a stored procedure and
 * closes the dialog when the result code is 1.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Lanlabex.Utility;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog {
    public class FormDlgRequestCashPoint : FormDlgBase {
        private IContainer components;
        private GroupBox ctr_gbx_vaccount_charge;
        private GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctr_label_re_pw;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_cash_withdraw_amount;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_cash_remain;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_account_owner_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_account_num;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_account_bank_name;
        private DevExpress.XtraEditors.MemoEdit ctr_tbx_cash_withdraw_memo;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_request_agreement;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_save;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_cancel;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;

        /// <summary>
        /// Filled once by LoadData and read again by SaveData, so the request sends the account
        /// values as loaded rather than anything shown on screen.
        /// </summary>
        private Object.ObjShopCashPointInfo _objShopCashPointInfo { get; set; } = new Object.ObjShopCashPointInfo();

        /// <summary>
        /// InitializeComponent must run first, because LoadData writes into the text boxes it
        /// creates.
        /// </summary>
        public FormDlgRequestCashPoint() {
            InitializeComponent();
            initDlgControl();
        }

        private void initDlgControl() {
            LoadData();
        }

        /// <summary>
        /// Any exception is passed to detectException, and the finally block puts the cursor back
        /// on every path.
        /// </summary>
        private void LoadData() {
            Cursor = Cursors.WaitCursor;
            try {

                // This runs inside the constructor, before the form is shown. Instead of closing
                // directly, it adds a Load handler, so the form closes as soon as it is first
                // displayed.
                if (_objShopCashPointInfo.loadFromDB() == false) {
                    KnDevexpressFunc.showMessage("출금 관련 정보를 불러오는데 실패했습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Load += (s, ev) => this.Close();
                    return;
                }

                ctr_tbx_account_bank_name.Text = _objShopCashPointInfo.bank_name;
                ctr_tbx_account_num.Text = _objShopCashPointInfo.account_num;
                ctr_tbx_account_owner_name.Text = _objShopCashPointInfo.account_owner;
                // The "{0}" format turns the balance into plain text for the numeric masked box.
                ctr_tbx_cash_remain.Text = string.Format("{0}", _objShopCashPointInfo.shop_money);
                return;
            } catch (Exception ex1) {
                AppMain.AppCore.detectException(ex1.Message, false, false);
                return;
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both the caller and this method parse the amount; this parse is the value actually sent.
        /// </summary>
        private void SaveData() {
            long ll_req_point_amount = KnUtil.parseInt64(string.Format("{0}", ctr_tbx_cash_withdraw_amount.EditValue));
            string ls_reg_memo = ctr_tbx_cash_withdraw_memo.Text;

            Cursor = Cursors.WaitCursor;
            try {
                Object.ObjProcedureResult objResult = new Object.ObjProcedureResult(0, 0L, "");

                using (var context = Model.ModelDBServer.getConnection()) {
                    if (context.openDB()) {
                        // The parameter names are passed as given to csp_CashPointRequest_ObjSave.
                        context.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);
                        context.addParameter("account_bank_name", this._objShopCashPointInfo.bank_name);
                        context.addParameter("account_num", this._objShopCashPointInfo.account_num);
                        context.addParameter("account_person_name", this._objShopCashPointInfo.account_owner);
                        context.addParameter("req_cash_point_amount", ll_req_point_amount);
                        context.addParameter("reg_memo", ls_reg_memo);

                        System.Data.DataTable dt = context.execDatatableProcedure("csp_CashPointRequest_ObjSave");

                        // setResult reads ResultCode and ResultMessage from the returned table.
                        objResult.setResult(dt);

                        // Only code 1 counts as success. Any other code leaves the dialog open,
                        // and a non-empty server message is added to the warning text.
                        if (objResult.ResultCode == 1) {
                            KnDevexpressFunc.showMessage("출금 요청이 정상적으로 접수되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Close();
                        } else {
                            KnDevexpressFunc.showMessage(objResult.ResultMessage.Length > 0 ? "출금 요청이 실패했습니다.\r\n" + objResult.ResultMessage : "출금 요청이 실패했습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                return;
            } catch (Exception ex1) {
                AppMain.AppCore.detectException(ex1.Message, false, false);
                return;
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The designer starts Save as disabled, so ticking this box is the only way to enable it.
        /// </summary>
        private void ctr_chk_request_agreement_CheckedChanged(object sender, EventArgs e) {
            this.ctr_btn_save.Enabled = ctr_chk_request_agreement.Checked;
        }

        /// <summary>
        /// Any new value whose text contains "-" is rejected before it is applied. For example,
        /// entering -500 gives "-500", so the old value stays.
        /// </summary>
        private void ctr_tbx_cash_withdraw_amount_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            var val = string.Format("{0}", e.NewValue);
            if (val.Contains("-")) {
                e.Cancel = true;
            }
        }

        private void ctr_btn_save_Click(object sender, EventArgs e) {

            long ll_req_cash_point = 0;

            // The amount is converted to text and must parse as a whole number. An empty value, or
            // text such as "12.5", fails here.
            if (long.TryParse(string.Format("{0}", this.ctr_tbx_cash_withdraw_amount.EditValue), out ll_req_cash_point) == false) {
                KnDevexpressFunc.showMessage("입력된 [요청 금액] 정상적이지 않습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Zero reaches this check, because the change handler only blocks a minus sign.
            if (ll_req_cash_point <= 0) {
                KnDevexpressFunc.showMessage("[요청 금액]이 0 이하일 수 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation shows the amount formatted by formatMoney. Only OK goes on to
            // SaveData.
            DialogResult dialogResult = KnDevexpressFunc.showMessage("출금요청을 진행하시겠습니까?\r\n(\\" + KnUtil.formatMoney(ll_req_cash_point) + ")",
               "알림",
               MessageBoxButtons.OKCancel,
               MessageBoxIcon.Warning);

            if (dialogResult != DialogResult.OK) {
                return;
            }

            SaveData();
        }

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel keeps all input.
        /// </summary>
        private void ctr_btn_cancel_Click(object sender, EventArgs e) {
            DialogResult dialogResult = KnDevexpressFunc.showMessage("진행 중인 내용을 취소하고 창을 종료하시겠습니까?",
               "알림",
               MessageBoxButtons.OKCancel,
               MessageBoxIcon.Information);

            if (dialogResult != DialogResult.OK) {
                return;
            }

            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout and wiring. The amount box uses a numeric currency mask and hooks
        /// EditValueChanging. The balance and account boxes are read-only. Save starts disabled and
        /// depends on the agreement box's CheckedChanged handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ctr_gbx_vaccount_charge = new System.Windows.Forms.GroupBox();
            this.ctr_tbx_cash_withdraw_memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_cash_withdraw_amount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_cash_remain = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_account_owner_name = new DevExpress.XtraEditors.TextEdit();
            this.ctr_tbx_account_num = new DevExpress.XtraEditors.TextEdit();
            this.ctr_tbx_account_bank_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_label_re_pw = new DevExpress.XtraEditors.LabelControl();
            this.ctr_chk_request_agreement = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.ctr_gbx_vaccount_charge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_withdraw_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_withdraw_amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_remain.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_owner_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_bank_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_request_agreement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctr_gbx_vaccount_charge
            // 
            this.ctr_gbx_vaccount_charge.Controls.Add(this.ctr_tbx_cash_withdraw_memo);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.labelControl5);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.ctr_tbx_cash_withdraw_amount);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.labelControl4);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.ctr_tbx_cash_remain);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.labelControl3);
            this.ctr_gbx_vaccount_charge.Location = new System.Drawing.Point(8, 135);
            this.ctr_gbx_vaccount_charge.Name = "ctr_gbx_vaccount_charge";
            this.ctr_gbx_vaccount_charge.Size = new System.Drawing.Size(409, 132);
            this.ctr_gbx_vaccount_charge.TabIndex = 7;
            this.ctr_gbx_vaccount_charge.TabStop = false;
            this.ctr_gbx_vaccount_charge.Text = "지급 요청 정보";
            // 
            // ctr_tbx_cash_withdraw_memo
            // 
            this.ctr_tbx_cash_withdraw_memo.Location = new System.Drawing.Point(112, 72);
            this.ctr_tbx_cash_withdraw_memo.Name = "ctr_tbx_cash_withdraw_memo";
            this.ctr_tbx_cash_withdraw_memo.Size = new System.Drawing.Size(291, 54);
            this.ctr_tbx_cash_withdraw_memo.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(6, 73);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(100, 53);
            this.labelControl5.TabIndex = 30;
            this.labelControl5.Text = "요청 메모";
            // 
            // ctr_tbx_cash_withdraw_amount
            // 
            this.ctr_tbx_cash_withdraw_amount.Location = new System.Drawing.Point(112, 47);
            this.ctr_tbx_cash_withdraw_amount.Name = "ctr_tbx_cash_withdraw_amount";
            this.ctr_tbx_cash_withdraw_amount.Properties.AutoHeight = false;
            this.ctr_tbx_cash_withdraw_amount.Properties.DisplayFormat.FormatString = "c0";
            this.ctr_tbx_cash_withdraw_amount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ctr_tbx_cash_withdraw_amount.Properties.EditFormat.FormatString = "c0";
            this.ctr_tbx_cash_withdraw_amount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ctr_tbx_cash_withdraw_amount.Properties.Mask.EditMask = "c";
            this.ctr_tbx_cash_withdraw_amount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ctr_tbx_cash_withdraw_amount.Size = new System.Drawing.Size(291, 20);
            this.ctr_tbx_cash_withdraw_amount.TabIndex = 0;
            this.ctr_tbx_cash_withdraw_amount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctr_tbx_cash_withdraw_amount_EditValueChanging);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(6, 47);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(100, 20);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = "요청 금액";
            // 
            // ctr_tbx_cash_remain
            // 
            this.ctr_tbx_cash_remain.Location = new System.Drawing.Point(112, 21);
            this.ctr_tbx_cash_remain.Name = "ctr_tbx_cash_remain";
            this.ctr_tbx_cash_remain.Properties.AutoHeight = false;
            this.ctr_tbx_cash_remain.Properties.Mask.EditMask = "c";
            this.ctr_tbx_cash_remain.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ctr_tbx_cash_remain.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ctr_tbx_cash_remain.Properties.ReadOnly = true;
            this.ctr_tbx_cash_remain.Size = new System.Drawing.Size(291, 20);
            this.ctr_tbx_cash_remain.TabIndex = 27;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(6, 21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 20);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "현재 잔액";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl6);
            this.groupBox1.Controls.Add(this.ctr_tbx_account_owner_name);
            this.groupBox1.Controls.Add(this.ctr_tbx_account_num);
            this.groupBox1.Controls.Add(this.ctr_tbx_account_bank_name);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.ctr_label_re_pw);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(409, 121);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "지급 계좌 정보";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 21);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(287, 13);
            this.labelControl6.TabIndex = 26;
            this.labelControl6.Text = "※ 지급 계좌 정보 수정은 대리점에 문의해주세요.";
            // 
            // ctr_tbx_account_owner_name
            // 
            this.ctr_tbx_account_owner_name.Location = new System.Drawing.Point(112, 91);
            this.ctr_tbx_account_owner_name.Name = "ctr_tbx_account_owner_name";
            this.ctr_tbx_account_owner_name.Properties.AutoHeight = false;
            this.ctr_tbx_account_owner_name.Properties.ReadOnly = true;
            this.ctr_tbx_account_owner_name.Size = new System.Drawing.Size(291, 20);
            this.ctr_tbx_account_owner_name.TabIndex = 25;
            // 
            // ctr_tbx_account_num
            // 
            this.ctr_tbx_account_num.Location = new System.Drawing.Point(112, 65);
            this.ctr_tbx_account_num.Name = "ctr_tbx_account_num";
            this.ctr_tbx_account_num.Properties.AutoHeight = false;
            this.ctr_tbx_account_num.Properties.ReadOnly = true;
            this.ctr_tbx_account_num.Size = new System.Drawing.Size(291, 20);
            this.ctr_tbx_account_num.TabIndex = 24;
            // 
            // ctr_tbx_account_bank_name
            // 
            this.ctr_tbx_account_bank_name.Location = new System.Drawing.Point(112, 39);
            this.ctr_tbx_account_bank_name.Name = "ctr_tbx_account_bank_name";
            this.ctr_tbx_account_bank_name.Properties.AutoHeight = false;
            this.ctr_tbx_account_bank_name.Properties.ReadOnly = true;
            this.ctr_tbx_account_bank_name.Size = new System.Drawing.Size(291, 20);
            this.ctr_tbx_account_bank_name.TabIndex = 23;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(6, 91);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 20);
            this.labelControl2.TabIndex = 22;
            this.labelControl2.Text = "예금주";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(6, 65);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 20);
            this.labelControl1.TabIndex = 21;
            this.labelControl1.Text = "계좌번호";
            // 
            // ctr_label_re_pw
            // 
            this.ctr_label_re_pw.Appearance.Options.UseTextOptions = true;
            this.ctr_label_re_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_re_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_label_re_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_re_pw.Location = new System.Drawing.Point(6, 39);
            this.ctr_label_re_pw.Name = "ctr_label_re_pw";
            this.ctr_label_re_pw.Size = new System.Drawing.Size(100, 20);
            this.ctr_label_re_pw.TabIndex = 20;
            this.ctr_label_re_pw.Text = "은행명";
            // 
            // ctr_chk_request_agreement
            // 
            this.ctr_chk_request_agreement.Location = new System.Drawing.Point(14, 273);
            this.ctr_chk_request_agreement.Name = "ctr_chk_request_agreement";
            this.ctr_chk_request_agreement.Properties.Caption = "※ [지급 계좌 정보] 및 [지급 요청 정보]를 확인하였습니다.";
            this.ctr_chk_request_agreement.Size = new System.Drawing.Size(403, 20);
            this.ctr_chk_request_agreement.TabIndex = 2;
            this.ctr_chk_request_agreement.CheckedChanged += new System.EventHandler(this.ctr_chk_request_agreement_CheckedChanged);
            // 
            // ctr_btn_save
            // 
            this.ctr_btn_save.Enabled = false;
            this.ctr_btn_save.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.save_32x321;
            this.ctr_btn_save.Location = new System.Drawing.Point(145, 299);
            this.ctr_btn_save.Name = "ctr_btn_save";
            this.ctr_btn_save.Size = new System.Drawing.Size(133, 41);
            this.ctr_btn_save.TabIndex = 3;
            this.ctr_btn_save.Text = "지급요청";
            this.ctr_btn_save.Click += new System.EventHandler(this.ctr_btn_save_Click);
            // 
            // ctr_btn_cancel
            // 
            this.ctr_btn_cancel.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.cancel_32x32;
            this.ctr_btn_cancel.Location = new System.Drawing.Point(284, 299);
            this.ctr_btn_cancel.Name = "ctr_btn_cancel";
            this.ctr_btn_cancel.Size = new System.Drawing.Size(133, 41);
            this.ctr_btn_cancel.TabIndex = 4;
            this.ctr_btn_cancel.Text = "취소";
            this.ctr_btn_cancel.Click += new System.EventHandler(this.ctr_btn_cancel_Click);
            // 
            // FormDlgRequestCashPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(429, 357);
            this.ControlBox = true;
            this.Controls.Add(this.ctr_btn_cancel);
            this.Controls.Add(this.ctr_btn_save);
            this.Controls.Add(this.ctr_chk_request_agreement);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ctr_gbx_vaccount_charge);
            this.Name = "FormDlgRequestCashPoint";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "적립금 지급요청";
            this.ctr_gbx_vaccount_charge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_withdraw_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_withdraw_amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cash_remain.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_owner_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_account_bank_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_request_agreement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
