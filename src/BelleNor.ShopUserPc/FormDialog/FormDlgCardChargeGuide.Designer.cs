namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgCardChargeGuide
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel_bottom = new DevExpress.XtraEditors.PanelControl();
            this.ctr_btn_charge = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(684, 560);
            this.webBrowser.TabIndex = 0;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_bottom.Appearance.Options.UseBackColor = true;
            this.panel_bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_bottom.Controls.Add(this.ctr_btn_charge);
            this.panel_bottom.Controls.Add(this.ctr_btn_close);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 560);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(684, 54);
            this.panel_bottom.TabIndex = 1;
            // 
            // ctr_btn_charge
            // 
            this.ctr_btn_charge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_charge.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_charge.Appearance.Options.UseFont = true;
            this.ctr_btn_charge.Location = new System.Drawing.Point(450, 7);
            this.ctr_btn_charge.Name = "ctr_btn_charge";
            this.ctr_btn_charge.Size = new System.Drawing.Size(110, 40);
            this.ctr_btn_charge.TabIndex = 0;
            this.ctr_btn_charge.Text = "충전하기";
            this.ctr_btn_charge.Click += new System.EventHandler(this.ctr_btn_charge_Click);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_close.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_close.Appearance.Options.UseFont = true;
            this.ctr_btn_close.Location = new System.Drawing.Point(566, 7);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(110, 40);
            this.ctr_btn_close.TabIndex = 1;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // FormDlgCardChargeGuide
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 614);
            this.ControlBox = true;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.panel_bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgCardChargeGuide";
            this.ShowInTaskbar = false;
            this.Text = "적립금 카드충전 안내";
            this.Load += new System.EventHandler(this.FormDlgCardChargeGuide_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser;
        private DevExpress.XtraEditors.PanelControl panel_bottom;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_charge;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}
