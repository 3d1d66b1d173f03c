namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgConfigOrderInputConnect
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.ctr_lbl_title = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_info_0 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_is_check_order_input_parsing = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_lbl_proc_message = new DevExpress.XtraEditors.LabelControl();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.ctr_lbl_head_use = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_head_type = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_head_input = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_head_listen = new DevExpress.XtraEditors.LabelControl();
            this.ctr_chk_connect_is_use_0 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_cbx_order_input_type_0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_input_port_num_0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_listen_port_num_0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_chk_connect_is_use_1 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_cbx_order_input_type_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_input_port_num_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_listen_port_num_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_chk_connect_is_use_2 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_cbx_order_input_type_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_input_port_num_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_listen_port_num_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_chk_connect_is_use_3 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_cbx_order_input_type_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_input_port_num_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_cbx_order_listen_port_num_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerSetupProc = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctr_lbl_title
            // 
            this.ctr_lbl_title.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.ctr_lbl_title.Appearance.Options.UseFont = true;
            this.ctr_lbl_title.Location = new System.Drawing.Point(12, 12);
            this.ctr_lbl_title.Size = new System.Drawing.Size(300, 20);
            this.ctr_lbl_title.TabIndex = 1;
            this.ctr_lbl_title.Text = "주문연동 V1 : 포트 연결 설정";
            this.ctr_lbl_title.Name = "ctr_lbl_title";
            this.Controls.Add(this.ctr_lbl_title);
            // 
            // ctr_lbl_info_0
            // 
            this.ctr_lbl_info_0.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_info_0.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ctr_lbl_info_0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_info_0.Location = new System.Drawing.Point(12, 38);
            this.ctr_lbl_info_0.Size = new System.Drawing.Size(560, 48);
            this.ctr_lbl_info_0.TabIndex = 2;
            this.ctr_lbl_info_0.Text = "POS 의 영수증 프린터를 [ 입력포트 ] 로 지정하고, 가상포트 쌍의 반대편을 [ 수신포트 ] 로 지정합니다.\r\n받은 영수증은 [ 단말기 통신설정 ] 의 영수증 프린터 포트로 그대로 출력됩니다.";
            this.ctr_lbl_info_0.Name = "ctr_lbl_info_0";
            this.Controls.Add(this.ctr_lbl_info_0);
            // 
            // ctr_btn_is_check_order_input_parsing
            // 
            this.ctr_btn_is_check_order_input_parsing.Location = new System.Drawing.Point(12, 92);
            this.ctr_btn_is_check_order_input_parsing.Size = new System.Drawing.Size(560, 26);
            this.ctr_btn_is_check_order_input_parsing.TabIndex = 3;
            this.ctr_btn_is_check_order_input_parsing.Text = "포트연결 프로그램 확인 / 자동설치";
            this.ctr_btn_is_check_order_input_parsing.Click += new System.EventHandler(this.ctr_btn_is_check_order_input_parsing_Click);
            this.ctr_btn_is_check_order_input_parsing.Name = "ctr_btn_is_check_order_input_parsing";
            this.Controls.Add(this.ctr_btn_is_check_order_input_parsing);
            // 
            // ctr_lbl_proc_message
            // 
            this.ctr_lbl_proc_message.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_proc_message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_proc_message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_proc_message.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_proc_message.Location = new System.Drawing.Point(12, 122);
            this.ctr_lbl_proc_message.Size = new System.Drawing.Size(560, 26);
            this.ctr_lbl_proc_message.TabIndex = 4;
            this.ctr_lbl_proc_message.Text = "...";
            this.ctr_lbl_proc_message.Name = "ctr_lbl_proc_message";
            this.Controls.Add(this.ctr_lbl_proc_message);
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new System.Drawing.Point(12, 152);
            this.progressBarTotal.Size = new System.Drawing.Size(560, 20);
            this.progressBarTotal.TabIndex = 5;
            this.progressBarTotal.Name = "progressBarTotal";
            this.Controls.Add(this.progressBarTotal);
            // 
            // ctr_lbl_head_use
            // 
            this.ctr_lbl_head_use.Location = new System.Drawing.Point(12, 184);
            this.ctr_lbl_head_use.TabIndex = 6;
            this.ctr_lbl_head_use.Text = "사용";
            this.ctr_lbl_head_use.Name = "ctr_lbl_head_use";
            this.Controls.Add(this.ctr_lbl_head_use);
            // 
            // ctr_lbl_head_type
            // 
            this.ctr_lbl_head_type.Location = new System.Drawing.Point(80, 184);
            this.ctr_lbl_head_type.TabIndex = 7;
            this.ctr_lbl_head_type.Text = "영수증 종류";
            this.ctr_lbl_head_type.Name = "ctr_lbl_head_type";
            this.Controls.Add(this.ctr_lbl_head_type);
            // 
            // ctr_lbl_head_input
            // 
            this.ctr_lbl_head_input.Location = new System.Drawing.Point(330, 184);
            this.ctr_lbl_head_input.TabIndex = 8;
            this.ctr_lbl_head_input.Text = "입력포트 (POS 출력)";
            this.ctr_lbl_head_input.Name = "ctr_lbl_head_input";
            this.Controls.Add(this.ctr_lbl_head_input);
            // 
            // ctr_lbl_head_listen
            // 
            this.ctr_lbl_head_listen.Location = new System.Drawing.Point(460, 184);
            this.ctr_lbl_head_listen.TabIndex = 9;
            this.ctr_lbl_head_listen.Text = "수신포트";
            this.ctr_lbl_head_listen.Name = "ctr_lbl_head_listen";
            this.Controls.Add(this.ctr_lbl_head_listen);
            // 
            // ctr_chk_connect_is_use_0
            // 
            this.ctr_chk_connect_is_use_0.Location = new System.Drawing.Point(12, 206);
            this.ctr_chk_connect_is_use_0.Properties.Caption = "연동 1";
            this.ctr_chk_connect_is_use_0.Size = new System.Drawing.Size(64, 20);
            this.ctr_chk_connect_is_use_0.TabIndex = 10;
            this.ctr_chk_connect_is_use_0.CheckedChanged += new System.EventHandler(this.ctr_chk_connect_is_use_CheckedChanged);
            this.ctr_chk_connect_is_use_0.Name = "ctr_chk_connect_is_use_0";
            this.Controls.Add(this.ctr_chk_connect_is_use_0);
            // 
            // ctr_cbx_order_input_type_0
            // 
            this.ctr_cbx_order_input_type_0.Location = new System.Drawing.Point(80, 206);
            this.ctr_cbx_order_input_type_0.Size = new System.Drawing.Size(240, 20);
            this.ctr_cbx_order_input_type_0.TabIndex = 11;
            this.ctr_cbx_order_input_type_0.Name = "ctr_cbx_order_input_type_0";
            this.Controls.Add(this.ctr_cbx_order_input_type_0);
            // 
            // ctr_cbx_order_input_port_num_0
            // 
            this.ctr_cbx_order_input_port_num_0.Location = new System.Drawing.Point(330, 206);
            this.ctr_cbx_order_input_port_num_0.Size = new System.Drawing.Size(120, 20);
            this.ctr_cbx_order_input_port_num_0.TabIndex = 12;
            this.ctr_cbx_order_input_port_num_0.Name = "ctr_cbx_order_input_port_num_0";
            this.Controls.Add(this.ctr_cbx_order_input_port_num_0);
            // 
            // ctr_cbx_order_listen_port_num_0
            // 
            this.ctr_cbx_order_listen_port_num_0.Location = new System.Drawing.Point(460, 206);
            this.ctr_cbx_order_listen_port_num_0.Size = new System.Drawing.Size(112, 20);
            this.ctr_cbx_order_listen_port_num_0.TabIndex = 13;
            this.ctr_cbx_order_listen_port_num_0.Name = "ctr_cbx_order_listen_port_num_0";
            this.Controls.Add(this.ctr_cbx_order_listen_port_num_0);
            // 
            // ctr_chk_connect_is_use_1
            // 
            this.ctr_chk_connect_is_use_1.Location = new System.Drawing.Point(12, 240);
            this.ctr_chk_connect_is_use_1.Properties.Caption = "연동 2";
            this.ctr_chk_connect_is_use_1.Size = new System.Drawing.Size(64, 20);
            this.ctr_chk_connect_is_use_1.TabIndex = 14;
            this.ctr_chk_connect_is_use_1.CheckedChanged += new System.EventHandler(this.ctr_chk_connect_is_use_CheckedChanged);
            this.ctr_chk_connect_is_use_1.Name = "ctr_chk_connect_is_use_1";
            this.Controls.Add(this.ctr_chk_connect_is_use_1);
            // 
            // ctr_cbx_order_input_type_1
            // 
            this.ctr_cbx_order_input_type_1.Location = new System.Drawing.Point(80, 240);
            this.ctr_cbx_order_input_type_1.Size = new System.Drawing.Size(240, 20);
            this.ctr_cbx_order_input_type_1.TabIndex = 15;
            this.ctr_cbx_order_input_type_1.Name = "ctr_cbx_order_input_type_1";
            this.Controls.Add(this.ctr_cbx_order_input_type_1);
            // 
            // ctr_cbx_order_input_port_num_1
            // 
            this.ctr_cbx_order_input_port_num_1.Location = new System.Drawing.Point(330, 240);
            this.ctr_cbx_order_input_port_num_1.Size = new System.Drawing.Size(120, 20);
            this.ctr_cbx_order_input_port_num_1.TabIndex = 16;
            this.ctr_cbx_order_input_port_num_1.Name = "ctr_cbx_order_input_port_num_1";
            this.Controls.Add(this.ctr_cbx_order_input_port_num_1);
            // 
            // ctr_cbx_order_listen_port_num_1
            // 
            this.ctr_cbx_order_listen_port_num_1.Location = new System.Drawing.Point(460, 240);
            this.ctr_cbx_order_listen_port_num_1.Size = new System.Drawing.Size(112, 20);
            this.ctr_cbx_order_listen_port_num_1.TabIndex = 17;
            this.ctr_cbx_order_listen_port_num_1.Name = "ctr_cbx_order_listen_port_num_1";
            this.Controls.Add(this.ctr_cbx_order_listen_port_num_1);
            // 
            // ctr_chk_connect_is_use_2
            // 
            this.ctr_chk_connect_is_use_2.Location = new System.Drawing.Point(12, 274);
            this.ctr_chk_connect_is_use_2.Properties.Caption = "연동 3";
            this.ctr_chk_connect_is_use_2.Size = new System.Drawing.Size(64, 20);
            this.ctr_chk_connect_is_use_2.TabIndex = 18;
            this.ctr_chk_connect_is_use_2.CheckedChanged += new System.EventHandler(this.ctr_chk_connect_is_use_CheckedChanged);
            this.ctr_chk_connect_is_use_2.Name = "ctr_chk_connect_is_use_2";
            this.Controls.Add(this.ctr_chk_connect_is_use_2);
            // 
            // ctr_cbx_order_input_type_2
            // 
            this.ctr_cbx_order_input_type_2.Location = new System.Drawing.Point(80, 274);
            this.ctr_cbx_order_input_type_2.Size = new System.Drawing.Size(240, 20);
            this.ctr_cbx_order_input_type_2.TabIndex = 19;
            this.ctr_cbx_order_input_type_2.Name = "ctr_cbx_order_input_type_2";
            this.Controls.Add(this.ctr_cbx_order_input_type_2);
            // 
            // ctr_cbx_order_input_port_num_2
            // 
            this.ctr_cbx_order_input_port_num_2.Location = new System.Drawing.Point(330, 274);
            this.ctr_cbx_order_input_port_num_2.Size = new System.Drawing.Size(120, 20);
            this.ctr_cbx_order_input_port_num_2.TabIndex = 20;
            this.ctr_cbx_order_input_port_num_2.Name = "ctr_cbx_order_input_port_num_2";
            this.Controls.Add(this.ctr_cbx_order_input_port_num_2);
            // 
            // ctr_cbx_order_listen_port_num_2
            // 
            this.ctr_cbx_order_listen_port_num_2.Location = new System.Drawing.Point(460, 274);
            this.ctr_cbx_order_listen_port_num_2.Size = new System.Drawing.Size(112, 20);
            this.ctr_cbx_order_listen_port_num_2.TabIndex = 21;
            this.ctr_cbx_order_listen_port_num_2.Name = "ctr_cbx_order_listen_port_num_2";
            this.Controls.Add(this.ctr_cbx_order_listen_port_num_2);
            // 
            // ctr_chk_connect_is_use_3
            // 
            this.ctr_chk_connect_is_use_3.Location = new System.Drawing.Point(12, 308);
            this.ctr_chk_connect_is_use_3.Properties.Caption = "연동 4";
            this.ctr_chk_connect_is_use_3.Size = new System.Drawing.Size(64, 20);
            this.ctr_chk_connect_is_use_3.TabIndex = 22;
            this.ctr_chk_connect_is_use_3.CheckedChanged += new System.EventHandler(this.ctr_chk_connect_is_use_CheckedChanged);
            this.ctr_chk_connect_is_use_3.Name = "ctr_chk_connect_is_use_3";
            this.Controls.Add(this.ctr_chk_connect_is_use_3);
            // 
            // ctr_cbx_order_input_type_3
            // 
            this.ctr_cbx_order_input_type_3.Location = new System.Drawing.Point(80, 308);
            this.ctr_cbx_order_input_type_3.Size = new System.Drawing.Size(240, 20);
            this.ctr_cbx_order_input_type_3.TabIndex = 23;
            this.ctr_cbx_order_input_type_3.Name = "ctr_cbx_order_input_type_3";
            this.Controls.Add(this.ctr_cbx_order_input_type_3);
            // 
            // ctr_cbx_order_input_port_num_3
            // 
            this.ctr_cbx_order_input_port_num_3.Location = new System.Drawing.Point(330, 308);
            this.ctr_cbx_order_input_port_num_3.Size = new System.Drawing.Size(120, 20);
            this.ctr_cbx_order_input_port_num_3.TabIndex = 24;
            this.ctr_cbx_order_input_port_num_3.Name = "ctr_cbx_order_input_port_num_3";
            this.Controls.Add(this.ctr_cbx_order_input_port_num_3);
            // 
            // ctr_cbx_order_listen_port_num_3
            // 
            this.ctr_cbx_order_listen_port_num_3.Location = new System.Drawing.Point(460, 308);
            this.ctr_cbx_order_listen_port_num_3.Size = new System.Drawing.Size(112, 20);
            this.ctr_cbx_order_listen_port_num_3.TabIndex = 25;
            this.ctr_cbx_order_listen_port_num_3.Name = "ctr_cbx_order_listen_port_num_3";
            this.Controls.Add(this.ctr_cbx_order_listen_port_num_3);
            // 
            // Button_save
            // 
            this.Button_save.Location = new System.Drawing.Point(390, 350);
            this.Button_save.Size = new System.Drawing.Size(87, 38);
            this.Button_save.TabIndex = 26;
            this.Button_save.Text = "저장";
            this.Button_save.Click += new System.EventHandler(this.Button_save_Click);
            this.Button_save.Name = "Button_save";
            this.Controls.Add(this.Button_save);
            // 
            // Button_cancel
            // 
            this.Button_cancel.Location = new System.Drawing.Point(485, 350);
            this.Button_cancel.Size = new System.Drawing.Size(87, 38);
            this.Button_cancel.TabIndex = 27;
            this.Button_cancel.Text = "취소";
            this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            this.Button_cancel.Name = "Button_cancel";
            this.Controls.Add(this.Button_cancel);
            // 
            // timerSetupProc
            // 
            this.timerSetupProc.Tick += new System.EventHandler(this.timerSetupProc_Tick);
            // 
            // FormDlgConfigOrderInputConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 400);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgConfigOrderInputConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주문연동 설정 (포트 연결)";
            this.Load += new System.EventHandler(this.FormDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_connect_is_use_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_port_num_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_listen_port_num_3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl ctr_lbl_title;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_info_0;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_is_check_order_input_parsing;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_proc_message;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_head_use;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_head_type;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_head_input;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_head_listen;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_connect_is_use_0;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_0;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_port_num_0;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_listen_port_num_0;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_connect_is_use_1;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_1;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_port_num_1;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_listen_port_num_1;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_connect_is_use_2;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_2;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_port_num_2;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_listen_port_num_2;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_connect_is_use_3;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_3;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_port_num_3;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_listen_port_num_3;
        private DevExpress.XtraEditors.SimpleButton Button_save;
        private DevExpress.XtraEditors.SimpleButton Button_cancel;
        private System.Windows.Forms.Timer timerSetupProc;
    }
}
