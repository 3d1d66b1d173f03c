namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormDlgOptimization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDlgOptimization));
            this.label_app_title = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label_text = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // label_app_title
            // 
            this.label_app_title.Appearance.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_app_title.Appearance.Options.UseFont = true;
            this.label_app_title.Appearance.Options.UseTextOptions = true;
            this.label_app_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_app_title.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label_app_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_app_title.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.call_32x32;
            this.label_app_title.Location = new System.Drawing.Point(138, 11);
            this.label_app_title.Name = "label_app_title";
            this.label_app_title.Size = new System.Drawing.Size(73, 34);
            this.label_app_title.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(6, 45);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(332, 24);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "프로그램 최적화가 진행중 입니다...";
            // 
            // label_text
            // 
            this.label_text.Appearance.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_text.Appearance.Options.UseFont = true;
            this.label_text.Appearance.Options.UseTextOptions = true;
            this.label_text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_text.Location = new System.Drawing.Point(47, 143);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(254, 38);
            this.label_text.TabIndex = 4;
            // 
            // FormDlgOptimization
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(345, 195);
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.label_app_title);
            this.Controls.Add(this.labelControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDlgOptimization";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPopupLoading_FormClosing);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl label_app_title;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl label_text;
    }
}
