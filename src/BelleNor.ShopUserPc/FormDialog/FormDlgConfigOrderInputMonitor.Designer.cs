namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgConfigOrderInputMonitor
        {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
            {
            if( disposing && ( components != null ))
                {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_input_type_0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_monitor_port_num_0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_monitor_port_num_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_input_type_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_chk_monitor_is_use_0 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_chk_monitor_is_use_1 = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctr_chk_monitor_is_use_2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_monitor_port_num_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_input_type_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_chk_monitor_is_use_3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_monitor_port_num_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_order_input_type_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ctr_lbl_info_1 = new DevExpress.XtraEditors.LabelControl();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_is_check_order_input_parsing = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.timerSetupProc = new System.Windows.Forms.Timer(this.components);
            this.ctr_lbl_proc_message = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_show_port_info = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_chk_with_dll_unregister = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_chk_do_dll_register = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_with_dll_unregister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_do_dll_register.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(23, 199);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(108, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "● 주문연동 설정 1";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(39, 221);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 13);
            this.labelControl6.TabIndex = 15;
            this.labelControl6.Text = "연동대상";
            // 
            // ctr_cbx_order_input_type_0
            // 
            this.ctr_cbx_order_input_type_0.Location = new System.Drawing.Point(104, 218);
            this.ctr_cbx_order_input_type_0.Name = "ctr_cbx_order_input_type_0";
            this.ctr_cbx_order_input_type_0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_input_type_0.Size = new System.Drawing.Size(223, 20);
            this.ctr_cbx_order_input_type_0.TabIndex = 14;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(336, 221);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "설정포트";
            // 
            // ctr_cbx_order_monitor_port_num_0
            // 
            this.ctr_cbx_order_monitor_port_num_0.Location = new System.Drawing.Point(394, 218);
            this.ctr_cbx_order_monitor_port_num_0.Name = "ctr_cbx_order_monitor_port_num_0";
            this.ctr_cbx_order_monitor_port_num_0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_monitor_port_num_0.Size = new System.Drawing.Size(100, 20);
            this.ctr_cbx_order_monitor_port_num_0.TabIndex = 16;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(336, 282);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 13);
            this.labelControl16.TabIndex = 29;
            this.labelControl16.Text = "설정포트";
            // 
            // ctr_cbx_order_monitor_port_num_1
            // 
            this.ctr_cbx_order_monitor_port_num_1.Location = new System.Drawing.Point(394, 279);
            this.ctr_cbx_order_monitor_port_num_1.Name = "ctr_cbx_order_monitor_port_num_1";
            this.ctr_cbx_order_monitor_port_num_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_monitor_port_num_1.Size = new System.Drawing.Size(100, 20);
            this.ctr_cbx_order_monitor_port_num_1.TabIndex = 28;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(39, 282);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(52, 13);
            this.labelControl17.TabIndex = 27;
            this.labelControl17.Text = "연동대상";
            // 
            // ctr_cbx_order_input_type_1
            // 
            this.ctr_cbx_order_input_type_1.Location = new System.Drawing.Point(104, 279);
            this.ctr_cbx_order_input_type_1.Name = "ctr_cbx_order_input_type_1";
            this.ctr_cbx_order_input_type_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_input_type_1.Size = new System.Drawing.Size(223, 20);
            this.ctr_cbx_order_input_type_1.TabIndex = 26;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(23, 260);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(108, 13);
            this.labelControl18.TabIndex = 25;
            this.labelControl18.Text = "● 주문연동 설정 2";
            // 
            // ctr_chk_monitor_is_use_0
            // 
            this.ctr_chk_monitor_is_use_0.Location = new System.Drawing.Point(149, 196);
            this.ctr_chk_monitor_is_use_0.Name = "ctr_chk_monitor_is_use_0";
            this.ctr_chk_monitor_is_use_0.Properties.Caption = "사용하기";
            this.ctr_chk_monitor_is_use_0.Size = new System.Drawing.Size(75, 20);
            this.ctr_chk_monitor_is_use_0.TabIndex = 39;
            this.ctr_chk_monitor_is_use_0.CheckStateChanged += new System.EventHandler(this.ctr_chk_use_order_input_0_CheckStateChanged);
            // 
            // ctr_chk_monitor_is_use_1
            // 
            this.ctr_chk_monitor_is_use_1.Location = new System.Drawing.Point(149, 257);
            this.ctr_chk_monitor_is_use_1.Name = "ctr_chk_monitor_is_use_1";
            this.ctr_chk_monitor_is_use_1.Properties.Caption = "사용하기";
            this.ctr_chk_monitor_is_use_1.Size = new System.Drawing.Size(75, 20);
            this.ctr_chk_monitor_is_use_1.TabIndex = 40;
            this.ctr_chk_monitor_is_use_1.CheckedChanged += new System.EventHandler(this.ctr_chk_use_order_input_1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(2, 246);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 1);
            this.panel1.TabIndex = 41;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Location = new System.Drawing.Point(2, 308);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(507, 1);
            this.panel3.TabIndex = 43;
            // 
            // ctr_chk_monitor_is_use_2
            // 
            this.ctr_chk_monitor_is_use_2.Location = new System.Drawing.Point(149, 319);
            this.ctr_chk_monitor_is_use_2.Name = "ctr_chk_monitor_is_use_2";
            this.ctr_chk_monitor_is_use_2.Properties.Caption = "사용하기";
            this.ctr_chk_monitor_is_use_2.Size = new System.Drawing.Size(75, 20);
            this.ctr_chk_monitor_is_use_2.TabIndex = 56;
            this.ctr_chk_monitor_is_use_2.CheckedChanged += new System.EventHandler(this.ctr_chk_use_order_input_2_CheckedChanged);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(336, 344);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(52, 13);
            this.labelControl23.TabIndex = 48;
            this.labelControl23.Text = "설정포트";
            // 
            // ctr_cbx_order_monitor_port_num_2
            // 
            this.ctr_cbx_order_monitor_port_num_2.Location = new System.Drawing.Point(394, 341);
            this.ctr_cbx_order_monitor_port_num_2.Name = "ctr_cbx_order_monitor_port_num_2";
            this.ctr_cbx_order_monitor_port_num_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_monitor_port_num_2.Size = new System.Drawing.Size(100, 20);
            this.ctr_cbx_order_monitor_port_num_2.TabIndex = 47;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(39, 344);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(52, 13);
            this.labelControl24.TabIndex = 46;
            this.labelControl24.Text = "연동대상";
            // 
            // ctr_cbx_order_input_type_2
            // 
            this.ctr_cbx_order_input_type_2.Location = new System.Drawing.Point(104, 341);
            this.ctr_cbx_order_input_type_2.Name = "ctr_cbx_order_input_type_2";
            this.ctr_cbx_order_input_type_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_input_type_2.Size = new System.Drawing.Size(223, 20);
            this.ctr_cbx_order_input_type_2.TabIndex = 45;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(23, 322);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(108, 13);
            this.labelControl25.TabIndex = 44;
            this.labelControl25.Text = "● 주문연동 설정 3";
            // 
            // ctr_chk_monitor_is_use_3
            // 
            this.ctr_chk_monitor_is_use_3.Location = new System.Drawing.Point(149, 381);
            this.ctr_chk_monitor_is_use_3.Name = "ctr_chk_monitor_is_use_3";
            this.ctr_chk_monitor_is_use_3.Properties.Caption = "사용하기";
            this.ctr_chk_monitor_is_use_3.Size = new System.Drawing.Size(75, 20);
            this.ctr_chk_monitor_is_use_3.TabIndex = 69;
            this.ctr_chk_monitor_is_use_3.CheckedChanged += new System.EventHandler(this.ctr_chk_use_order_input_3_CheckedChanged);
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(336, 406);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(52, 13);
            this.labelControl30.TabIndex = 61;
            this.labelControl30.Text = "설정포트";
            // 
            // ctr_cbx_order_monitor_port_num_3
            // 
            this.ctr_cbx_order_monitor_port_num_3.Location = new System.Drawing.Point(394, 403);
            this.ctr_cbx_order_monitor_port_num_3.Name = "ctr_cbx_order_monitor_port_num_3";
            this.ctr_cbx_order_monitor_port_num_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_monitor_port_num_3.Size = new System.Drawing.Size(100, 20);
            this.ctr_cbx_order_monitor_port_num_3.TabIndex = 60;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(39, 406);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(52, 13);
            this.labelControl31.TabIndex = 59;
            this.labelControl31.Text = "연동대상";
            // 
            // ctr_cbx_order_input_type_3
            // 
            this.ctr_cbx_order_input_type_3.Location = new System.Drawing.Point(104, 403);
            this.ctr_cbx_order_input_type_3.Name = "ctr_cbx_order_input_type_3";
            this.ctr_cbx_order_input_type_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_cbx_order_input_type_3.Size = new System.Drawing.Size(223, 20);
            this.ctr_cbx_order_input_type_3.TabIndex = 58;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(23, 384);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(108, 13);
            this.labelControl32.TabIndex = 57;
            this.labelControl32.Text = "● 주문연동 설정 4";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Location = new System.Drawing.Point(2, 370);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(507, 1);
            this.panel4.TabIndex = 70;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Silver;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Location = new System.Drawing.Point(2, 432);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(507, 1);
            this.panel5.TabIndex = 71;
            // 
            // ctr_lbl_info_1
            // 
            this.ctr_lbl_info_1.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_info_1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ctr_lbl_info_1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ctr_lbl_info_1.Location = new System.Drawing.Point(22, 445);
            this.ctr_lbl_info_1.Name = "ctr_lbl_info_1";
            this.ctr_lbl_info_1.Size = new System.Drawing.Size(293, 13);
            this.ctr_lbl_info_1.TabIndex = 72;
            this.ctr_lbl_info_1.Text = "※ [ 연동대상 ]의 [ 프린트 포트 ]로 설정포트 지정";
            // 
            // Button_cancel
            // 
            this.Button_cancel.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel;
            this.Button_cancel.Appearance.Options.UseImage = true;
            this.Button_cancel.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_over;
            this.Button_cancel.AppearanceHovered.Options.UseImage = true;
            this.Button_cancel.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_click;
            this.Button_cancel.AppearancePressed.Options.UseImage = true;
            this.Button_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_cancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.Button_cancel.Location = new System.Drawing.Point(414, 478);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new System.Drawing.Size(87, 38);
            this.Button_cancel.TabIndex = 88;
            this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save;
            this.Button_save.Appearance.Options.UseImage = true;
            this.Button_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_over;
            this.Button_save.AppearanceHovered.Options.UseImage = true;
            this.Button_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_click;
            this.Button_save.AppearancePressed.Options.UseImage = true;
            this.Button_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.Button_save.Location = new System.Drawing.Point(318, 478);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new System.Drawing.Size(87, 38);
            this.Button_save.TabIndex = 87;
            this.Button_save.Click += new System.EventHandler(this.Button_save_Click);
            // 
            // ctr_btn_is_check_order_input_parsing
            // 
            this.ctr_btn_is_check_order_input_parsing.Location = new System.Drawing.Point(11, 92);
            this.ctr_btn_is_check_order_input_parsing.Name = "ctr_btn_is_check_order_input_parsing";
            this.ctr_btn_is_check_order_input_parsing.Size = new System.Drawing.Size(491, 26);
            this.ctr_btn_is_check_order_input_parsing.TabIndex = 89;
            this.ctr_btn_is_check_order_input_parsing.Text = "주문연동 자동설정 시작";
            this.ctr_btn_is_check_order_input_parsing.Click += new System.EventHandler(this.ctr_btn_is_check_order_input_parsing_Click);
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBarTotal.Location = new System.Drawing.Point(11, 148);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(491, 26);
            this.progressBarTotal.TabIndex = 90;
            // 
            // timerSetupProc
            // 
            this.timerSetupProc.Tick += new System.EventHandler(this.timerSetupProc_Tick);
            // 
            // ctr_lbl_proc_message
            // 
            this.ctr_lbl_proc_message.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_proc_message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_proc_message.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctr_lbl_proc_message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ctr_lbl_proc_message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_proc_message.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_proc_message.Location = new System.Drawing.Point(11, 120);
            this.ctr_lbl_proc_message.Name = "ctr_lbl_proc_message";
            this.ctr_lbl_proc_message.Size = new System.Drawing.Size(491, 26);
            this.ctr_lbl_proc_message.TabIndex = 91;
            this.ctr_lbl_proc_message.Text = "...";
            // 
            // ctr_btn_show_port_info
            // 
            this.ctr_btn_show_port_info.Location = new System.Drawing.Point(11, 484);
            this.ctr_btn_show_port_info.Name = "ctr_btn_show_port_info";
            this.ctr_btn_show_port_info.Size = new System.Drawing.Size(202, 26);
            this.ctr_btn_show_port_info.TabIndex = 92;
            this.ctr_btn_show_port_info.Text = "포트 연결설정 확인";
            this.ctr_btn_show_port_info.Click += new System.EventHandler(this.ctr_btn_show_port_info_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(2, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(507, 1);
            this.panel2.TabIndex = 42;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Silver;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Location = new System.Drawing.Point(2, 81);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(507, 1);
            this.panel6.TabIndex = 43;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl11.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl11.Location = new System.Drawing.Point(26, 30);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(406, 13);
            this.labelControl11.TabIndex = 95;
            this.labelControl11.Text = "셋업 완료 후 연동대상, 포트 설정 변경 시 [ 자동설정 ] 필요 없습니다.";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Location = new System.Drawing.Point(10, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(401, 13);
            this.labelControl2.TabIndex = 94;
            this.labelControl2.Text = "※ 먼저 [ 주문연동 자동설정 시작 ] 눌러 설치 및 셋업을 해 주십시오.";
            // 
            // ctr_chk_with_dll_unregister
            // 
            this.ctr_chk_with_dll_unregister.Location = new System.Drawing.Point(233, 463);
            this.ctr_chk_with_dll_unregister.Name = "ctr_chk_with_dll_unregister";
            this.ctr_chk_with_dll_unregister.Properties.Caption = "자동설정 시 기존 DLL 해제 ( 설정 후 에러나는 경우만 )";
            this.ctr_chk_with_dll_unregister.Size = new System.Drawing.Size(394, 20);
            this.ctr_chk_with_dll_unregister.TabIndex = 96;
            this.ctr_chk_with_dll_unregister.Visible = false;
            // 
            // ctr_chk_do_dll_register
            // 
            this.ctr_chk_do_dll_register.Location = new System.Drawing.Point(251, 470);
            this.ctr_chk_do_dll_register.Name = "ctr_chk_do_dll_register";
            this.ctr_chk_do_dll_register.Properties.Caption = "자동설정 시 DLL 등록 실행 ( 설정 후 에러나는 경우만 )";
            this.ctr_chk_do_dll_register.Size = new System.Drawing.Size(394, 20);
            this.ctr_chk_do_dll_register.TabIndex = 97;
            this.ctr_chk_do_dll_register.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Location = new System.Drawing.Point(24, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(321, 13);
            this.labelControl1.TabIndex = 98;
            this.labelControl1.Text = "( HHD 프로그램 설치 완료 후 다시 자동설정 실행 필요 )";
            // 
            // FormDlgConfigOrderInputMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(513, 527);
            this.ControlBox = true;
            this.Controls.Add(this.ctr_btn_show_port_info);
            this.Controls.Add(this.Button_cancel);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ctr_chk_do_dll_register);
            this.Controls.Add(this.ctr_chk_with_dll_unregister);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ctr_lbl_proc_message);
            this.Controls.Add(this.progressBarTotal);
            this.Controls.Add(this.ctr_btn_is_check_order_input_parsing);
            this.Controls.Add(this.ctr_cbx_order_monitor_port_num_3);
            this.Controls.Add(this.ctr_cbx_order_monitor_port_num_2);
            this.Controls.Add(this.ctr_cbx_order_monitor_port_num_1);
            this.Controls.Add(this.ctr_cbx_order_monitor_port_num_0);
            this.Controls.Add(this.ctr_lbl_info_1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ctr_chk_monitor_is_use_3);
            this.Controls.Add(this.labelControl30);
            this.Controls.Add(this.labelControl31);
            this.Controls.Add(this.ctr_cbx_order_input_type_3);
            this.Controls.Add(this.labelControl32);
            this.Controls.Add(this.ctr_chk_monitor_is_use_2);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.ctr_cbx_order_input_type_2);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctr_chk_monitor_is_use_1);
            this.Controls.Add(this.ctr_chk_monitor_is_use_0);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.ctr_cbx_order_input_type_1);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.ctr_cbx_order_input_type_0);
            this.Controls.Add(this.labelControl5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDlgConfigOrderInputMonitor";
            this.Text = "프린트출력 주문연동 설정";
            this.Load += new System.EventHandler(this.FormDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_monitor_is_use_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_monitor_port_num_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_order_input_type_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_with_dll_unregister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_do_dll_register.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_0;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_monitor_port_num_0;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_monitor_port_num_1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_1;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_monitor_is_use_0;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_monitor_is_use_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_monitor_is_use_2;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_monitor_port_num_2;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_monitor_is_use_3;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_monitor_port_num_3;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_order_input_type_3;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_info_1;
        private DevExpress.XtraEditors.SimpleButton Button_cancel;
        private DevExpress.XtraEditors.SimpleButton Button_save;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_is_check_order_input_parsing;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.Windows.Forms.Timer timerSetupProc;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_proc_message;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_show_port_info;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_with_dll_unregister;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_do_dll_register;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
