namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormPopupNotify
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer_close.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.memo_message = new DevExpress.XtraEditors.MemoEdit();
            this.panel_bottom = new DevExpress.XtraEditors.PanelControl();
            this.label_recv_datetime = new DevExpress.XtraEditors.LabelControl();
            this.button_ok = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_message.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(358, 30);
            this.panel_caption.TabIndex = 0;
            // 
            // label_title
            // 
            this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_title.AutoEllipsis = true;
            this.label_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.label_title.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Location = new System.Drawing.Point(8, 5);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(314, 20);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "알림";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.Location = new System.Drawing.Point(328, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(26, 24);
            this.btn_close.TabIndex = 1;
            this.btn_close.TabStop = false;
            this.btn_close.Text = "X";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.White;
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.memo_message);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(1, 31);
            this.panel_body.Name = "panel_body";
            this.panel_body.Padding = new System.Windows.Forms.Padding(8, 6, 8, 2);
            this.panel_body.Size = new System.Drawing.Size(358, 102);
            this.panel_body.TabIndex = 1;
            // 
            // memo_message
            // 
            this.memo_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memo_message.Location = new System.Drawing.Point(8, 6);
            this.memo_message.Name = "memo_message";
            this.memo_message.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memo_message.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F);
            this.memo_message.Properties.Appearance.Options.UseBackColor = true;
            this.memo_message.Properties.Appearance.Options.UseFont = true;
            this.memo_message.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memo_message.Properties.ReadOnly = true;
            this.memo_message.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memo_message.Size = new System.Drawing.Size(342, 94);
            this.memo_message.TabIndex = 0;
            this.memo_message.TabStop = false;
            this.memo_message.MouseEnter += new System.EventHandler(this.memo_message_MouseEnter);
            this.memo_message.MouseLeave += new System.EventHandler(this.memo_message_MouseLeave);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Appearance.BackColor = System.Drawing.Color.White;
            this.panel_bottom.Appearance.Options.UseBackColor = true;
            this.panel_bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_bottom.Controls.Add(this.label_recv_datetime);
            this.panel_bottom.Controls.Add(this.button_ok);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(1, 133);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(358, 36);
            this.panel_bottom.TabIndex = 2;
            // 
            // label_recv_datetime
            // 
            this.label_recv_datetime.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.label_recv_datetime.Appearance.Options.UseForeColor = true;
            this.label_recv_datetime.Location = new System.Drawing.Point(10, 11);
            this.label_recv_datetime.Name = "label_recv_datetime";
            this.label_recv_datetime.Size = new System.Drawing.Size(110, 14);
            this.label_recv_datetime.TabIndex = 0;
            this.label_recv_datetime.Text = "";
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.Location = new System.Drawing.Point(268, 5);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(82, 26);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "확인";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // FormPopupNotify
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Name = "FormPopupNotify";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "알림";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memo_message.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.MemoEdit memo_message;
        private DevExpress.XtraEditors.PanelControl panel_bottom;
        private DevExpress.XtraEditors.LabelControl label_recv_datetime;
        private DevExpress.XtraEditors.SimpleButton button_ok;
    }
}
