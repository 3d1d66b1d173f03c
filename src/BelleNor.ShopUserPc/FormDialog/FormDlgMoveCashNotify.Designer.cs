namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgMoveCashNotify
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
            this.ctr_btn_confirm = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_tbx_notice_head = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_tbx_notice_body = new System.Windows.Forms.RichTextBox();
            this.ctr_label_left_message_count = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_notice_head.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctr_btn_confirm
            // 
            this.ctr_btn_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_confirm.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.ctr_btn_confirm.Location = new System.Drawing.Point(211, 214);
            this.ctr_btn_confirm.Name = "ctr_btn_confirm";
            this.ctr_btn_confirm.Size = new System.Drawing.Size(160, 42);
            this.ctr_btn_confirm.TabIndex = 0;
            this.ctr_btn_confirm.Text = "확인 (다음)";
            this.ctr_btn_confirm.Click += new System.EventHandler(this.ctr_btn_confirm_Click);
            // 
            // ctr_tbx_notice_head
            // 
            this.ctr_tbx_notice_head.Location = new System.Drawing.Point(62, 12);
            this.ctr_tbx_notice_head.Name = "ctr_tbx_notice_head";
            this.ctr_tbx_notice_head.Properties.AutoHeight = false;
            this.ctr_tbx_notice_head.Properties.ReadOnly = true;
            this.ctr_tbx_notice_head.Size = new System.Drawing.Size(307, 31);
            this.ctr_tbx_notice_head.TabIndex = 29;
            this.ctr_tbx_notice_head.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Location = new System.Drawing.Point(9, 49);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(47, 136);
            this.labelControl7.TabIndex = 32;
            this.labelControl7.Text = "변경\r\n내역";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(9, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(47, 31);
            this.labelControl6.TabIndex = 33;
            this.labelControl6.Text = "제목";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_tbx_notice_body);
            this.panelControl1.Location = new System.Drawing.Point(62, 49);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(309, 136);
            this.panelControl1.TabIndex = 35;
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
            this.ctr_tbx_notice_body.Size = new System.Drawing.Size(305, 132);
            this.ctr_tbx_notice_body.TabIndex = 35;
            this.ctr_tbx_notice_body.TabStop = false;
            this.ctr_tbx_notice_body.Text = "";
            // 
            // ctr_label_left_message_count
            // 
            this.ctr_label_left_message_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_label_left_message_count.AutoSize = true;
            this.ctr_label_left_message_count.Location = new System.Drawing.Point(85, 243);
            this.ctr_label_left_message_count.Name = "ctr_label_left_message_count";
            this.ctr_label_left_message_count.Size = new System.Drawing.Size(84, 13);
            this.ctr_label_left_message_count.TabIndex = 36;
            this.ctr_label_left_message_count.Text = "남은 메시지: ";
            // 
            // FormDlgMoveCashNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 268);
            this.ControlBox = true;
            this.Controls.Add(this.ctr_label_left_message_count);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ctr_btn_confirm);
            this.Controls.Add(this.ctr_tbx_notice_head);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormDlgMoveCashNotify";
            this.Text = "적립금 이동 알림";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_notice_head.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton ctr_btn_confirm;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_notice_head;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.RichTextBox ctr_tbx_notice_body;
        private System.Windows.Forms.Label ctr_label_left_message_count;
    }
}
