namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgSessionTimeoutWarning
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_remain_time = new DevExpress.XtraEditors.LabelControl();
            this.CtrlBtn_Continue = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.timer_countdown = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(296, 60);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "장시간 사용하지 않아\r\n잠시 후 프로그램이 종료됩니다.";
            // 
            // ctr_lbl_remain_time
            // 
            this.ctr_lbl_remain_time.Appearance.Font = new System.Drawing.Font("Dotum", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_remain_time.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ctr_lbl_remain_time.Appearance.Options.UseFont = true;
            this.ctr_lbl_remain_time.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_remain_time.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_remain_time.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_remain_time.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_remain_time.Location = new System.Drawing.Point(12, 78);
            this.ctr_lbl_remain_time.Name = "ctr_lbl_remain_time";
            this.ctr_lbl_remain_time.Size = new System.Drawing.Size(296, 36);
            this.ctr_lbl_remain_time.TabIndex = 11;
            this.ctr_lbl_remain_time.Text = "01:00";
            // 
            // CtrlBtn_Continue
            // 
            this.CtrlBtn_Continue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Continue.Appearance.Font = new System.Drawing.Font("GulimChe", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CtrlBtn_Continue.Appearance.Options.UseFont = true;
            this.CtrlBtn_Continue.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.CtrlBtn_Continue.Location = new System.Drawing.Point(42, 124);
            this.CtrlBtn_Continue.Name = "CtrlBtn_Continue";
            this.CtrlBtn_Continue.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Continue.TabIndex = 0;
            this.CtrlBtn_Continue.Text = "계속 사용";
            this.CtrlBtn_Continue.Click += new System.EventHandler(this.CtrlBtn_Continue_Click);
            // 
            // CtrlBtn_Close
            // 
            this.CtrlBtn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Close.Appearance.Font = new System.Drawing.Font("GulimChe", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CtrlBtn_Close.Appearance.Options.UseFont = true;
            this.CtrlBtn_Close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.CtrlBtn_Close.Location = new System.Drawing.Point(178, 124);
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new System.Drawing.Size(130, 42);
            this.CtrlBtn_Close.TabIndex = 1;
            this.CtrlBtn_Close.Text = "닫기";
            this.CtrlBtn_Close.Click += new System.EventHandler(this.CtrlBtn_Close_Click);
            // 
            // timer_countdown
            // 
            this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
            // 
            // FormDlgSessionTimeoutWarning
            // 
            this.AcceptButton = this.CtrlBtn_Continue;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 178);
            this.Controls.Add(this.CtrlBtn_Close);
            this.Controls.Add(this.CtrlBtn_Continue);
            this.Controls.Add(this.ctr_lbl_remain_time);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgSessionTimeoutWarning";
            this.ShowInTaskbar = false;
            this.Text = "세션 종료 알림";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_remain_time;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Continue;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Close;
        private System.Windows.Forms.Timer timer_countdown;
    }
}
