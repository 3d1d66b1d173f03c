namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgUpdate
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
            this.ctr_lbl_message = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_version = new DevExpress.XtraEditors.LabelControl();
            this.ctr_progress = new System.Windows.Forms.ProgressBar();
            this.ctr_link_notice = new System.Windows.Forms.LinkLabel();
            this.CtrlBtn_Update = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Later = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ctr_lbl_message
            // 
            this.ctr_lbl_message.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_message.Appearance.Options.UseFont = true;
            this.ctr_lbl_message.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_message.Location = new System.Drawing.Point(12, 14);
            this.ctr_lbl_message.Name = "ctr_lbl_message";
            this.ctr_lbl_message.Size = new System.Drawing.Size(396, 24);
            this.ctr_lbl_message.TabIndex = 10;
            this.ctr_lbl_message.Text = "새 버전이 있습니다.";
            // 
            // ctr_lbl_version
            // 
            this.ctr_lbl_version.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_version.Location = new System.Drawing.Point(12, 44);
            this.ctr_lbl_version.Name = "ctr_lbl_version";
            this.ctr_lbl_version.Size = new System.Drawing.Size(396, 34);
            this.ctr_lbl_version.TabIndex = 11;
            this.ctr_lbl_version.Text = "현재 버전 :\r\n새 버전 :";
            // 
            // ctr_progress
            // 
            this.ctr_progress.Location = new System.Drawing.Point(12, 86);
            this.ctr_progress.Name = "ctr_progress";
            this.ctr_progress.Size = new System.Drawing.Size(396, 20);
            this.ctr_progress.TabIndex = 12;
            // 
            // ctr_link_notice
            // 
            this.ctr_link_notice.Location = new System.Drawing.Point(12, 112);
            this.ctr_link_notice.Name = "ctr_link_notice";
            this.ctr_link_notice.Size = new System.Drawing.Size(396, 18);
            this.ctr_link_notice.TabIndex = 13;
            this.ctr_link_notice.TabStop = true;
            this.ctr_link_notice.Text = "업데이트 안내 보기";
            this.ctr_link_notice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctr_link_notice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctr_link_notice_LinkClicked);
            // 
            // CtrlBtn_Update
            // 
            this.CtrlBtn_Update.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.CtrlBtn_Update.Location = new System.Drawing.Point(12, 138);
            this.CtrlBtn_Update.Name = "CtrlBtn_Update";
            this.CtrlBtn_Update.Size = new System.Drawing.Size(128, 42);
            this.CtrlBtn_Update.TabIndex = 0;
            this.CtrlBtn_Update.Text = "업데이트";
            this.CtrlBtn_Update.Click += new System.EventHandler(this.CtrlBtn_Update_Click);
            // 
            // CtrlBtn_Later
            // 
            this.CtrlBtn_Later.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.cancel_32x32;
            this.CtrlBtn_Later.Location = new System.Drawing.Point(146, 138);
            this.CtrlBtn_Later.Name = "CtrlBtn_Later";
            this.CtrlBtn_Later.Size = new System.Drawing.Size(128, 42);
            this.CtrlBtn_Later.TabIndex = 1;
            this.CtrlBtn_Later.Text = "나중에";
            this.CtrlBtn_Later.Click += new System.EventHandler(this.CtrlBtn_Later_Click);
            // 
            // CtrlBtn_Close
            // 
            this.CtrlBtn_Close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.CtrlBtn_Close.Location = new System.Drawing.Point(280, 138);
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new System.Drawing.Size(128, 42);
            this.CtrlBtn_Close.TabIndex = 2;
            this.CtrlBtn_Close.Text = "종료";
            this.CtrlBtn_Close.Click += new System.EventHandler(this.CtrlBtn_Close_Click);
            // 
            // FormDlgUpdate
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 192);
            this.Controls.Add(this.CtrlBtn_Close);
            this.Controls.Add(this.CtrlBtn_Later);
            this.Controls.Add(this.CtrlBtn_Update);
            this.Controls.Add(this.ctr_link_notice);
            this.Controls.Add(this.ctr_progress);
            this.Controls.Add(this.ctr_lbl_version);
            this.Controls.Add(this.ctr_lbl_message);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormDlgUpdate";
            this.Text = "업데이트";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl ctr_lbl_message;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_version;
        private System.Windows.Forms.ProgressBar ctr_progress;
        private System.Windows.Forms.LinkLabel ctr_link_notice;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Update;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Later;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Close;
    }
}
