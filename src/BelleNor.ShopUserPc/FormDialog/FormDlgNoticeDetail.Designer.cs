namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgNoticeDetail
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
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_tbx_notice_head = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_reg_info = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_tbx_notice_body = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_notice_head.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.ctr_btn_close.Location = new System.Drawing.Point(398, 344);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(120, 42);
            this.ctr_btn_close.TabIndex = 0;
            this.ctr_btn_close.Text = "확인 (닫기)";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // ctr_tbx_notice_head
            // 
            this.ctr_tbx_notice_head.Location = new System.Drawing.Point(111, 12);
            this.ctr_tbx_notice_head.Name = "ctr_tbx_notice_head";
            this.ctr_tbx_notice_head.Properties.AutoHeight = false;
            this.ctr_tbx_notice_head.Properties.ReadOnly = true;
            this.ctr_tbx_notice_head.Size = new System.Drawing.Size(408, 20);
            this.ctr_tbx_notice_head.TabIndex = 1;
            this.ctr_tbx_notice_head.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(9, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(100, 20);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "제목";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Location = new System.Drawing.Point(9, 34);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(100, 300);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "공지내용";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_tbx_notice_body);
            this.panelControl1.Location = new System.Drawing.Point(111, 34);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(408, 300);
            this.panelControl1.TabIndex = 4;
            // 
            // ctr_tbx_notice_body
            // 
            this.ctr_tbx_notice_body.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctr_tbx_notice_body.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctr_tbx_notice_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_tbx_notice_body.Location = new System.Drawing.Point(2, 2);
            this.ctr_tbx_notice_body.Name = "ctr_tbx_notice_body";
            this.ctr_tbx_notice_body.ReadOnly = true;
            this.ctr_tbx_notice_body.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.ctr_tbx_notice_body.Size = new System.Drawing.Size(404, 296);
            this.ctr_tbx_notice_body.TabIndex = 5;
            this.ctr_tbx_notice_body.TabStop = false;
            this.ctr_tbx_notice_body.Text = "";
            this.ctr_tbx_notice_body.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.ctr_tbx_notice_body_LinkClicked);
            // 
            // ctr_lbl_reg_info
            // 
            this.ctr_lbl_reg_info.Location = new System.Drawing.Point(12, 358);
            this.ctr_lbl_reg_info.Name = "ctr_lbl_reg_info";
            this.ctr_lbl_reg_info.Size = new System.Drawing.Size(0, 14);
            this.ctr_lbl_reg_info.TabIndex = 6;
            // 
            // FormDlgNoticeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 398);
            this.Controls.Add(this.ctr_lbl_reg_info);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ctr_btn_close);
            this.Controls.Add(this.ctr_tbx_notice_head);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FormDlgNoticeDetail";
            this.ShowInTaskbar = false;
            this.Text = "공지사항";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_notice_head.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_notice_head;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_reg_info;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.RichTextBox ctr_tbx_notice_body;
    }
}
