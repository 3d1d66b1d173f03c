namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormPopupCalculationAmount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textedit_expression = new DevExpress.XtraEditors.TextEdit();
            this.textedit_amount = new DevExpress.XtraEditors.TextEdit();
            this.panel_keypad = new DevExpress.XtraEditors.PanelControl();
            this.button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.button_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_expression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_keypad)).BeginInit();
            this.SuspendLayout();
            // 
            // textedit_expression
            // 
            this.textedit_expression.Location = new System.Drawing.Point(6, 6);
            this.textedit_expression.Name = "textedit_expression";
            this.textedit_expression.Properties.Appearance.Font = new System.Drawing.Font("GulimChe", 9F);
            this.textedit_expression.Properties.Appearance.Options.UseFont = true;
            this.textedit_expression.Properties.Appearance.Options.UseTextOptions = true;
            this.textedit_expression.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textedit_expression.Properties.ReadOnly = true;
            this.textedit_expression.Size = new System.Drawing.Size(262, 20);
            this.textedit_expression.TabIndex = 0;
            this.textedit_expression.TabStop = false;
            // 
            // textedit_amount
            // 
            this.textedit_amount.Location = new System.Drawing.Point(6, 30);
            this.textedit_amount.Name = "textedit_amount";
            this.textedit_amount.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.textedit_amount.Properties.Appearance.Options.UseFont = true;
            this.textedit_amount.Properties.Appearance.Options.UseTextOptions = true;
            this.textedit_amount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textedit_amount.Properties.ReadOnly = true;
            this.textedit_amount.Size = new System.Drawing.Size(262, 34);
            this.textedit_amount.TabIndex = 1;
            this.textedit_amount.TabStop = false;
            // 
            // panel_keypad
            // 
            this.panel_keypad.Location = new System.Drawing.Point(6, 70);
            this.panel_keypad.Name = "panel_keypad";
            this.panel_keypad.Size = new System.Drawing.Size(262, 204);
            this.panel_keypad.TabIndex = 2;
            // 
            // button_ok
            // 
            this.button_ok.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.button_ok.Appearance.Options.UseFont = true;
            this.button_ok.Location = new System.Drawing.Point(6, 280);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(160, 42);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "입력";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.button_cancel.Appearance.Options.UseFont = true;
            this.button_cancel.Location = new System.Drawing.Point(172, 280);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(96, 42);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "닫기";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FormPopupCalculationAmount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(274, 328);
            this.Controls.Add(this.textedit_expression);
            this.Controls.Add(this.textedit_amount);
            this.Controls.Add(this.panel_keypad);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupCalculationAmount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "금액 계산";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPopupCalculationAmount_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPopupCalculationAmount_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.textedit_expression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_keypad)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textedit_expression;
        private DevExpress.XtraEditors.TextEdit textedit_amount;
        private DevExpress.XtraEditors.PanelControl panel_keypad;
        private DevExpress.XtraEditors.SimpleButton button_ok;
        private DevExpress.XtraEditors.SimpleButton button_cancel;
    }
}
