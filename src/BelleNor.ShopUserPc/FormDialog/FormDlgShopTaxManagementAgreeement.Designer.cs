namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgShopTaxManagementAgreeement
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
            this.ctr_btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_pnl_save = new DevExpress.XtraEditors.PanelControl();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ctr_webBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_save)).BeginInit();
            this.ctr_pnl_save.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctr_btn_save
            // 
            this.ctr_btn_save.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.ctr_btn_save.Appearance.Font = new System.Drawing.Font("GulimChe", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_btn_save.Appearance.ForeColor = System.Drawing.Color.White;
            this.ctr_btn_save.Appearance.Options.UseBackColor = true;
            this.ctr_btn_save.Appearance.Options.UseFont = true;
            this.ctr_btn_save.Appearance.Options.UseForeColor = true;
            this.ctr_btn_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ctr_btn_save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_btn_save.Location = new System.Drawing.Point(2, 2);
            this.ctr_btn_save.Name = "ctr_btn_save";
            this.ctr_btn_save.Size = new System.Drawing.Size(806, 36);
            this.ctr_btn_save.TabIndex = 1;
            this.ctr_btn_save.Text = "위 사항의 내용을 확인 및 동의합니다. ( 확인 )";
            this.ctr_btn_save.Click += new System.EventHandler(this.ctr_btn_save_Click);
            // 
            // ctr_pnl_save
            // 
            this.ctr_pnl_save.Controls.Add(this.ctr_btn_save);
            this.ctr_pnl_save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctr_pnl_save.Location = new System.Drawing.Point(0, 610);
            this.ctr_pnl_save.Name = "ctr_pnl_save";
            this.ctr_pnl_save.Size = new System.Drawing.Size(810, 40);
            this.ctr_pnl_save.TabIndex = 3;
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Appearance.Options.UseBorderColor = true;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.ctr_btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(810, 42);
            this.panel_caption.TabIndex = 10;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("GulimChe", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(169, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "세무처리대행 동의서";
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliverySetting_close;
            this.ctr_btn_close.Appearance.Options.UseImage = true;
            this.ctr_btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.ctr_btn_close.AppearanceHovered.Options.UseImage = true;
            this.ctr_btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.ctr_btn_close.AppearancePressed.Options.UseImage = true;
            this.ctr_btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctr_btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_close.Location = new System.Drawing.Point(773, 7);
            this.ctr_btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(33, 29);
            this.ctr_btn_close.TabIndex = 0;
            this.ctr_btn_close.TabStop = false;
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.ctr_webBrowser);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 42);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Padding = new System.Windows.Forms.Padding(15);
            this.xtraScrollableControl1.Size = new System.Drawing.Size(810, 568);
            this.xtraScrollableControl1.TabIndex = 12;
            // 
            // ctr_webBrowser
            // 
            this.ctr_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_webBrowser.Location = new System.Drawing.Point(15, 15);
            this.ctr_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctr_webBrowser.Name = "ctr_webBrowser";
            this.ctr_webBrowser.Size = new System.Drawing.Size(780, 538);
            this.ctr_webBrowser.TabIndex = 0;
            // 
            // FormDlgShopTaxManagementAgreeement
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(810, 650);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.panel_caption);
            this.Controls.Add(this.ctr_pnl_save);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgShopTaxManagementAgreeement";
            this.Text = "직영 계약서";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_save)).EndInit();
            this.ctr_pnl_save.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton ctr_btn_save;
        private DevExpress.XtraEditors.PanelControl ctr_pnl_save;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.WebBrowser ctr_webBrowser;
    }
}
