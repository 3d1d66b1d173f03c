namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgTestOrderInput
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
            this.ctr_lbl_target = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_target = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_btn_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_lbl_sample = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_sample = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_chk_escpos = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_memo_receipt = new DevExpress.XtraEditors.MemoEdit();
            this.ctr_lbl_result = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_send = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_target.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_sample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_escpos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_memo_receipt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctr_lbl_target
            // 
            this.ctr_lbl_target.Location = new System.Drawing.Point(12, 16);
            this.ctr_lbl_target.TabIndex = 1;
            this.ctr_lbl_target.Text = "보낼 곳";
            this.ctr_lbl_target.Name = "ctr_lbl_target";
            this.Controls.Add(this.ctr_lbl_target);
            // 
            // ctr_cbx_target
            // 
            this.ctr_cbx_target.Location = new System.Drawing.Point(80, 12);
            this.ctr_cbx_target.Size = new System.Drawing.Size(330, 20);
            this.ctr_cbx_target.TabIndex = 2;
            this.ctr_cbx_target.Name = "ctr_cbx_target";
            this.Controls.Add(this.ctr_cbx_target);
            // 
            // ctr_btn_refresh
            // 
            this.ctr_btn_refresh.Location = new System.Drawing.Point(416, 10);
            this.ctr_btn_refresh.Size = new System.Drawing.Size(76, 24);
            this.ctr_btn_refresh.TabIndex = 3;
            this.ctr_btn_refresh.Text = "새로고침";
            this.ctr_btn_refresh.Click += new System.EventHandler(this.ctr_btn_refresh_Click);
            this.ctr_btn_refresh.Name = "ctr_btn_refresh";
            this.Controls.Add(this.ctr_btn_refresh);
            // 
            // ctr_lbl_sample
            // 
            this.ctr_lbl_sample.Location = new System.Drawing.Point(12, 46);
            this.ctr_lbl_sample.TabIndex = 4;
            this.ctr_lbl_sample.Text = "샘플";
            this.ctr_lbl_sample.Name = "ctr_lbl_sample";
            this.Controls.Add(this.ctr_lbl_sample);
            // 
            // ctr_cbx_sample
            // 
            this.ctr_cbx_sample.Location = new System.Drawing.Point(80, 42);
            this.ctr_cbx_sample.Size = new System.Drawing.Size(200, 20);
            this.ctr_cbx_sample.TabIndex = 5;
            this.ctr_cbx_sample.SelectedIndexChanged += new System.EventHandler(this.ctr_cbx_sample_SelectedIndexChanged);
            this.ctr_cbx_sample.Name = "ctr_cbx_sample";
            this.Controls.Add(this.ctr_cbx_sample);
            // 
            // ctr_chk_escpos
            // 
            this.ctr_chk_escpos.Location = new System.Drawing.Point(290, 42);
            this.ctr_chk_escpos.Properties.Caption = "ESC/POS 시작·끝 명령 붙이기";
            this.ctr_chk_escpos.Size = new System.Drawing.Size(200, 20);
            this.ctr_chk_escpos.Checked = true;
            this.ctr_chk_escpos.TabIndex = 6;
            this.ctr_chk_escpos.Name = "ctr_chk_escpos";
            this.Controls.Add(this.ctr_chk_escpos);
            // 
            // ctr_memo_receipt
            // 
            this.ctr_memo_receipt.Location = new System.Drawing.Point(12, 72);
            this.ctr_memo_receipt.Size = new System.Drawing.Size(480, 300);
            this.ctr_memo_receipt.TabIndex = 7;
            this.ctr_memo_receipt.Name = "ctr_memo_receipt";
            this.Controls.Add(this.ctr_memo_receipt);
            // 
            // ctr_lbl_result
            // 
            this.ctr_lbl_result.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_result.Location = new System.Drawing.Point(12, 382);
            this.ctr_lbl_result.Size = new System.Drawing.Size(480, 20);
            this.ctr_lbl_result.TabIndex = 8;
            this.ctr_lbl_result.Text = "";
            this.ctr_lbl_result.Name = "ctr_lbl_result";
            this.Controls.Add(this.ctr_lbl_result);
            // 
            // ctr_btn_send
            // 
            this.ctr_btn_send.Location = new System.Drawing.Point(310, 410);
            this.ctr_btn_send.Size = new System.Drawing.Size(87, 38);
            this.ctr_btn_send.TabIndex = 9;
            this.ctr_btn_send.Text = "보내기";
            this.ctr_btn_send.Click += new System.EventHandler(this.ctr_btn_send_Click);
            this.ctr_btn_send.Name = "ctr_btn_send";
            this.Controls.Add(this.ctr_btn_send);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Location = new System.Drawing.Point(405, 410);
            this.ctr_btn_close.Size = new System.Drawing.Size(87, 38);
            this.ctr_btn_close.TabIndex = 10;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.Controls.Add(this.ctr_btn_close);
            // 
            // FormDlgTestOrderInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 460);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgTestOrderInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주문연동 기능 테스트";
            this.Load += new System.EventHandler(this.FormDlgTestOrderInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_target.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_sample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_escpos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_memo_receipt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl ctr_lbl_target;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_target;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_refresh;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_sample;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_sample;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_escpos;
        private DevExpress.XtraEditors.MemoEdit ctr_memo_receipt;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_result;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_send;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}
