namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormPopupNumberInput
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
            this.textedit_value = new DevExpress.XtraEditors.TextEdit();
            this.label_unit = new DevExpress.XtraEditors.LabelControl();
            this.panel_keypad = new DevExpress.XtraEditors.PanelControl();
            this.button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.button_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_keypad)).BeginInit();
            this.SuspendLayout();
            // 
            // textedit_value
            // 
            this.textedit_value.Location = new System.Drawing.Point(6, 6);
            this.textedit_value.Name = "textedit_value";
            this.textedit_value.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.textedit_value.Properties.Appearance.Options.UseFont = true;
            this.textedit_value.Properties.Appearance.Options.UseTextOptions = true;
            this.textedit_value.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textedit_value.Properties.ReadOnly = true;
            this.textedit_value.Size = new System.Drawing.Size(224, 34);
            this.textedit_value.TabIndex = 0;
            this.textedit_value.TabStop = false;
            // 
            // label_unit
            // 
            this.label_unit.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.label_unit.Appearance.Options.UseFont = true;
            this.label_unit.Location = new System.Drawing.Point(236, 14);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(20, 21);
            this.label_unit.TabIndex = 1;
            this.label_unit.Text = "원";
            // 
            // panel_keypad
            // 
            this.panel_keypad.Location = new System.Drawing.Point(6, 46);
            this.panel_keypad.Name = "panel_keypad";
            this.panel_keypad.Size = new System.Drawing.Size(256, 204);
            this.panel_keypad.TabIndex = 2;
            // 
            // button_ok
            // 
            this.button_ok.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.button_ok.Appearance.Options.UseFont = true;
            this.button_ok.Location = new System.Drawing.Point(6, 256);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(150, 42);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "확인";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.button_cancel.Appearance.Options.UseFont = true;
            this.button_cancel.Location = new System.Drawing.Point(162, 256);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 42);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "취소";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FormPopupNumberInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(268, 304);
            this.Controls.Add(this.textedit_value);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.panel_keypad);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPopupNumberInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "숫자 입력";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPopupNumberInput_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.textedit_value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_keypad)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textedit_value;
        private DevExpress.XtraEditors.LabelControl label_unit;
        private DevExpress.XtraEditors.PanelControl panel_keypad;
        private DevExpress.XtraEditors.SimpleButton button_ok;
        private DevExpress.XtraEditors.SimpleButton button_cancel;
    }
}
