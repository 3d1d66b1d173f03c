namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgChargeCashPointCardPayKicc
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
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
            this.label11 = new System.Windows.Forms.Label();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ctr_tbx_req_auth_value = new System.Windows.Forms.TextBox();
            this.ctr_tbx_req_password = new System.Windows.Forms.TextBox();
            this.ctr_tbx_req_card_no = new System.Windows.Forms.TextBox();
            this.ctr_cbx_req_expire_mm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_tbx_req_product_amt = new System.Windows.Forms.TextBox();
            this.ctr_lbl_req_user_nm = new System.Windows.Forms.Label();
            this.ctr_cbx_req_user_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_req_expire_yy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctr_btn_request = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_cbx_req_card_cd = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_expire_mm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_user_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_expire_yy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_card_cd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(132, 290);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(157, 13);
            this.label11.TabIndex = 112;
            this.label11.Text = "법인은 사업자번호 10자리";
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.notice_close;
            this.ctr_btn_close.Location = new System.Drawing.Point(198, 340);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(121, 44);
            this.ctr_btn_close.TabIndex = 10;
            this.ctr_btn_close.Text = "취소닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(116, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 13);
            this.label10.TabIndex = 109;
            this.label10.Text = "※ 개인은 생년월일 6 자리";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(221, 214);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 108;
            this.label9.Text = "※ 앞 2 자리";
            // 
            // ctr_tbx_req_auth_value
            // 
            this.ctr_tbx_req_auth_value.Location = new System.Drawing.Point(116, 242);
            this.ctr_tbx_req_auth_value.Name = "ctr_tbx_req_auth_value";
            this.ctr_tbx_req_auth_value.Size = new System.Drawing.Size(203, 22);
            this.ctr_tbx_req_auth_value.TabIndex = 8;
            // 
            // ctr_tbx_req_password
            // 
            this.ctr_tbx_req_password.Location = new System.Drawing.Point(116, 209);
            this.ctr_tbx_req_password.MaxLength = 2;
            this.ctr_tbx_req_password.Name = "ctr_tbx_req_password";
            this.ctr_tbx_req_password.Size = new System.Drawing.Size(100, 22);
            this.ctr_tbx_req_password.TabIndex = 7;
            // 
            // ctr_tbx_req_card_no
            // 
            this.ctr_tbx_req_card_no.Location = new System.Drawing.Point(116, 114);
            this.ctr_tbx_req_card_no.MaxLength = 20;
            this.ctr_tbx_req_card_no.Name = "ctr_tbx_req_card_no";
            this.ctr_tbx_req_card_no.Size = new System.Drawing.Size(203, 22);
            this.ctr_tbx_req_card_no.TabIndex = 3;
            // 
            // ctr_cbx_req_expire_mm
            // 
            this.ctr_cbx_req_expire_mm.Location = new System.Drawing.Point(116, 146);
            this.ctr_cbx_req_expire_mm.Name = "ctr_cbx_req_expire_mm";
            this.ctr_cbx_req_expire_mm.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_cbx_req_expire_mm.Properties.Appearance.Options.UseFont = true;
            this.ctr_cbx_req_expire_mm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_req_expire_mm.Properties.DropDownRows = 20;
            this.ctr_cbx_req_expire_mm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ctr_cbx_req_expire_mm.Size = new System.Drawing.Size(100, 22);
            this.ctr_cbx_req_expire_mm.TabIndex = 4;
            // 
            // ctr_tbx_req_product_amt
            // 
            this.ctr_tbx_req_product_amt.ImeMode = System.Windows.Forms.ImeMode.Inherit;
            this.ctr_tbx_req_product_amt.Location = new System.Drawing.Point(116, 50);
            this.ctr_tbx_req_product_amt.MaxLength = 10;
            this.ctr_tbx_req_product_amt.Name = "ctr_tbx_req_product_amt";
            this.ctr_tbx_req_product_amt.Size = new System.Drawing.Size(203, 22);
            this.ctr_tbx_req_product_amt.TabIndex = 1;
            this.ctr_tbx_req_product_amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctr_tbx_req_product_amt.TextChanged += new System.EventHandler(this.ctr_tbx_req_product_amt_TextChanged);
            this.ctr_tbx_req_product_amt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctr_tbx_req_product_amt_KeyPress);
            // 
            // ctr_lbl_req_user_nm
            // 
            this.ctr_lbl_req_user_nm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctr_lbl_req_user_nm.Location = new System.Drawing.Point(116, 17);
            this.ctr_lbl_req_user_nm.Name = "ctr_lbl_req_user_nm";
            this.ctr_lbl_req_user_nm.Size = new System.Drawing.Size(203, 22);
            this.ctr_lbl_req_user_nm.TabIndex = 0;
            this.ctr_lbl_req_user_nm.Text = "구매자명";
            this.ctr_lbl_req_user_nm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctr_cbx_req_user_type
            // 
            this.ctr_cbx_req_user_type.Location = new System.Drawing.Point(116, 177);
            this.ctr_cbx_req_user_type.Name = "ctr_cbx_req_user_type";
            this.ctr_cbx_req_user_type.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_cbx_req_user_type.Properties.Appearance.Options.UseFont = true;
            this.ctr_cbx_req_user_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_req_user_type.Properties.DropDownRows = 20;
            this.ctr_cbx_req_user_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ctr_cbx_req_user_type.Size = new System.Drawing.Size(203, 22);
            this.ctr_cbx_req_user_type.TabIndex = 6;
            // 
            // ctr_cbx_req_expire_yy
            // 
            this.ctr_cbx_req_expire_yy.Location = new System.Drawing.Point(219, 146);
            this.ctr_cbx_req_expire_yy.Name = "ctr_cbx_req_expire_yy";
            this.ctr_cbx_req_expire_yy.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_cbx_req_expire_yy.Properties.Appearance.Options.UseFont = true;
            this.ctr_cbx_req_expire_yy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_req_expire_yy.Properties.DropDownRows = 20;
            this.ctr_cbx_req_expire_yy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ctr_cbx_req_expire_yy.Size = new System.Drawing.Size(100, 22);
            this.ctr_cbx_req_expire_yy.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(16, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 22);
            this.label8.TabIndex = 11;
            this.label8.Text = "구매자명";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(16, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 22);
            this.label7.TabIndex = 98;
            this.label7.Text = "결제금액";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(16, 242);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 22);
            this.label6.TabIndex = 97;
            this.label6.Text = "인증번호";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(16, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 22);
            this.label5.TabIndex = 96;
            this.label5.Text = "비밀번호";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(16, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 22);
            this.label4.TabIndex = 95;
            this.label4.Text = "카드구분";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(16, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 22);
            this.label3.TabIndex = 94;
            this.label3.Text = "유효기간";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(16, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 22);
            this.label2.TabIndex = 93;
            this.label2.Text = "카드사";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(16, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 22);
            this.label1.TabIndex = 92;
            this.label1.Text = "카드번호";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctr_btn_request
            // 
            this.ctr_btn_request.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.shop_cash_list_32x32;
            this.ctr_btn_request.Location = new System.Drawing.Point(16, 340);
            this.ctr_btn_request.Name = "ctr_btn_request";
            this.ctr_btn_request.Size = new System.Drawing.Size(160, 44);
            this.ctr_btn_request.TabIndex = 9;
            this.ctr_btn_request.Text = "카드 결제요청";
            this.ctr_btn_request.Click += new System.EventHandler(this.ctr_btn_request_Click);
            // 
            // ctr_cbx_req_card_cd
            // 
            this.ctr_cbx_req_card_cd.Location = new System.Drawing.Point(116, 82);
            this.ctr_cbx_req_card_cd.Name = "ctr_cbx_req_card_cd";
            this.ctr_cbx_req_card_cd.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_cbx_req_card_cd.Properties.Appearance.Options.UseFont = true;
            this.ctr_cbx_req_card_cd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_req_card_cd.Properties.DropDownRows = 30;
            this.ctr_cbx_req_card_cd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ctr_cbx_req_card_cd.Size = new System.Drawing.Size(203, 22);
            this.ctr_cbx_req_card_cd.TabIndex = 2;
            // 
            // FormDlgChargeCashPointCardPayKicc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(336, 399);
            this.ControlBox = true;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ctr_btn_close);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ctr_tbx_req_auth_value);
            this.Controls.Add(this.ctr_tbx_req_password);
            this.Controls.Add(this.ctr_tbx_req_card_no);
            this.Controls.Add(this.ctr_cbx_req_expire_mm);
            this.Controls.Add(this.ctr_tbx_req_product_amt);
            this.Controls.Add(this.ctr_lbl_req_user_nm);
            this.Controls.Add(this.ctr_cbx_req_user_type);
            this.Controls.Add(this.ctr_cbx_req_expire_yy);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctr_btn_request);
            this.Controls.Add(this.ctr_cbx_req_card_cd);
            this.Name = "FormDlgChargeCashPointCardPayKicc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "상점적립금 충전 - 카드결제";
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_expire_mm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_user_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_expire_yy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_req_card_cd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton ctr_btn_request;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_req_card_cd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_req_expire_yy;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_req_user_type;
        private System.Windows.Forms.Label ctr_lbl_req_user_nm;
        private System.Windows.Forms.TextBox ctr_tbx_req_product_amt;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_req_expire_mm;
        private System.Windows.Forms.TextBox ctr_tbx_req_card_no;
        private System.Windows.Forms.TextBox ctr_tbx_req_password;
        private System.Windows.Forms.TextBox ctr_tbx_req_auth_value;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private System.Windows.Forms.Label label11;
    }
}
