namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgWidget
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_wait = new System.Windows.Forms.Panel();
            this.label_wait_title = new DevExpress.XtraEditors.LabelControl();
            this.label_wait_count = new DevExpress.XtraEditors.LabelControl();
            this.panel_running = new System.Windows.Forms.Panel();
            this.label_running_title = new DevExpress.XtraEditors.LabelControl();
            this.label_running_count = new DevExpress.XtraEditors.LabelControl();
            this.panel_complete = new System.Windows.Forms.Panel();
            this.label_complete_title = new DevExpress.XtraEditors.LabelControl();
            this.label_complete_count = new DevExpress.XtraEditors.LabelControl();
            this.panel_wait.SuspendLayout();
            this.panel_running.SuspendLayout();
            this.panel_complete.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_wait
            // 
            this.panel_wait.BackColor = System.Drawing.Color.FromArgb(255,244,214);
            this.panel_wait.Controls.Add(this.label_wait_count);
            this.panel_wait.Controls.Add(this.label_wait_title);
            this.panel_wait.Location = new System.Drawing.Point(4, 4);
            this.panel_wait.Name = "panel_wait";
            this.panel_wait.Size = new System.Drawing.Size(72, 72);
            this.panel_wait.TabIndex = 0;
            // 
            // label_wait_title
            // 
            this.label_wait_title.Appearance.Options.UseTextOptions = true;
            this.label_wait_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_wait_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_wait_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_wait_title.Location = new System.Drawing.Point(0, 0);
            this.label_wait_title.Name = "label_wait_title";
            this.label_wait_title.Size = new System.Drawing.Size(72, 22);
            this.label_wait_title.TabIndex = 0;
            this.label_wait_title.Text = "대기";
            // 
            // label_wait_count
            // 
            this.label_wait_count.Appearance.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold);
            this.label_wait_count.Appearance.ForeColor = System.Drawing.Color.FromArgb(224,138,0);
            this.label_wait_count.Appearance.Options.UseFont = true;
            this.label_wait_count.Appearance.Options.UseForeColor = true;
            this.label_wait_count.Appearance.Options.UseTextOptions = true;
            this.label_wait_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_wait_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_wait_count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_wait_count.Location = new System.Drawing.Point(0, 22);
            this.label_wait_count.Name = "label_wait_count";
            this.label_wait_count.Size = new System.Drawing.Size(72, 50);
            this.label_wait_count.TabIndex = 1;
            this.label_wait_count.Text = "0";
            // 
            // panel_running
            // 
            this.panel_running.BackColor = System.Drawing.Color.FromArgb(221,238,255);
            this.panel_running.Controls.Add(this.label_running_count);
            this.panel_running.Controls.Add(this.label_running_title);
            this.panel_running.Location = new System.Drawing.Point(80, 4);
            this.panel_running.Name = "panel_running";
            this.panel_running.Size = new System.Drawing.Size(72, 72);
            this.panel_running.TabIndex = 1;
            // 
            // label_running_title
            // 
            this.label_running_title.Appearance.Options.UseTextOptions = true;
            this.label_running_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_running_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_running_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_running_title.Location = new System.Drawing.Point(0, 0);
            this.label_running_title.Name = "label_running_title";
            this.label_running_title.Size = new System.Drawing.Size(72, 22);
            this.label_running_title.TabIndex = 0;
            this.label_running_title.Text = "운행";
            // 
            // label_running_count
            // 
            this.label_running_count.Appearance.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold);
            this.label_running_count.Appearance.ForeColor = System.Drawing.Color.FromArgb(30,90,200);
            this.label_running_count.Appearance.Options.UseFont = true;
            this.label_running_count.Appearance.Options.UseForeColor = true;
            this.label_running_count.Appearance.Options.UseTextOptions = true;
            this.label_running_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_running_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_running_count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_running_count.Location = new System.Drawing.Point(0, 22);
            this.label_running_count.Name = "label_running_count";
            this.label_running_count.Size = new System.Drawing.Size(72, 50);
            this.label_running_count.TabIndex = 1;
            this.label_running_count.Text = "0";
            // 
            // panel_complete
            // 
            this.panel_complete.BackColor = System.Drawing.Color.FromArgb(238,238,238);
            this.panel_complete.Controls.Add(this.label_complete_count);
            this.panel_complete.Controls.Add(this.label_complete_title);
            this.panel_complete.Location = new System.Drawing.Point(156, 4);
            this.panel_complete.Name = "panel_complete";
            this.panel_complete.Size = new System.Drawing.Size(72, 72);
            this.panel_complete.TabIndex = 2;
            // 
            // label_complete_title
            // 
            this.label_complete_title.Appearance.Options.UseTextOptions = true;
            this.label_complete_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_complete_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_complete_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_complete_title.Location = new System.Drawing.Point(0, 0);
            this.label_complete_title.Name = "label_complete_title";
            this.label_complete_title.Size = new System.Drawing.Size(72, 22);
            this.label_complete_title.TabIndex = 0;
            this.label_complete_title.Text = "완료";
            // 
            // label_complete_count
            // 
            this.label_complete_count.Appearance.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold);
            this.label_complete_count.Appearance.ForeColor = System.Drawing.Color.FromArgb(64,64,64);
            this.label_complete_count.Appearance.Options.UseFont = true;
            this.label_complete_count.Appearance.Options.UseForeColor = true;
            this.label_complete_count.Appearance.Options.UseTextOptions = true;
            this.label_complete_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_complete_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_complete_count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_complete_count.Location = new System.Drawing.Point(0, 22);
            this.label_complete_count.Name = "label_complete_count";
            this.label_complete_count.Size = new System.Drawing.Size(72, 50);
            this.label_complete_count.TabIndex = 1;
            this.label_complete_count.Text = "0";
            // 
            // FormDlgWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(236, 80);
            this.Controls.Add(this.panel_complete);
            this.Controls.Add(this.panel_running);
            this.Controls.Add(this.panel_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgWidget";
            this.ShowInTaskbar = false;
            this.Text = "주문현황";
            this.TopMost = true;
            this.DoubleClick += new System.EventHandler(this.FormDlgWidget_DoubleClick);
            this.panel_wait.ResumeLayout(false);
            this.panel_running.ResumeLayout(false);
            this.panel_complete.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_wait;
        private DevExpress.XtraEditors.LabelControl label_wait_title;
        public DevExpress.XtraEditors.LabelControl label_wait_count;
        private System.Windows.Forms.Panel panel_running;
        private DevExpress.XtraEditors.LabelControl label_running_title;
        public DevExpress.XtraEditors.LabelControl label_running_count;
        private System.Windows.Forms.Panel panel_complete;
        private DevExpress.XtraEditors.LabelControl label_complete_title;
        public DevExpress.XtraEditors.LabelControl label_complete_count;
    }
}
