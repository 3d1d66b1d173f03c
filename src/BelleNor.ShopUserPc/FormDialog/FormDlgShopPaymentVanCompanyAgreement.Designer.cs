namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgShopPaymentVanCompanyAgreement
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
            this.label_title = new DevExpress.XtraEditors.LabelControl();
            this.label_van_company_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_van_company_name = new DevExpress.XtraEditors.TextEdit();
            this.label_shop_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_shop_name = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_name = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_num = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_num = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_ceo_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_ceo_name = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_tbx_agreement = new System.Windows.Forms.RichTextBox();
            this.ctr_chk_agree = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_agree = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_van_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_ceo_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_agree.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.Appearance.Options.UseFont = true;
            this.label_title.Location = new System.Drawing.Point(12, 12);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(200, 21);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "결제 VAN사 이용 동의";
            // 
            // label_van_company_name
            // 
            this.label_van_company_name.Appearance.Options.UseTextOptions = true;
            this.label_van_company_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_van_company_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_van_company_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_van_company_name.Location = new System.Drawing.Point(12, 44);
            this.label_van_company_name.Name = "label_van_company_name";
            this.label_van_company_name.Size = new System.Drawing.Size(100, 22);
            this.label_van_company_name.TabIndex = 1;
            this.label_van_company_name.Text = "VAN사";
            // 
            // ctr_tbx_van_company_name
            // 
            this.ctr_tbx_van_company_name.Location = new System.Drawing.Point(114, 44);
            this.ctr_tbx_van_company_name.Name = "ctr_tbx_van_company_name";
            this.ctr_tbx_van_company_name.Properties.AutoHeight = false;
            this.ctr_tbx_van_company_name.Properties.ReadOnly = true;
            this.ctr_tbx_van_company_name.Size = new System.Drawing.Size(404, 22);
            this.ctr_tbx_van_company_name.TabIndex = 2;
            this.ctr_tbx_van_company_name.TabStop = false;
            // 
            // label_shop_name
            // 
            this.label_shop_name.Appearance.Options.UseTextOptions = true;
            this.label_shop_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_shop_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_shop_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_shop_name.Location = new System.Drawing.Point(12, 68);
            this.label_shop_name.Name = "label_shop_name";
            this.label_shop_name.Size = new System.Drawing.Size(100, 22);
            this.label_shop_name.TabIndex = 3;
            this.label_shop_name.Text = "가맹점명";
            // 
            // ctr_tbx_shop_name
            // 
            this.ctr_tbx_shop_name.Location = new System.Drawing.Point(114, 68);
            this.ctr_tbx_shop_name.Name = "ctr_tbx_shop_name";
            this.ctr_tbx_shop_name.Properties.AutoHeight = false;
            this.ctr_tbx_shop_name.Properties.ReadOnly = true;
            this.ctr_tbx_shop_name.Size = new System.Drawing.Size(404, 22);
            this.ctr_tbx_shop_name.TabIndex = 4;
            this.ctr_tbx_shop_name.TabStop = false;
            // 
            // label_biz_name
            // 
            this.label_biz_name.Appearance.Options.UseTextOptions = true;
            this.label_biz_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_name.Location = new System.Drawing.Point(12, 92);
            this.label_biz_name.Name = "label_biz_name";
            this.label_biz_name.Size = new System.Drawing.Size(100, 22);
            this.label_biz_name.TabIndex = 5;
            this.label_biz_name.Text = "상호";
            // 
            // ctr_tbx_biz_name
            // 
            this.ctr_tbx_biz_name.Location = new System.Drawing.Point(114, 92);
            this.ctr_tbx_biz_name.Name = "ctr_tbx_biz_name";
            this.ctr_tbx_biz_name.Properties.AutoHeight = false;
            this.ctr_tbx_biz_name.Properties.ReadOnly = true;
            this.ctr_tbx_biz_name.Size = new System.Drawing.Size(404, 22);
            this.ctr_tbx_biz_name.TabIndex = 6;
            this.ctr_tbx_biz_name.TabStop = false;
            // 
            // label_biz_num
            // 
            this.label_biz_num.Appearance.Options.UseTextOptions = true;
            this.label_biz_num.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_num.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_num.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_num.Location = new System.Drawing.Point(12, 116);
            this.label_biz_num.Name = "label_biz_num";
            this.label_biz_num.Size = new System.Drawing.Size(100, 22);
            this.label_biz_num.TabIndex = 7;
            this.label_biz_num.Text = "사업자번호";
            // 
            // ctr_tbx_biz_num
            // 
            this.ctr_tbx_biz_num.Location = new System.Drawing.Point(114, 116);
            this.ctr_tbx_biz_num.Name = "ctr_tbx_biz_num";
            this.ctr_tbx_biz_num.Properties.AutoHeight = false;
            this.ctr_tbx_biz_num.Properties.ReadOnly = true;
            this.ctr_tbx_biz_num.Size = new System.Drawing.Size(404, 22);
            this.ctr_tbx_biz_num.TabIndex = 8;
            this.ctr_tbx_biz_num.TabStop = false;
            // 
            // label_biz_ceo_name
            // 
            this.label_biz_ceo_name.Appearance.Options.UseTextOptions = true;
            this.label_biz_ceo_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_ceo_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_ceo_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_ceo_name.Location = new System.Drawing.Point(12, 140);
            this.label_biz_ceo_name.Name = "label_biz_ceo_name";
            this.label_biz_ceo_name.Size = new System.Drawing.Size(100, 22);
            this.label_biz_ceo_name.TabIndex = 9;
            this.label_biz_ceo_name.Text = "대표자";
            // 
            // ctr_tbx_biz_ceo_name
            // 
            this.ctr_tbx_biz_ceo_name.Location = new System.Drawing.Point(114, 140);
            this.ctr_tbx_biz_ceo_name.Name = "ctr_tbx_biz_ceo_name";
            this.ctr_tbx_biz_ceo_name.Properties.AutoHeight = false;
            this.ctr_tbx_biz_ceo_name.Properties.ReadOnly = true;
            this.ctr_tbx_biz_ceo_name.Size = new System.Drawing.Size(404, 22);
            this.ctr_tbx_biz_ceo_name.TabIndex = 10;
            this.ctr_tbx_biz_ceo_name.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_tbx_agreement);
            this.panelControl1.Location = new System.Drawing.Point(12, 168);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(506, 180);
            this.panelControl1.TabIndex = 20;
            // 
            // ctr_tbx_agreement
            // 
            this.ctr_tbx_agreement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctr_tbx_agreement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctr_tbx_agreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_tbx_agreement.Location = new System.Drawing.Point(2, 2);
            this.ctr_tbx_agreement.Name = "ctr_tbx_agreement";
            this.ctr_tbx_agreement.ReadOnly = true;
            this.ctr_tbx_agreement.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.ctr_tbx_agreement.Size = new System.Drawing.Size(502, 176);
            this.ctr_tbx_agreement.TabIndex = 0;
            this.ctr_tbx_agreement.TabStop = false;
            this.ctr_tbx_agreement.Text = "";
            // 
            // ctr_chk_agree
            // 
            this.ctr_chk_agree.Location = new System.Drawing.Point(12, 356);
            this.ctr_chk_agree.Name = "ctr_chk_agree";
            this.ctr_chk_agree.Properties.Caption = "위 내용을 확인하였으며 동의합니다.";
            this.ctr_chk_agree.Size = new System.Drawing.Size(300, 20);
            this.ctr_chk_agree.TabIndex = 21;
            // 
            // ctr_btn_agree
            // 
            this.ctr_btn_agree.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.ctr_btn_agree.Location = new System.Drawing.Point(272, 386);
            this.ctr_btn_agree.Name = "ctr_btn_agree";
            this.ctr_btn_agree.Size = new System.Drawing.Size(120, 42);
            this.ctr_btn_agree.TabIndex = 22;
            this.ctr_btn_agree.Text = "동의";
            this.ctr_btn_agree.Click += new System.EventHandler(this.ctr_btn_agree_Click);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.ctr_btn_close.Location = new System.Drawing.Point(398, 386);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(120, 42);
            this.ctr_btn_close.TabIndex = 23;
            this.ctr_btn_close.Text = "다음에 하기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // FormDlgShopPaymentVanCompanyAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 440);
            this.Controls.Add(this.ctr_btn_close);
            this.Controls.Add(this.ctr_btn_agree);
            this.Controls.Add(this.ctr_chk_agree);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ctr_tbx_van_company_name);
            this.Controls.Add(this.label_van_company_name);
            this.Controls.Add(this.ctr_tbx_shop_name);
            this.Controls.Add(this.label_shop_name);
            this.Controls.Add(this.ctr_tbx_biz_name);
            this.Controls.Add(this.label_biz_name);
            this.Controls.Add(this.ctr_tbx_biz_num);
            this.Controls.Add(this.label_biz_num);
            this.Controls.Add(this.ctr_tbx_biz_ceo_name);
            this.Controls.Add(this.label_biz_ceo_name);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgShopPaymentVanCompanyAgreement";
            this.ShowInTaskbar = false;
            this.Text = "결제 VAN사 이용 동의";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_van_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_ceo_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_agree.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label_title;
        private DevExpress.XtraEditors.LabelControl label_van_company_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_van_company_name;
        private DevExpress.XtraEditors.LabelControl label_shop_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_shop_name;
        private DevExpress.XtraEditors.LabelControl label_biz_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_name;
        private DevExpress.XtraEditors.LabelControl label_biz_num;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_num;
        private DevExpress.XtraEditors.LabelControl label_biz_ceo_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_ceo_name;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.RichTextBox ctr_tbx_agreement;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_agree;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_agree;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}
