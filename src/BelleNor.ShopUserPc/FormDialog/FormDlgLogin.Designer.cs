namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgLogin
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
            this.ctr_lbl_title = new DevExpress.XtraEditors.LabelControl();
            this.ctr_label_id = new DevExpress.XtraEditors.LabelControl();
            this.ctr_label_pw = new DevExpress.XtraEditors.LabelControl();
            this.CtrlTxt_UserID = new DevExpress.XtraEditors.TextEdit();
            this.CtrlTxt_UserPW = new DevExpress.XtraEditors.TextEdit();
            this.CtrlChk_SavePassword = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlChk_AutoStart = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlBtn_Login = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_lbl_version = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTxt_UserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTxt_UserPW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_SavePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_AutoStart.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctr_lbl_title
            // 
            this.ctr_lbl_title.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_title.Appearance.Options.UseFont = true;
            this.ctr_lbl_title.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_title.Location = new System.Drawing.Point(12, 16);
            this.ctr_lbl_title.Name = "ctr_lbl_title";
            this.ctr_lbl_title.Size = new System.Drawing.Size(316, 34);
            this.ctr_lbl_title.TabIndex = 10;
            this.ctr_lbl_title.Text = "가맹점 로그인";
            // 
            // ctr_label_id
            // 
            this.ctr_label_id.Appearance.Options.UseTextOptions = true;
            this.ctr_label_id.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_id.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_label_id.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_id.Location = new System.Drawing.Point(12, 64);
            this.ctr_label_id.Name = "ctr_label_id";
            this.ctr_label_id.Size = new System.Drawing.Size(86, 30);
            this.ctr_label_id.TabIndex = 11;
            this.ctr_label_id.Text = "아이디";
            // 
            // ctr_label_pw
            // 
            this.ctr_label_pw.Appearance.Options.UseTextOptions = true;
            this.ctr_label_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_label_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_pw.Location = new System.Drawing.Point(12, 100);
            this.ctr_label_pw.Name = "ctr_label_pw";
            this.ctr_label_pw.Size = new System.Drawing.Size(86, 30);
            this.ctr_label_pw.TabIndex = 12;
            this.ctr_label_pw.Text = "비밀번호";
            // 
            // CtrlTxt_UserID
            // 
            this.CtrlTxt_UserID.Location = new System.Drawing.Point(104, 64);
            this.CtrlTxt_UserID.Name = "CtrlTxt_UserID";
            this.CtrlTxt_UserID.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CtrlTxt_UserID.Properties.Appearance.Options.UseFont = true;
            this.CtrlTxt_UserID.Properties.AutoHeight = false;
            this.CtrlTxt_UserID.Properties.MaxLength = 50;
            this.CtrlTxt_UserID.Size = new System.Drawing.Size(224, 30);
            this.CtrlTxt_UserID.TabIndex = 0;
            this.CtrlTxt_UserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlTxt_UserID_KeyDown);
            // 
            // CtrlTxt_UserPW
            // 
            this.CtrlTxt_UserPW.Location = new System.Drawing.Point(104, 100);
            this.CtrlTxt_UserPW.Name = "CtrlTxt_UserPW";
            this.CtrlTxt_UserPW.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CtrlTxt_UserPW.Properties.Appearance.Options.UseFont = true;
            this.CtrlTxt_UserPW.Properties.AutoHeight = false;
            this.CtrlTxt_UserPW.Properties.MaxLength = 100;
            this.CtrlTxt_UserPW.Properties.UseSystemPasswordChar = true;
            this.CtrlTxt_UserPW.Size = new System.Drawing.Size(224, 30);
            this.CtrlTxt_UserPW.TabIndex = 1;
            this.CtrlTxt_UserPW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlTxt_UserPW_KeyDown);
            // 
            // CtrlChk_SavePassword
            // 
            this.CtrlChk_SavePassword.Location = new System.Drawing.Point(102, 138);
            this.CtrlChk_SavePassword.Name = "CtrlChk_SavePassword";
            this.CtrlChk_SavePassword.Properties.Caption = "비밀번호 저장";
            this.CtrlChk_SavePassword.Size = new System.Drawing.Size(110, 20);
            this.CtrlChk_SavePassword.TabIndex = 2;
            this.CtrlChk_SavePassword.CheckedChanged += new System.EventHandler(this.CtrlChk_SavePassword_CheckedChanged);
            // 
            // CtrlChk_AutoStart
            // 
            this.CtrlChk_AutoStart.Location = new System.Drawing.Point(218, 138);
            this.CtrlChk_AutoStart.Name = "CtrlChk_AutoStart";
            this.CtrlChk_AutoStart.Properties.Caption = "자동 실행/로그인";
            this.CtrlChk_AutoStart.Size = new System.Drawing.Size(120, 20);
            this.CtrlChk_AutoStart.TabIndex = 3;
            this.CtrlChk_AutoStart.CheckedChanged += new System.EventHandler(this.CtrlChk_AutoStart_CheckedChanged);
            // 
            // CtrlBtn_Login
            // 
            this.CtrlBtn_Login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Login.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.CtrlBtn_Login.Location = new System.Drawing.Point(62, 170);
            this.CtrlBtn_Login.Name = "CtrlBtn_Login";
            this.CtrlBtn_Login.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Login.TabIndex = 4;
            this.CtrlBtn_Login.Text = "로그인";
            this.CtrlBtn_Login.Click += new System.EventHandler(this.CtrlBtn_Login_Click);
            // 
            // CtrlBtn_Close
            // 
            this.CtrlBtn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.CtrlBtn_Close.Location = new System.Drawing.Point(198, 170);
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Close.TabIndex = 5;
            this.CtrlBtn_Close.Text = "종료";
            this.CtrlBtn_Close.Click += new System.EventHandler(this.CtrlBtn_Close_Click);
            // 
            // ctr_lbl_version
            // 
            this.ctr_lbl_version.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.ctr_lbl_version.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_version.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ctr_lbl_version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_version.Location = new System.Drawing.Point(12, 220);
            this.ctr_lbl_version.Name = "ctr_lbl_version";
            this.ctr_lbl_version.Size = new System.Drawing.Size(316, 16);
            this.ctr_lbl_version.TabIndex = 13;
            this.ctr_lbl_version.Text = "Ver.";
            // 
            // FormDlgLogin
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 244);
            this.Controls.Add(this.ctr_lbl_version);
            this.Controls.Add(this.CtrlBtn_Close);
            this.Controls.Add(this.CtrlBtn_Login);
            this.Controls.Add(this.CtrlChk_AutoStart);
            this.Controls.Add(this.CtrlChk_SavePassword);
            this.Controls.Add(this.CtrlTxt_UserPW);
            this.Controls.Add(this.CtrlTxt_UserID);
            this.Controls.Add(this.ctr_label_pw);
            this.Controls.Add(this.ctr_label_id);
            this.Controls.Add(this.ctr_lbl_title);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormDlgLogin";
            this.Text = "로그인";
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTxt_UserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTxt_UserPW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_SavePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_AutoStart.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl ctr_lbl_title;
        private DevExpress.XtraEditors.LabelControl ctr_label_id;
        private DevExpress.XtraEditors.LabelControl ctr_label_pw;
        private DevExpress.XtraEditors.TextEdit CtrlTxt_UserID;
        private DevExpress.XtraEditors.TextEdit CtrlTxt_UserPW;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_SavePassword;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_AutoStart;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Login;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Close;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_version;
    }
}
