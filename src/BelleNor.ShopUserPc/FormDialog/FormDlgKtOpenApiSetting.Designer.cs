namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgKtOpenApiSetting
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctrChk_KtOpenApi_IsUse = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ctrTxt_ConnectionStatus = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.ctrBtn_ModuleUnregister = new System.Windows.Forms.Button();
            this.ctrBtn_ModuleRegister = new System.Windows.Forms.Button();
            this.ctrBtn_Setting = new System.Windows.Forms.Button();
            this.ctrBtn_Logout = new System.Windows.Forms.Button();
            this.ctrBtn_Kickout = new System.Windows.Forms.Button();
            this.ctrBtn_Login = new System.Windows.Forms.Button();
            this.ctrBtn_LineJoin = new System.Windows.Forms.Button();
            this.ctrBtn_Help = new System.Windows.Forms.Button();
            this.ctrBtn_FindPassword = new System.Windows.Forms.Button();
            this.ctrBtn_Register = new System.Windows.Forms.Button();
            this.ctrLbl_CPCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ctrTxt_UserID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.ctrTxt_UserPW = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctrBtn_PhoneList = new System.Windows.Forms.Button();
            this.ctrGrid_PhoneList = new System.Windows.Forms.DataGridView();
            this.colTelNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCtc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterCall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTollLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalCall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSmsSend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSmsRecv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMainNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecvTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrTxt_DisplayNum = new System.Windows.Forms.TextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.btnSendSMS = new System.Windows.Forms.Button();
            this.ctrCbx_SMSCallNum = new System.Windows.Forms.ComboBox();
            this.ctrTxt_SMSMsg = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrChk_KtOpenApi_IsUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_ConnectionStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_UserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_UserPW.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrGrid_PhoneList)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctrChk_KtOpenApi_IsUse);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.ctrTxt_ConnectionStatus);
            this.groupBox1.Controls.Add(this.labelControl9);
            this.groupBox1.Controls.Add(this.ctrBtn_ModuleUnregister);
            this.groupBox1.Controls.Add(this.ctrBtn_ModuleRegister);
            this.groupBox1.Controls.Add(this.ctrBtn_Setting);
            this.groupBox1.Controls.Add(this.ctrBtn_Logout);
            this.groupBox1.Controls.Add(this.ctrBtn_Kickout);
            this.groupBox1.Controls.Add(this.ctrBtn_Login);
            this.groupBox1.Controls.Add(this.ctrBtn_LineJoin);
            this.groupBox1.Controls.Add(this.ctrBtn_Help);
            this.groupBox1.Controls.Add(this.ctrBtn_FindPassword);
            this.groupBox1.Controls.Add(this.ctrBtn_Register);
            this.groupBox1.Controls.Add(this.ctrLbl_CPCode);
            this.groupBox1.Controls.Add(this.labelControl6);
            this.groupBox1.Controls.Add(this.ctrTxt_UserID);
            this.groupBox1.Controls.Add(this.labelControl5);
            this.groupBox1.Controls.Add(this.labelControl8);
            this.groupBox1.Controls.Add(this.ctrTxt_UserPW);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 240);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 로그인";
            // 
            // ctrChk_KtOpenApi_IsUse
            // 
            this.ctrChk_KtOpenApi_IsUse.Location = new System.Drawing.Point(10, 72);
            this.ctrChk_KtOpenApi_IsUse.Name = "ctrChk_KtOpenApi_IsUse";
            this.ctrChk_KtOpenApi_IsUse.Properties.Caption = "KT 통화매니저 사용";
            this.ctrChk_KtOpenApi_IsUse.Size = new System.Drawing.Size(191, 20);
            this.ctrChk_KtOpenApi_IsUse.TabIndex = 68;
            this.ctrChk_KtOpenApi_IsUse.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctrChk_KtOpenApi_IsUse_EditValueChanging);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Location = new System.Drawing.Point(248, 93);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(236, 18);
            this.labelControl3.TabIndex = 67;
            this.labelControl3.Text = " KT 통화매니저 연동모듈 레지스트리";
            // 
            // ctrTxt_ConnectionStatus
            // 
            this.ctrTxt_ConnectionStatus.Location = new System.Drawing.Point(120, 210);
            this.ctrTxt_ConnectionStatus.Name = "ctrTxt_ConnectionStatus";
            this.ctrTxt_ConnectionStatus.Properties.AutoHeight = false;
            this.ctrTxt_ConnectionStatus.Properties.Mask.EditMask = @"\d?\d?\d?-\d\d\d\d-\d\d\d\d";
            this.ctrTxt_ConnectionStatus.Properties.ReadOnly = true;
            this.ctrTxt_ConnectionStatus.Size = new System.Drawing.Size(357, 20);
            this.ctrTxt_ConnectionStatus.TabIndex = 66;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl9.Location = new System.Drawing.Point(10, 209);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl9.Size = new System.Drawing.Size(108, 20);
            this.labelControl9.TabIndex = 65;
            this.labelControl9.Text = "메시지";
            // 
            // ctrBtn_ModuleUnregister
            // 
            this.ctrBtn_ModuleUnregister.Location = new System.Drawing.Point(362, 115);
            this.ctrBtn_ModuleUnregister.Name = "ctrBtn_ModuleUnregister";
            this.ctrBtn_ModuleUnregister.Size = new System.Drawing.Size(64, 26);
            this.ctrBtn_ModuleUnregister.TabIndex = 64;
            this.ctrBtn_ModuleUnregister.TabStop = false;
            this.ctrBtn_ModuleUnregister.Text = "해제";
            this.ctrBtn_ModuleUnregister.UseVisualStyleBackColor = true;
            this.ctrBtn_ModuleUnregister.Click += new System.EventHandler(this.ctrBtn_ModuleUnregister_Click);
            // 
            // ctrBtn_ModuleRegister
            // 
            this.ctrBtn_ModuleRegister.Location = new System.Drawing.Point(292, 115);
            this.ctrBtn_ModuleRegister.Name = "ctrBtn_ModuleRegister";
            this.ctrBtn_ModuleRegister.Size = new System.Drawing.Size(64, 26);
            this.ctrBtn_ModuleRegister.TabIndex = 7;
            this.ctrBtn_ModuleRegister.TabStop = false;
            this.ctrBtn_ModuleRegister.Text = "등록";
            this.ctrBtn_ModuleRegister.UseVisualStyleBackColor = true;
            this.ctrBtn_ModuleRegister.Click += new System.EventHandler(this.ctrBtn_ModuleRegister_Click);
            // 
            // ctrBtn_Setting
            // 
            this.ctrBtn_Setting.Location = new System.Drawing.Point(362, 178);
            this.ctrBtn_Setting.Name = "ctrBtn_Setting";
            this.ctrBtn_Setting.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Setting.TabIndex = 10;
            this.ctrBtn_Setting.TabStop = false;
            this.ctrBtn_Setting.Text = "환경설정";
            this.ctrBtn_Setting.UseVisualStyleBackColor = true;
            this.ctrBtn_Setting.Click += new System.EventHandler(this.ctrBtn_Setting_Click);
            // 
            // ctrBtn_Logout
            // 
            this.ctrBtn_Logout.Location = new System.Drawing.Point(127, 147);
            this.ctrBtn_Logout.Name = "ctrBtn_Logout";
            this.ctrBtn_Logout.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Logout.TabIndex = 4;
            this.ctrBtn_Logout.TabStop = false;
            this.ctrBtn_Logout.Text = "로그아웃";
            this.ctrBtn_Logout.UseVisualStyleBackColor = true;
            this.ctrBtn_Logout.Click += new System.EventHandler(this.ctrBtn_Logout_Click);
            // 
            // ctrBtn_Kickout
            // 
            this.ctrBtn_Kickout.Location = new System.Drawing.Point(248, 147);
            this.ctrBtn_Kickout.Name = "ctrBtn_Kickout";
            this.ctrBtn_Kickout.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Kickout.TabIndex = 5;
            this.ctrBtn_Kickout.TabStop = false;
            this.ctrBtn_Kickout.Text = "기존로그인해제";
            this.ctrBtn_Kickout.UseVisualStyleBackColor = true;
            this.ctrBtn_Kickout.Click += new System.EventHandler(this.ctrBtn_Kickout_Click);
            // 
            // ctrBtn_Login
            // 
            this.ctrBtn_Login.Location = new System.Drawing.Point(10, 147);
            this.ctrBtn_Login.Name = "ctrBtn_Login";
            this.ctrBtn_Login.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Login.TabIndex = 3;
            this.ctrBtn_Login.Text = "로그인";
            this.ctrBtn_Login.UseVisualStyleBackColor = true;
            this.ctrBtn_Login.Click += new System.EventHandler(this.ctrBtn_Login_Click);
            // 
            // ctrBtn_LineJoin
            // 
            this.ctrBtn_LineJoin.Location = new System.Drawing.Point(362, 147);
            this.ctrBtn_LineJoin.Name = "ctrBtn_LineJoin";
            this.ctrBtn_LineJoin.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_LineJoin.TabIndex = 6;
            this.ctrBtn_LineJoin.TabStop = false;
            this.ctrBtn_LineJoin.Text = "회선청약";
            this.ctrBtn_LineJoin.UseVisualStyleBackColor = true;
            this.ctrBtn_LineJoin.Click += new System.EventHandler(this.ctrBtn_LineJoin_Click);
            // 
            // ctrBtn_Help
            // 
            this.ctrBtn_Help.Location = new System.Drawing.Point(245, 178);
            this.ctrBtn_Help.Name = "ctrBtn_Help";
            this.ctrBtn_Help.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Help.TabIndex = 9;
            this.ctrBtn_Help.TabStop = false;
            this.ctrBtn_Help.Text = "도움말";
            this.ctrBtn_Help.UseVisualStyleBackColor = true;
            this.ctrBtn_Help.Click += new System.EventHandler(this.ctrBtn_Help_Click);
            // 
            // ctrBtn_FindPassword
            // 
            this.ctrBtn_FindPassword.Location = new System.Drawing.Point(127, 178);
            this.ctrBtn_FindPassword.Name = "ctrBtn_FindPassword";
            this.ctrBtn_FindPassword.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_FindPassword.TabIndex = 8;
            this.ctrBtn_FindPassword.TabStop = false;
            this.ctrBtn_FindPassword.Text = "패스워드찾기";
            this.ctrBtn_FindPassword.UseVisualStyleBackColor = true;
            this.ctrBtn_FindPassword.Click += new System.EventHandler(this.ctrBtn_FindPassword_Click);
            // 
            // ctrBtn_Register
            // 
            this.ctrBtn_Register.Location = new System.Drawing.Point(10, 178);
            this.ctrBtn_Register.Name = "ctrBtn_Register";
            this.ctrBtn_Register.Size = new System.Drawing.Size(115, 25);
            this.ctrBtn_Register.TabIndex = 7;
            this.ctrBtn_Register.TabStop = false;
            this.ctrBtn_Register.Text = "회원가입";
            this.ctrBtn_Register.UseVisualStyleBackColor = true;
            this.ctrBtn_Register.Click += new System.EventHandler(this.ctrBtn_Register_Click);
            // 
            // ctrLbl_CPCode
            // 
            this.ctrLbl_CPCode.Appearance.Font = new System.Drawing.Font("Dotum", 9.75F, System.Drawing.FontStyle.Bold);
            this.ctrLbl_CPCode.Appearance.Options.UseFont = true;
            this.ctrLbl_CPCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctrLbl_CPCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctrLbl_CPCode.Location = new System.Drawing.Point(293, 72);
            this.ctrLbl_CPCode.Name = "ctrLbl_CPCode";
            this.ctrLbl_CPCode.Size = new System.Drawing.Size(146, 18);
            this.ctrLbl_CPCode.TabIndex = 56;
            this.ctrLbl_CPCode.Text = "※ CP코드: 70526";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl6.Location = new System.Drawing.Point(10, 45);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(479, 18);
            this.labelControl6.TabIndex = 55;
            this.labelControl6.Text = "• 기존고객은 KT 고객센터에 연락 후 회선청약 변경 요청 후 재로그인";
            // 
            // ctrTxt_UserID
            // 
            this.ctrTxt_UserID.Location = new System.Drawing.Point(120, 95);
            this.ctrTxt_UserID.Name = "ctrTxt_UserID";
            this.ctrTxt_UserID.Properties.AutoHeight = false;
            this.ctrTxt_UserID.Size = new System.Drawing.Size(122, 20);
            this.ctrTxt_UserID.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(10, 95);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl5.Size = new System.Drawing.Size(108, 20);
            this.labelControl5.TabIndex = 53;
            this.labelControl5.Text = "아이디";
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl8.Location = new System.Drawing.Point(10, 21);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(479, 18);
            this.labelControl8.TabIndex = 51;
            this.labelControl8.Text = "• 신규고객은 아래의 회선청약 메뉴 혹은 KT 고객센터에 전화하여 회선청약 진행";
            // 
            // ctrTxt_UserPW
            // 
            this.ctrTxt_UserPW.Location = new System.Drawing.Point(120, 121);
            this.ctrTxt_UserPW.Name = "ctrTxt_UserPW";
            this.ctrTxt_UserPW.Properties.AutoHeight = false;
            this.ctrTxt_UserPW.Properties.UseSystemPasswordChar = true;
            this.ctrTxt_UserPW.Size = new System.Drawing.Size(122, 20);
            this.ctrTxt_UserPW.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(10, 121);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl2.Size = new System.Drawing.Size(108, 20);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "비밀번호";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctrBtn_PhoneList);
            this.groupBox2.Controls.Add(this.ctrGrid_PhoneList);
            this.groupBox2.Font = new System.Drawing.Font("Dotum", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(8, 254);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(489, 214);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "전화 리스트";
            // 
            // ctrBtn_PhoneList
            // 
            this.ctrBtn_PhoneList.Location = new System.Drawing.Point(15, 16);
            this.ctrBtn_PhoneList.Name = "ctrBtn_PhoneList";
            this.ctrBtn_PhoneList.Size = new System.Drawing.Size(201, 23);
            this.ctrBtn_PhoneList.TabIndex = 11;
            this.ctrBtn_PhoneList.Text = "등록된 전화 리스트 가져오기";
            this.ctrBtn_PhoneList.UseVisualStyleBackColor = true;
            this.ctrBtn_PhoneList.Click += new System.EventHandler(this.ctrBtn_PhoneList_Click);
            // 
            // ctrGrid_PhoneList
            // 
            this.ctrGrid_PhoneList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrGrid_PhoneList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.ctrGrid_PhoneList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrGrid_PhoneList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTelNum,
            this.colCtc,
            this.colInterCall,
            this.colTollLine,
            this.colLocalCall,
            this.colMobile,
            this.colCid,
            this.colSmsSend,
            this.colSmsRecv,
            this.colMainNum,
            this.colLineState,
            this.colRecvTel});
            this.ctrGrid_PhoneList.Location = new System.Drawing.Point(15, 43);
            this.ctrGrid_PhoneList.Name = "ctrGrid_PhoneList";
            this.ctrGrid_PhoneList.RowTemplate.Height = 23;
            this.ctrGrid_PhoneList.Size = new System.Drawing.Size(462, 163);
            this.ctrGrid_PhoneList.TabIndex = 1;
            // 
            // colTelNum
            // 
            this.colTelNum.HeaderText = "전화번호";
            this.colTelNum.Name = "colTelNum";
            this.colTelNum.Width = 66;
            // 
            // colCtc
            // 
            this.colCtc.HeaderText = "발신 가능 여부";
            this.colCtc.Name = "colCtc";
            this.colCtc.Width = 85;
            // 
            // colInterCall
            // 
            this.colInterCall.HeaderText = "국제전화 가능 여부 ";
            this.colInterCall.Name = "colInterCall";
            this.colInterCall.Width = 93;
            // 
            // colTollLine
            // 
            this.colTollLine.HeaderText = "시외전화 가능 여부";
            this.colTollLine.Name = "colTollLine";
            this.colTollLine.Width = 93;
            // 
            // colLocalCall
            // 
            this.colLocalCall.HeaderText = "시내전화 가능 여부";
            this.colLocalCall.Name = "colLocalCall";
            this.colLocalCall.Width = 93;
            // 
            // colMobile
            // 
            this.colMobile.HeaderText = "휴대전화 가능 여부";
            this.colMobile.Name = "colMobile";
            this.colMobile.Width = 93;
            // 
            // colCid
            // 
            this.colCid.HeaderText = "발신정보 표시 가능 여부";
            this.colCid.Name = "colCid";
            this.colCid.Width = 108;
            // 
            // colSmsSend
            // 
            this.colSmsSend.HeaderText = "SMS 발신 가능 여부";
            this.colSmsSend.Name = "colSmsSend";
            this.colSmsSend.Width = 97;
            // 
            // colSmsRecv
            // 
            this.colSmsRecv.HeaderText = "SMS 수신 가능 여부";
            this.colSmsRecv.Name = "colSmsRecv";
            this.colSmsRecv.Width = 97;
            // 
            // colMainNum
            // 
            this.colMainNum.HeaderText = "대표발신 번호";
            this.colMainNum.Name = "colMainNum";
            this.colMainNum.Width = 81;
            // 
            // colLineState
            // 
            this.colLineState.HeaderText = "회선상태";
            this.colLineState.Name = "colLineState";
            this.colLineState.Width = 66;
            // 
            // colRecvTel
            // 
            this.colRecvTel.HeaderText = "착신전환 번호";
            this.colRecvTel.Name = "colRecvTel";
            this.colRecvTel.Width = 81;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelControl1);
            this.groupBox4.Controls.Add(this.ctrTxt_DisplayNum);
            this.groupBox4.Controls.Add(this.labelControl4);
            this.groupBox4.Controls.Add(this.labelControl10);
            this.groupBox4.Controls.Add(this.btnSendSMS);
            this.groupBox4.Controls.Add(this.ctrCbx_SMSCallNum);
            this.groupBox4.Controls.Add(this.ctrTxt_SMSMsg);
            this.groupBox4.Font = new System.Drawing.Font("Dotum", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox4.Location = new System.Drawing.Point(8, 474);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(489, 156);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "문자기능";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(245, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl1.Size = new System.Drawing.Size(108, 21);
            this.labelControl1.TabIndex = 69;
            this.labelControl1.Text = "회신전화번호";
            // 
            // ctrTxt_DisplayNum
            // 
            this.ctrTxt_DisplayNum.Location = new System.Drawing.Point(359, 21);
            this.ctrTxt_DisplayNum.Name = "ctrTxt_DisplayNum";
            this.ctrTxt_DisplayNum.Size = new System.Drawing.Size(115, 22);
            this.ctrTxt_DisplayNum.TabIndex = 13;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(10, 46);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl4.Size = new System.Drawing.Size(108, 73);
            this.labelControl4.TabIndex = 68;
            this.labelControl4.Text = "보낼 문자";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl10.Location = new System.Drawing.Point(10, 22);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl10.Size = new System.Drawing.Size(108, 21);
            this.labelControl10.TabIndex = 67;
            this.labelControl10.Text = "발신전화번호";
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Location = new System.Drawing.Point(264, 125);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(213, 25);
            this.btnSendSMS.TabIndex = 15;
            this.btnSendSMS.Text = "단문문자전송";
            this.btnSendSMS.UseVisualStyleBackColor = true;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // ctrCbx_SMSCallNum
            // 
            this.ctrCbx_SMSCallNum.FormattingEnabled = true;
            this.ctrCbx_SMSCallNum.Location = new System.Drawing.Point(123, 22);
            this.ctrCbx_SMSCallNum.Name = "ctrCbx_SMSCallNum";
            this.ctrCbx_SMSCallNum.Size = new System.Drawing.Size(119, 21);
            this.ctrCbx_SMSCallNum.TabIndex = 12;
            // 
            // ctrTxt_SMSMsg
            // 
            this.ctrTxt_SMSMsg.Location = new System.Drawing.Point(123, 49);
            this.ctrTxt_SMSMsg.Multiline = true;
            this.ctrTxt_SMSMsg.Name = "ctrTxt_SMSMsg";
            this.ctrTxt_SMSMsg.Size = new System.Drawing.Size(354, 70);
            this.ctrTxt_SMSMsg.TabIndex = 14;
            // 
            // FormDlgKtOpenApiSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(504, 635);
            this.ControlBox = true;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormDlgKtOpenApiSetting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "KT 통화매니저 연동";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrChk_KtOpenApi_IsUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_ConnectionStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_UserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrTxt_UserPW.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrGrid_PhoneList)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit ctrTxt_UserPW;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ctrTxt_UserID;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl ctrLbl_CPCode;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.Button ctrBtn_ModuleUnregister;
        private System.Windows.Forms.Button ctrBtn_ModuleRegister;
        private System.Windows.Forms.Button ctrBtn_Setting;
        private System.Windows.Forms.Button ctrBtn_Logout;
        private System.Windows.Forms.Button ctrBtn_Kickout;
        private System.Windows.Forms.Button ctrBtn_Login;
        private System.Windows.Forms.Button ctrBtn_LineJoin;
        private System.Windows.Forms.Button ctrBtn_Help;
        private System.Windows.Forms.Button ctrBtn_FindPassword;
        private System.Windows.Forms.Button ctrBtn_Register;
        private DevExpress.XtraEditors.TextEdit ctrTxt_ConnectionStatus;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ctrBtn_PhoneList;
        private System.Windows.Forms.DataGridView ctrGrid_PhoneList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCtc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterCall;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTollLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalCall;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSmsSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSmsRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMainNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecvTel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox ctrTxt_DisplayNum;
        private System.Windows.Forms.Button btnSendSMS;
        private System.Windows.Forms.ComboBox ctrCbx_SMSCallNum;
        private System.Windows.Forms.TextBox ctrTxt_SMSMsg;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit ctrChk_KtOpenApi_IsUse;
    }
}
