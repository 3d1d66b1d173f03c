namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgShopDirectManagementAgreement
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
            this.label_company_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_company_name = new DevExpress.XtraEditors.TextEdit();
            this.label_shop_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_shop_name = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_name = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_num = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_num = new DevExpress.XtraEditors.TextEdit();
            this.label_biz_ceo_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_biz_ceo_name = new DevExpress.XtraEditors.TextEdit();
            this.label_agree_datetime = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_agree_datetime = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_tbx_contract = new System.Windows.Forms.RichTextBox();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_ceo_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_agree_datetime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            this.label_title.Text = "직영 계약서";
            // 
            // label_company_name
            // 
            this.label_company_name.Appearance.Options.UseTextOptions = true;
            this.label_company_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_company_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_company_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_company_name.Location = new System.Drawing.Point(12, 44);
            this.label_company_name.Name = "label_company_name";
            this.label_company_name.Size = new System.Drawing.Size(90, 22);
            this.label_company_name.TabIndex = 1;
            this.label_company_name.Text = "대리점";
            // 
            // ctr_tbx_company_name
            // 
            this.ctr_tbx_company_name.Location = new System.Drawing.Point(104, 44);
            this.ctr_tbx_company_name.Name = "ctr_tbx_company_name";
            this.ctr_tbx_company_name.Properties.AutoHeight = false;
            this.ctr_tbx_company_name.Properties.ReadOnly = true;
            this.ctr_tbx_company_name.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_company_name.TabIndex = 2;
            this.ctr_tbx_company_name.TabStop = false;
            // 
            // label_shop_name
            // 
            this.label_shop_name.Appearance.Options.UseTextOptions = true;
            this.label_shop_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_shop_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_shop_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_shop_name.Location = new System.Drawing.Point(312, 44);
            this.label_shop_name.Name = "label_shop_name";
            this.label_shop_name.Size = new System.Drawing.Size(90, 22);
            this.label_shop_name.TabIndex = 3;
            this.label_shop_name.Text = "가맹점명";
            // 
            // ctr_tbx_shop_name
            // 
            this.ctr_tbx_shop_name.Location = new System.Drawing.Point(404, 44);
            this.ctr_tbx_shop_name.Name = "ctr_tbx_shop_name";
            this.ctr_tbx_shop_name.Properties.AutoHeight = false;
            this.ctr_tbx_shop_name.Properties.ReadOnly = true;
            this.ctr_tbx_shop_name.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_shop_name.TabIndex = 4;
            this.ctr_tbx_shop_name.TabStop = false;
            // 
            // label_biz_name
            // 
            this.label_biz_name.Appearance.Options.UseTextOptions = true;
            this.label_biz_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_name.Location = new System.Drawing.Point(12, 68);
            this.label_biz_name.Name = "label_biz_name";
            this.label_biz_name.Size = new System.Drawing.Size(90, 22);
            this.label_biz_name.TabIndex = 5;
            this.label_biz_name.Text = "상호";
            // 
            // ctr_tbx_biz_name
            // 
            this.ctr_tbx_biz_name.Location = new System.Drawing.Point(104, 68);
            this.ctr_tbx_biz_name.Name = "ctr_tbx_biz_name";
            this.ctr_tbx_biz_name.Properties.AutoHeight = false;
            this.ctr_tbx_biz_name.Properties.ReadOnly = true;
            this.ctr_tbx_biz_name.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_biz_name.TabIndex = 6;
            this.ctr_tbx_biz_name.TabStop = false;
            // 
            // label_biz_num
            // 
            this.label_biz_num.Appearance.Options.UseTextOptions = true;
            this.label_biz_num.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_num.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_num.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_num.Location = new System.Drawing.Point(312, 68);
            this.label_biz_num.Name = "label_biz_num";
            this.label_biz_num.Size = new System.Drawing.Size(90, 22);
            this.label_biz_num.TabIndex = 7;
            this.label_biz_num.Text = "사업자번호";
            // 
            // ctr_tbx_biz_num
            // 
            this.ctr_tbx_biz_num.Location = new System.Drawing.Point(404, 68);
            this.ctr_tbx_biz_num.Name = "ctr_tbx_biz_num";
            this.ctr_tbx_biz_num.Properties.AutoHeight = false;
            this.ctr_tbx_biz_num.Properties.ReadOnly = true;
            this.ctr_tbx_biz_num.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_biz_num.TabIndex = 8;
            this.ctr_tbx_biz_num.TabStop = false;
            // 
            // label_biz_ceo_name
            // 
            this.label_biz_ceo_name.Appearance.Options.UseTextOptions = true;
            this.label_biz_ceo_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_biz_ceo_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_biz_ceo_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_biz_ceo_name.Location = new System.Drawing.Point(12, 92);
            this.label_biz_ceo_name.Name = "label_biz_ceo_name";
            this.label_biz_ceo_name.Size = new System.Drawing.Size(90, 22);
            this.label_biz_ceo_name.TabIndex = 9;
            this.label_biz_ceo_name.Text = "대표자";
            // 
            // ctr_tbx_biz_ceo_name
            // 
            this.ctr_tbx_biz_ceo_name.Location = new System.Drawing.Point(104, 92);
            this.ctr_tbx_biz_ceo_name.Name = "ctr_tbx_biz_ceo_name";
            this.ctr_tbx_biz_ceo_name.Properties.AutoHeight = false;
            this.ctr_tbx_biz_ceo_name.Properties.ReadOnly = true;
            this.ctr_tbx_biz_ceo_name.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_biz_ceo_name.TabIndex = 10;
            this.ctr_tbx_biz_ceo_name.TabStop = false;
            // 
            // label_agree_datetime
            // 
            this.label_agree_datetime.Appearance.Options.UseTextOptions = true;
            this.label_agree_datetime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_agree_datetime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_agree_datetime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_agree_datetime.Location = new System.Drawing.Point(312, 92);
            this.label_agree_datetime.Name = "label_agree_datetime";
            this.label_agree_datetime.Size = new System.Drawing.Size(90, 22);
            this.label_agree_datetime.TabIndex = 11;
            this.label_agree_datetime.Text = "동의일시";
            // 
            // ctr_tbx_agree_datetime
            // 
            this.ctr_tbx_agree_datetime.Location = new System.Drawing.Point(404, 92);
            this.ctr_tbx_agree_datetime.Name = "ctr_tbx_agree_datetime";
            this.ctr_tbx_agree_datetime.Properties.AutoHeight = false;
            this.ctr_tbx_agree_datetime.Properties.ReadOnly = true;
            this.ctr_tbx_agree_datetime.Size = new System.Drawing.Size(196, 22);
            this.ctr_tbx_agree_datetime.TabIndex = 12;
            this.ctr_tbx_agree_datetime.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_tbx_contract);
            this.panelControl1.Location = new System.Drawing.Point(12, 120);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(588, 320);
            this.panelControl1.TabIndex = 20;
            // 
            // ctr_tbx_contract
            // 
            this.ctr_tbx_contract.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctr_tbx_contract.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctr_tbx_contract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_tbx_contract.Location = new System.Drawing.Point(2, 2);
            this.ctr_tbx_contract.Name = "ctr_tbx_contract";
            this.ctr_tbx_contract.ReadOnly = true;
            this.ctr_tbx_contract.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.ctr_tbx_contract.Size = new System.Drawing.Size(584, 316);
            this.ctr_tbx_contract.TabIndex = 0;
            this.ctr_tbx_contract.TabStop = false;
            this.ctr_tbx_contract.Text = "";
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.ctr_btn_close.Location = new System.Drawing.Point(480, 450);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(120, 42);
            this.ctr_btn_close.TabIndex = 21;
            this.ctr_btn_close.Text = "확인";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // FormDlgShopDirectManagementAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 504);
            this.Controls.Add(this.ctr_btn_close);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ctr_tbx_company_name);
            this.Controls.Add(this.label_company_name);
            this.Controls.Add(this.ctr_tbx_shop_name);
            this.Controls.Add(this.label_shop_name);
            this.Controls.Add(this.ctr_tbx_biz_name);
            this.Controls.Add(this.label_biz_name);
            this.Controls.Add(this.ctr_tbx_biz_num);
            this.Controls.Add(this.label_biz_num);
            this.Controls.Add(this.ctr_tbx_biz_ceo_name);
            this.Controls.Add(this.label_biz_ceo_name);
            this.Controls.Add(this.ctr_tbx_agree_datetime);
            this.Controls.Add(this.label_agree_datetime);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgShopDirectManagementAgreement";
            this.ShowInTaskbar = false;
            this.Text = "직영 계약서 확인";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_biz_ceo_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_agree_datetime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label_title;
        private DevExpress.XtraEditors.LabelControl label_company_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_company_name;
        private DevExpress.XtraEditors.LabelControl label_shop_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_shop_name;
        private DevExpress.XtraEditors.LabelControl label_biz_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_name;
        private DevExpress.XtraEditors.LabelControl label_biz_num;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_num;
        private DevExpress.XtraEditors.LabelControl label_biz_ceo_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_biz_ceo_name;
        private DevExpress.XtraEditors.LabelControl label_agree_datetime;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_agree_datetime;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.RichTextBox ctr_tbx_contract;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}
