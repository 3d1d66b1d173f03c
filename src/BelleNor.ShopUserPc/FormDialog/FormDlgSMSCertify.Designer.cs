namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgSMSCertify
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
            this.components = new System.ComponentModel.Container();
            this.CtrlTbx_CertificationCode = new DevExpress.XtraEditors.TextEdit();
            this.ctr_label_content = new DevExpress.XtraEditors.LabelControl();
            this.CtrlBtn_Confirm = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_certify_time = new DevExpress.XtraEditors.LabelControl();
            this.timer_certify = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTbx_CertificationCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CtrlTbx_CertificationCode
            // 
            this.CtrlTbx_CertificationCode.EditValue = "12354";
            this.CtrlTbx_CertificationCode.Location = new System.Drawing.Point(101, 84);
            this.CtrlTbx_CertificationCode.Name = "CtrlTbx_CertificationCode";
            this.CtrlTbx_CertificationCode.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CtrlTbx_CertificationCode.Properties.Appearance.Options.UseFont = true;
            this.CtrlTbx_CertificationCode.Properties.Appearance.Options.UseTextOptions = true;
            this.CtrlTbx_CertificationCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CtrlTbx_CertificationCode.Properties.AutoHeight = false;
            this.CtrlTbx_CertificationCode.Properties.MaxLength = 6;
            this.CtrlTbx_CertificationCode.Size = new System.Drawing.Size(124, 30);
            this.CtrlTbx_CertificationCode.TabIndex = 0;
            this.CtrlTbx_CertificationCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlTbx_CertificationCode_KeyDown);
            this.CtrlTbx_CertificationCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CtrlTbx_CertificationCode_KeyPress);
            // 
            // ctr_label_content
            // 
            this.ctr_label_content.Appearance.Font = new System.Drawing.Font("GulimChe", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctr_label_content.Appearance.Options.UseFont = true;
            this.ctr_label_content.Appearance.Options.UseTextOptions = true;
            this.ctr_label_content.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_content.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_label_content.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_content.Location = new System.Drawing.Point(12, 84);
            this.ctr_label_content.Name = "ctr_label_content";
            this.ctr_label_content.Size = new System.Drawing.Size(86, 30);
            this.ctr_label_content.TabIndex = 8;
            this.ctr_label_content.Text = "인증번호";
            // 
            // CtrlBtn_Confirm
            // 
            this.CtrlBtn_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Confirm.Appearance.Font = new System.Drawing.Font("GulimChe", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CtrlBtn_Confirm.Appearance.Options.UseFont = true;
            this.CtrlBtn_Confirm.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.CtrlBtn_Confirm.Location = new System.Drawing.Point(12, 120);
            this.CtrlBtn_Confirm.Name = "CtrlBtn_Confirm";
            this.CtrlBtn_Confirm.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Confirm.TabIndex = 1;
            this.CtrlBtn_Confirm.Text = "확인";
            this.CtrlBtn_Confirm.Click += new System.EventHandler(this.CtrlBtn_Confirm_Click);
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Cancel.Appearance.Font = new System.Drawing.Font("GulimChe", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CtrlBtn_Cancel.Appearance.Options.UseFont = true;
            this.CtrlBtn_Cancel.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(147, 120);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Cancel.TabIndex = 2;
            this.CtrlBtn_Cancel.Text = "취소";
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Location = new System.Drawing.Point(20, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(248, 63);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "계정 정보에 저장된 휴대폰 번호로\r\n인증번호를 전송하였습니다.\r\n인증번호를 입력해주세요.";
            // 
            // ctr_lbl_certify_time
            // 
            this.ctr_lbl_certify_time.Appearance.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_certify_time.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ctr_lbl_certify_time.Appearance.Options.UseFont = true;
            this.ctr_lbl_certify_time.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_certify_time.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_certify_time.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_certify_time.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_certify_time.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctr_lbl_certify_time.Location = new System.Drawing.Point(226, 84);
            this.ctr_lbl_certify_time.Name = "ctr_lbl_certify_time";
            this.ctr_lbl_certify_time.Size = new System.Drawing.Size(51, 30);
            this.ctr_lbl_certify_time.TabIndex = 12;
            this.ctr_lbl_certify_time.Text = "05:00";
            // 
            // timer_certify
            // 
            this.timer_certify.Tick += new System.EventHandler(this.timer_certify_Tick);
            // 
            // FormDlgSMSCertify
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(289, 174);
            this.Controls.Add(this.ctr_lbl_certify_time);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.CtrlBtn_Confirm);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlTbx_CertificationCode);
            this.Controls.Add(this.ctr_label_content);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.Name = "FormDlgSMSCertify";
            this.Text = "SMS 인증 요청";
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTbx_CertificationCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Confirm;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Cancel;
        private DevExpress.XtraEditors.TextEdit CtrlTbx_CertificationCode;
        private DevExpress.XtraEditors.LabelControl ctr_label_content;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_certify_time;
        private System.Windows.Forms.Timer timer_certify;
    }
}
