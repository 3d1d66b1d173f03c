namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgCommunicationSetting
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
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_cid = new DevExpress.XtraEditors.GroupControl();
            this.ctr_lbl_cid_port = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_cid_port = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_lbl_cid_speed = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_cid_speed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl_usb = new DevExpress.XtraEditors.GroupControl();
            this.ctr_rdo_usb_none = new System.Windows.Forms.RadioButton();
            this.ctr_rdo_usb_zcall = new System.Windows.Forms.RadioButton();
            this.ctr_rdo_usb_ad101 = new System.Windows.Forms.RadioButton();
            this.ctr_lbl_usb_port_num = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_usb_port_num = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl_print = new DevExpress.XtraEditors.GroupControl();
            this.ctr_lbl_print_port = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_print_port = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_lbl_print_speed = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_print_speed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_lbl_print_type = new DevExpress.XtraEditors.LabelControl();
            this.ctr_cbx_print_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctr_chk_orderform_use = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_chk_kitchen_use = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_kt = new DevExpress.XtraEditors.GroupControl();
            this.ctr_lbl_kt_id = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_kt_id = new DevExpress.XtraEditors.TextEdit();
            this.ctr_lbl_kt_pw = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_kt_pw = new DevExpress.XtraEditors.TextEdit();
            this.ctr_lbl_kt_state = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_kt_setting = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_port_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_lbl_notice = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_cid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_cid_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_cid_speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_usb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_usb_port_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_orderform_use.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_kitchen_use.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_kt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_kt_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_kt_pw.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Size = new System.Drawing.Size(558, 42);
            this.panel_caption.TabIndex = 0;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            this.panel_caption.Name = "panel_caption";
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "단말기 통신설정";
            this.label_title.Name = "label_title";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(522, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.Name = "btn_close";
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.groupControl_cid);
            this.panel_body.Controls.Add(this.groupControl_usb);
            this.panel_body.Controls.Add(this.groupControl_print);
            this.panel_body.Controls.Add(this.groupControl_kt);
            this.panel_body.Controls.Add(this.ctr_btn_port_refresh);
            this.panel_body.Controls.Add(this.ctr_btn_save);
            this.panel_body.Controls.Add(this.ctr_btn_close);
            this.panel_body.Controls.Add(this.ctr_lbl_notice);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Size = new System.Drawing.Size(560, 518);
            this.panel_body.TabIndex = 1;
            this.panel_body.Name = "panel_body";
            // 
            // groupControl_cid
            // 
            this.groupControl_cid.Controls.Add(this.ctr_lbl_cid_port);
            this.groupControl_cid.Controls.Add(this.ctr_cbx_cid_port);
            this.groupControl_cid.Controls.Add(this.ctr_lbl_cid_speed);
            this.groupControl_cid.Controls.Add(this.ctr_cbx_cid_speed);
            this.groupControl_cid.Location = new System.Drawing.Point(6, 6);
            this.groupControl_cid.Size = new System.Drawing.Size(268, 86);
            this.groupControl_cid.TabIndex = 0;
            this.groupControl_cid.Text = "CID 장치 (시리얼 발신자표시기)";
            this.groupControl_cid.Name = "groupControl_cid";
            // 
            // ctr_lbl_cid_port
            // 
            this.ctr_lbl_cid_port.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_cid_port.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_cid_port.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_cid_port.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_cid_port.Location = new System.Drawing.Point(6, 28);
            this.ctr_lbl_cid_port.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_cid_port.Text = "포트";
            this.ctr_lbl_cid_port.Name = "ctr_lbl_cid_port";
            // 
            // ctr_cbx_cid_port
            // 
            this.ctr_cbx_cid_port.Location = new System.Drawing.Point(88, 28);
            this.ctr_cbx_cid_port.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_cid_port.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_cid_port.Size = new System.Drawing.Size(172, 20);
            this.ctr_cbx_cid_port.TabIndex = 1;
            this.ctr_cbx_cid_port.Name = "ctr_cbx_cid_port";
            // 
            // ctr_lbl_cid_speed
            // 
            this.ctr_lbl_cid_speed.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_cid_speed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_cid_speed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_cid_speed.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_cid_speed.Location = new System.Drawing.Point(6, 54);
            this.ctr_lbl_cid_speed.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_cid_speed.Text = "통신속도";
            this.ctr_lbl_cid_speed.Name = "ctr_lbl_cid_speed";
            // 
            // ctr_cbx_cid_speed
            // 
            this.ctr_cbx_cid_speed.Location = new System.Drawing.Point(88, 54);
            this.ctr_cbx_cid_speed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_cid_speed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_cid_speed.Size = new System.Drawing.Size(172, 20);
            this.ctr_cbx_cid_speed.TabIndex = 2;
            this.ctr_cbx_cid_speed.Name = "ctr_cbx_cid_speed";
            // 
            // groupControl_usb
            // 
            this.groupControl_usb.Controls.Add(this.ctr_rdo_usb_none);
            this.groupControl_usb.Controls.Add(this.ctr_rdo_usb_zcall);
            this.groupControl_usb.Controls.Add(this.ctr_rdo_usb_ad101);
            this.groupControl_usb.Controls.Add(this.ctr_lbl_usb_port_num);
            this.groupControl_usb.Controls.Add(this.ctr_cbx_usb_port_num);
            this.groupControl_usb.Location = new System.Drawing.Point(280, 6);
            this.groupControl_usb.Size = new System.Drawing.Size(274, 86);
            this.groupControl_usb.TabIndex = 1;
            this.groupControl_usb.Text = "USB 발신자표시기";
            this.groupControl_usb.Name = "groupControl_usb";
            // 
            // ctr_rdo_usb_none
            // 
            this.ctr_rdo_usb_none.AutoSize = true;
            this.ctr_rdo_usb_none.BackColor = System.Drawing.Color.Transparent;
            this.ctr_rdo_usb_none.Location = new System.Drawing.Point(8, 28);
            this.ctr_rdo_usb_none.Size = new System.Drawing.Size(80, 18);
            this.ctr_rdo_usb_none.TabIndex = 0;
            this.ctr_rdo_usb_none.Text = "사용 안함";
            this.ctr_rdo_usb_none.UseVisualStyleBackColor = false;
            this.ctr_rdo_usb_none.CheckedChanged += new System.EventHandler(this.ctr_rdo_usb_CheckedChanged);
            this.ctr_rdo_usb_none.Name = "ctr_rdo_usb_none";
            // 
            // ctr_rdo_usb_zcall
            // 
            this.ctr_rdo_usb_zcall.AutoSize = true;
            this.ctr_rdo_usb_zcall.BackColor = System.Drawing.Color.Transparent;
            this.ctr_rdo_usb_zcall.Location = new System.Drawing.Point(92, 28);
            this.ctr_rdo_usb_zcall.Size = new System.Drawing.Size(95, 18);
            this.ctr_rdo_usb_zcall.TabIndex = 1;
            this.ctr_rdo_usb_zcall.Text = "콜키드 zCall";
            this.ctr_rdo_usb_zcall.UseVisualStyleBackColor = false;
            this.ctr_rdo_usb_zcall.CheckedChanged += new System.EventHandler(this.ctr_rdo_usb_CheckedChanged);
            this.ctr_rdo_usb_zcall.Name = "ctr_rdo_usb_zcall";
            // 
            // ctr_rdo_usb_ad101
            // 
            this.ctr_rdo_usb_ad101.AutoSize = true;
            this.ctr_rdo_usb_ad101.BackColor = System.Drawing.Color.Transparent;
            this.ctr_rdo_usb_ad101.Location = new System.Drawing.Point(190, 28);
            this.ctr_rdo_usb_ad101.Size = new System.Drawing.Size(80, 18);
            this.ctr_rdo_usb_ad101.TabIndex = 2;
            this.ctr_rdo_usb_ad101.Text = "삼성 AD101";
            this.ctr_rdo_usb_ad101.UseVisualStyleBackColor = false;
            this.ctr_rdo_usb_ad101.CheckedChanged += new System.EventHandler(this.ctr_rdo_usb_CheckedChanged);
            this.ctr_rdo_usb_ad101.Name = "ctr_rdo_usb_ad101";
            // 
            // ctr_lbl_usb_port_num
            // 
            this.ctr_lbl_usb_port_num.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_usb_port_num.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_usb_port_num.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_usb_port_num.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_usb_port_num.Location = new System.Drawing.Point(8, 56);
            this.ctr_lbl_usb_port_num.Size = new System.Drawing.Size(95, 20);
            this.ctr_lbl_usb_port_num.Text = "zCall 포트 수";
            this.ctr_lbl_usb_port_num.Name = "ctr_lbl_usb_port_num";
            // 
            // ctr_cbx_usb_port_num
            // 
            this.ctr_cbx_usb_port_num.Location = new System.Drawing.Point(105, 56);
            this.ctr_cbx_usb_port_num.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_usb_port_num.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_usb_port_num.Size = new System.Drawing.Size(160, 20);
            this.ctr_cbx_usb_port_num.TabIndex = 3;
            this.ctr_cbx_usb_port_num.Name = "ctr_cbx_usb_port_num";
            // 
            // groupControl_print
            // 
            this.groupControl_print.Controls.Add(this.ctr_lbl_print_port);
            this.groupControl_print.Controls.Add(this.ctr_cbx_print_port);
            this.groupControl_print.Controls.Add(this.ctr_lbl_print_speed);
            this.groupControl_print.Controls.Add(this.ctr_cbx_print_speed);
            this.groupControl_print.Controls.Add(this.ctr_lbl_print_type);
            this.groupControl_print.Controls.Add(this.ctr_cbx_print_type);
            this.groupControl_print.Controls.Add(this.ctr_chk_orderform_use);
            this.groupControl_print.Controls.Add(this.ctr_chk_kitchen_use);
            this.groupControl_print.Location = new System.Drawing.Point(6, 98);
            this.groupControl_print.Size = new System.Drawing.Size(548, 112);
            this.groupControl_print.TabIndex = 2;
            this.groupControl_print.Text = "영수증 프린터";
            this.groupControl_print.Name = "groupControl_print";
            // 
            // ctr_lbl_print_port
            // 
            this.ctr_lbl_print_port.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_print_port.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_print_port.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_print_port.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_print_port.Location = new System.Drawing.Point(6, 28);
            this.ctr_lbl_print_port.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_print_port.Text = "포트";
            this.ctr_lbl_print_port.Name = "ctr_lbl_print_port";
            // 
            // ctr_cbx_print_port
            // 
            this.ctr_cbx_print_port.Location = new System.Drawing.Point(88, 28);
            this.ctr_cbx_print_port.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_print_port.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_print_port.Size = new System.Drawing.Size(172, 20);
            this.ctr_cbx_print_port.TabIndex = 1;
            this.ctr_cbx_print_port.SelectedIndexChanged += new System.EventHandler(this.ctr_cbx_print_port_SelectedIndexChanged);
            this.ctr_cbx_print_port.Name = "ctr_cbx_print_port";
            // 
            // ctr_lbl_print_speed
            // 
            this.ctr_lbl_print_speed.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_print_speed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_print_speed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_print_speed.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_print_speed.Location = new System.Drawing.Point(6, 54);
            this.ctr_lbl_print_speed.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_print_speed.Text = "통신속도";
            this.ctr_lbl_print_speed.Name = "ctr_lbl_print_speed";
            // 
            // ctr_cbx_print_speed
            // 
            this.ctr_cbx_print_speed.Location = new System.Drawing.Point(88, 54);
            this.ctr_cbx_print_speed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_print_speed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_print_speed.Size = new System.Drawing.Size(172, 20);
            this.ctr_cbx_print_speed.TabIndex = 2;
            this.ctr_cbx_print_speed.Name = "ctr_cbx_print_speed";
            // 
            // ctr_lbl_print_type
            // 
            this.ctr_lbl_print_type.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_print_type.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_print_type.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_print_type.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_print_type.Location = new System.Drawing.Point(6, 80);
            this.ctr_lbl_print_type.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_print_type.Text = "프린터 종류";
            this.ctr_lbl_print_type.Name = "ctr_lbl_print_type";
            // 
            // ctr_cbx_print_type
            // 
            this.ctr_cbx_print_type.Location = new System.Drawing.Point(88, 80);
            this.ctr_cbx_print_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ctr_cbx_print_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctr_cbx_print_type.Size = new System.Drawing.Size(172, 20);
            this.ctr_cbx_print_type.TabIndex = 3;
            this.ctr_cbx_print_type.Name = "ctr_cbx_print_type";
            // 
            // ctr_chk_orderform_use
            // 
            this.ctr_chk_orderform_use.Location = new System.Drawing.Point(290, 28);
            this.ctr_chk_orderform_use.Properties.Caption = "주문서 출력";
            this.ctr_chk_orderform_use.Size = new System.Drawing.Size(240, 20);
            this.ctr_chk_orderform_use.TabIndex = 4;
            this.ctr_chk_orderform_use.Name = "ctr_chk_orderform_use";
            // 
            // ctr_chk_kitchen_use
            // 
            this.ctr_chk_kitchen_use.Location = new System.Drawing.Point(290, 54);
            this.ctr_chk_kitchen_use.Properties.Caption = "주방 주문서 출력";
            this.ctr_chk_kitchen_use.Size = new System.Drawing.Size(240, 20);
            this.ctr_chk_kitchen_use.TabIndex = 5;
            this.ctr_chk_kitchen_use.Name = "ctr_chk_kitchen_use";
            // 
            // groupControl_kt
            // 
            this.groupControl_kt.Controls.Add(this.ctr_lbl_kt_id);
            this.groupControl_kt.Controls.Add(this.ctr_tbx_kt_id);
            this.groupControl_kt.Controls.Add(this.ctr_lbl_kt_pw);
            this.groupControl_kt.Controls.Add(this.ctr_tbx_kt_pw);
            this.groupControl_kt.Controls.Add(this.ctr_lbl_kt_state);
            this.groupControl_kt.Controls.Add(this.ctr_btn_kt_setting);
            this.groupControl_kt.Location = new System.Drawing.Point(6, 216);
            this.groupControl_kt.Size = new System.Drawing.Size(548, 112);
            this.groupControl_kt.TabIndex = 3;
            this.groupControl_kt.Text = "KT 통화매니저 계정";
            this.groupControl_kt.Name = "groupControl_kt";
            // 
            // ctr_lbl_kt_id
            // 
            this.ctr_lbl_kt_id.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_kt_id.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_kt_id.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_kt_id.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_kt_id.Location = new System.Drawing.Point(6, 28);
            this.ctr_lbl_kt_id.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_kt_id.Text = "아이디";
            this.ctr_lbl_kt_id.Name = "ctr_lbl_kt_id";
            // 
            // ctr_tbx_kt_id
            // 
            this.ctr_tbx_kt_id.Location = new System.Drawing.Point(88, 28);
            this.ctr_tbx_kt_id.Properties.AutoHeight = false;
            this.ctr_tbx_kt_id.Size = new System.Drawing.Size(172, 20);
            this.ctr_tbx_kt_id.TabIndex = 1;
            this.ctr_tbx_kt_id.Name = "ctr_tbx_kt_id";
            // 
            // ctr_lbl_kt_pw
            // 
            this.ctr_lbl_kt_pw.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_kt_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_kt_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_kt_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_kt_pw.Location = new System.Drawing.Point(6, 54);
            this.ctr_lbl_kt_pw.Size = new System.Drawing.Size(80, 20);
            this.ctr_lbl_kt_pw.Text = "비밀번호";
            this.ctr_lbl_kt_pw.Name = "ctr_lbl_kt_pw";
            // 
            // ctr_tbx_kt_pw
            // 
            this.ctr_tbx_kt_pw.Location = new System.Drawing.Point(88, 54);
            this.ctr_tbx_kt_pw.Properties.AutoHeight = false;
            this.ctr_tbx_kt_pw.Size = new System.Drawing.Size(172, 20);
            this.ctr_tbx_kt_pw.TabIndex = 2;
            this.ctr_tbx_kt_pw.Properties.UseSystemPasswordChar = true;
            this.ctr_tbx_kt_pw.Name = "ctr_tbx_kt_pw";
            // 
            // ctr_lbl_kt_state
            // 
            this.ctr_lbl_kt_state.Location = new System.Drawing.Point(8, 86);
            this.ctr_lbl_kt_state.Text = "KT 통화매니저 발신자표시 : 사용 안함";
            this.ctr_lbl_kt_state.Name = "ctr_lbl_kt_state";
            // 
            // ctr_btn_kt_setting
            // 
            this.ctr_btn_kt_setting.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_kt_setting.Appearance.Options.UseFont = true;
            this.ctr_btn_kt_setting.Location = new System.Drawing.Point(290, 28);
            this.ctr_btn_kt_setting.Size = new System.Drawing.Size(240, 46);
            this.ctr_btn_kt_setting.TabIndex = 3;
            this.ctr_btn_kt_setting.Text = "KT 통화매니저 설정";
            this.ctr_btn_kt_setting.Click += new System.EventHandler(this.ctr_btn_kt_setting_Click);
            this.ctr_btn_kt_setting.Name = "ctr_btn_kt_setting";
            // 
            // ctr_btn_port_refresh
            // 
            this.ctr_btn_port_refresh.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_port_refresh.Appearance.Options.UseFont = true;
            this.ctr_btn_port_refresh.Location = new System.Drawing.Point(6, 460);
            this.ctr_btn_port_refresh.Size = new System.Drawing.Size(130, 44);
            this.ctr_btn_port_refresh.TabIndex = 4;
            this.ctr_btn_port_refresh.Text = "포트 새로고침";
            this.ctr_btn_port_refresh.Click += new System.EventHandler(this.ctr_btn_port_refresh_Click);
            this.ctr_btn_port_refresh.Name = "ctr_btn_port_refresh";
            // 
            // ctr_btn_save
            // 
            this.ctr_btn_save.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_save.Appearance.Options.UseFont = true;
            this.ctr_btn_save.Location = new System.Drawing.Point(334, 460);
            this.ctr_btn_save.Size = new System.Drawing.Size(106, 44);
            this.ctr_btn_save.TabIndex = 5;
            this.ctr_btn_save.Text = "저장";
            this.ctr_btn_save.Click += new System.EventHandler(this.ctr_btn_save_Click);
            this.ctr_btn_save.Name = "ctr_btn_save";
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_close.Appearance.Options.UseFont = true;
            this.ctr_btn_close.Location = new System.Drawing.Point(446, 460);
            this.ctr_btn_close.Size = new System.Drawing.Size(106, 44);
            this.ctr_btn_close.TabIndex = 6;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            this.ctr_btn_close.Name = "ctr_btn_close";
            // 
            // ctr_lbl_notice
            // 
            this.ctr_lbl_notice.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.ctr_lbl_notice.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_notice.Location = new System.Drawing.Point(8, 340);
            this.ctr_lbl_notice.Text = "※ 설정은 이 PC 에 로그인 아이디별로 저장됩니다.\r\n※ CID 장치 설정은 프로그램을 다시 시작하면 적용되고,\r\n    USB 발신자표시기 설정을 바꾸면 프로그램이 종료됩니다.";
            this.ctr_lbl_notice.Name = "ctr_lbl_notice";
            // 
            // FormDlgCommunicationSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 560);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Text = "단말기 통신설정";
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.Name = "FormDlgCommunicationSetting";
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_cid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_cid_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_cid_speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_usb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_usb_port_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_print_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_orderform_use.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_kitchen_use.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_kt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_kt_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_kt_pw.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.GroupControl groupControl_cid;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_cid_port;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_cid_port;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_cid_speed;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_cid_speed;
        private DevExpress.XtraEditors.GroupControl groupControl_usb;
        private System.Windows.Forms.RadioButton ctr_rdo_usb_none;
        private System.Windows.Forms.RadioButton ctr_rdo_usb_zcall;
        private System.Windows.Forms.RadioButton ctr_rdo_usb_ad101;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_usb_port_num;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_usb_port_num;
        private DevExpress.XtraEditors.GroupControl groupControl_print;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_print_port;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_print_port;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_print_speed;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_print_speed;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_print_type;
        private DevExpress.XtraEditors.ComboBoxEdit ctr_cbx_print_type;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_orderform_use;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_kitchen_use;
        private DevExpress.XtraEditors.GroupControl groupControl_kt;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_kt_id;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_kt_id;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_kt_pw;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_kt_pw;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_kt_state;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_kt_setting;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_port_refresh;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_save;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_notice;
    }
}

