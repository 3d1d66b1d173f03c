namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgScreenSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.combo_default_customer_pay_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.combo_order_list_open_time = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_btn_notice_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_notice_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_message_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_message_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_order_info_change_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_order_info_change_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_order_state_change_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_order_state_change_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_order_run_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_order_run_sound = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_state_0_auto_cancel = new DevExpress.XtraEditors.CheckEdit();
            this.combo_state_0_auto_cancel_min = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_delay_message_popup = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_chk_oneclick = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_chk_popup = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_close_Unlimited = new DevExpress.XtraEditors.CheckEdit();
            this.combo_map_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkedit_widget = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_table = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.combo_skin_mode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.combo_keyboard = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_close_10 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkedit_map = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinedit_font_size = new DevExpress.XtraEditors.SpinEdit();
            this.spinedit_row_height = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_label_grid_height = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.button_delivery_down = new DevExpress.XtraEditors.SimpleButton();
            this.grid_delivery_list = new DevExpress.XtraGrid.GridControl();
            this.gridview_delivery_list = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.button_delivery_up = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.button_call_down = new DevExpress.XtraEditors.SimpleButton();
            this.grid_call_list = new DevExpress.XtraGrid.GridControl();
            this.gridview_call_list = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Columns_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Columns_FieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Columns_check = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.button_call_up = new DevExpress.XtraEditors.SimpleButton();
            this.button_init_screen_config = new DevExpress.XtraEditors.SimpleButton();
            this.button_save = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_btn_state_7_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_state_7_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_extra_cost_info_change_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_extra_cost_info_change_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_pickup_time_change_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_pickup_time_change_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_order_update_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_order_update_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_state_6_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_state_6_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_state_5_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_state_5_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_state_4_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_state_4_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_state_2_tts_sound = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_state_2_tts_sound = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_default_customer_pay_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_order_list_open_time.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_notice_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_message_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_info_change_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_state_change_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_run_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_state_0_auto_cancel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_state_0_auto_cancel_min.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_delay_message_popup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_oneclick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_popup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_close_Unlimited.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_map_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_widget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_table.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_skin_mode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_keyboard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_close_10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_map.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinedit_font_size.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinedit_row_height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_delivery_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_delivery_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_call_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_call_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_7_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_extra_cost_info_change_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_pickup_time_change_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_update_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_6_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_5_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_4_tts_sound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_2_tts_sound.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(702, 42);
            this.panel_caption.TabIndex = 9;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("GulimChe", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(75, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "화면설정";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(663, 6);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.ContentImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.panel_body.Controls.Add(this.combo_default_customer_pay_type);
            this.panel_body.Controls.Add(this.labelControl15);
            this.panel_body.Controls.Add(this.combo_order_list_open_time);
            this.panel_body.Controls.Add(this.labelControl17);
            this.panel_body.Controls.Add(this.labelControl9);
            this.panel_body.Controls.Add(this.panelControl2);
            this.panel_body.Controls.Add(this.labelControl14);
            this.panel_body.Controls.Add(this.checkedit_state_0_auto_cancel);
            this.panel_body.Controls.Add(this.combo_state_0_auto_cancel_min);
            this.panel_body.Controls.Add(this.labelControl13);
            this.panel_body.Controls.Add(this.checkedit_delay_message_popup);
            this.panel_body.Controls.Add(this.labelControl12);
            this.panel_body.Controls.Add(this.labelControl11);
            this.panel_body.Controls.Add(this.panelControl3);
            this.panel_body.Controls.Add(this.labelControl10);
            this.panel_body.Controls.Add(this.checkedit_close_Unlimited);
            this.panel_body.Controls.Add(this.combo_map_type);
            this.panel_body.Controls.Add(this.checkedit_widget);
            this.panel_body.Controls.Add(this.labelControl5);
            this.panel_body.Controls.Add(this.labelControl7);
            this.panel_body.Controls.Add(this.checkedit_table);
            this.panel_body.Controls.Add(this.labelControl2);
            this.panel_body.Controls.Add(this.labelControl8);
            this.panel_body.Controls.Add(this.combo_skin_mode);
            this.panel_body.Controls.Add(this.combo_keyboard);
            this.panel_body.Controls.Add(this.labelControl6);
            this.panel_body.Controls.Add(this.labelControl4);
            this.panel_body.Controls.Add(this.checkedit_close_10);
            this.panel_body.Controls.Add(this.labelControl3);
            this.panel_body.Controls.Add(this.checkedit_map);
            this.panel_body.Controls.Add(this.labelControl1);
            this.panel_body.Controls.Add(this.spinedit_font_size);
            this.panel_body.Controls.Add(this.spinedit_row_height);
            this.panel_body.Controls.Add(this.labelControl16);
            this.panel_body.Controls.Add(this.ctr_label_grid_height);
            this.panel_body.Controls.Add(this.groupControl2);
            this.panel_body.Controls.Add(this.groupControl1);
            this.panel_body.Controls.Add(this.button_init_screen_config);
            this.panel_body.Controls.Add(this.button_save);
            this.panel_body.Controls.Add(this.panelControl1);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(703, 632);
            this.panel_body.TabIndex = 10;
            // 
            // combo_default_customer_pay_type
            // 
            this.combo_default_customer_pay_type.Location = new System.Drawing.Point(105, 514);
            this.combo_default_customer_pay_type.Name = "ctr_cbx_DefaultPaymentTypeCd";
            this.combo_default_customer_pay_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_default_customer_pay_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_default_customer_pay_type.Size = new System.Drawing.Size(69, 20);
            this.combo_default_customer_pay_type.TabIndex = 163;
            this.combo_default_customer_pay_type.SelectedIndexChanged += new System.EventHandler(this.ctr_cbx_DefaultPaymentTypeCd_SelectedIndexChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl15.Appearance.Options.UseBackColor = true;
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl15.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl15.Location = new System.Drawing.Point(9, 513);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(92, 21);
            this.labelControl15.TabIndex = 163;
            this.labelControl15.Text = "기본결제유형";
            // 
            // combo_order_list_open_time
            // 
            this.combo_order_list_open_time.Location = new System.Drawing.Point(507, 554);
            this.combo_order_list_open_time.Name = "combo_order_list_open_time";
            this.combo_order_list_open_time.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_order_list_open_time.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_order_list_open_time.Size = new System.Drawing.Size(66, 20);
            this.combo_order_list_open_time.TabIndex = 162;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl17.Appearance.Options.UseBackColor = true;
            this.labelControl17.Appearance.Options.UseTextOptions = true;
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl17.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl17.Location = new System.Drawing.Point(357, 555);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(144, 21);
            this.labelControl17.TabIndex = 161;
            this.labelControl17.Text = "주문조회 기준시간";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl9.Appearance.Options.UseBackColor = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl9.Location = new System.Drawing.Point(9, 343);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(165, 21);
            this.labelControl9.TabIndex = 139;
            this.labelControl9.Text = "알림음 설정";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ctr_btn_notice_sound);
            this.panelControl2.Controls.Add(this.ctr_chk_notice_sound);
            this.panelControl2.Controls.Add(this.ctr_btn_message_sound);
            this.panelControl2.Controls.Add(this.ctr_chk_message_sound);
            this.panelControl2.Controls.Add(this.ctr_btn_order_info_change_sound);
            this.panelControl2.Controls.Add(this.ctr_chk_order_info_change_sound);
            this.panelControl2.Controls.Add(this.ctr_btn_order_state_change_sound);
            this.panelControl2.Controls.Add(this.ctr_chk_order_state_change_sound);
            this.panelControl2.Controls.Add(this.ctr_btn_order_run_sound);
            this.panelControl2.Controls.Add(this.ctr_chk_order_run_sound);
            this.panelControl2.Location = new System.Drawing.Point(9, 363);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(165, 144);
            this.panelControl2.TabIndex = 160;
            // 
            // ctr_btn_notice_sound
            // 
            this.ctr_btn_notice_sound.AllowFocus = false;
            this.ctr_btn_notice_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_notice_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_notice_sound.Location = new System.Drawing.Point(121, 112);
            this.ctr_btn_notice_sound.Name = "ctr_btn_notice_sound";
            this.ctr_btn_notice_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_notice_sound.TabIndex = 17;
            this.ctr_btn_notice_sound.Click += new System.EventHandler(this.ctr_btn_sound_Click);
            // 
            // ctr_chk_notice_sound
            // 
            this.ctr_chk_notice_sound.Location = new System.Drawing.Point(9, 112);
            this.ctr_chk_notice_sound.Name = "ctr_chk_notice_sound";
            this.ctr_chk_notice_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_notice_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_notice_sound.Properties.AutoHeight = false;
            this.ctr_chk_notice_sound.Properties.Caption = "공지 수신음";
            this.ctr_chk_notice_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_notice_sound.TabIndex = 16;
            // 
            // ctr_btn_message_sound
            // 
            this.ctr_btn_message_sound.AllowFocus = false;
            this.ctr_btn_message_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_message_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_message_sound.Location = new System.Drawing.Point(121, 86);
            this.ctr_btn_message_sound.Name = "ctr_btn_message_sound";
            this.ctr_btn_message_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_message_sound.TabIndex = 9;
            this.ctr_btn_message_sound.Click += new System.EventHandler(this.ctr_btn_sound_Click);
            // 
            // ctr_chk_message_sound
            // 
            this.ctr_chk_message_sound.Location = new System.Drawing.Point(9, 86);
            this.ctr_chk_message_sound.Name = "ctr_chk_message_sound";
            this.ctr_chk_message_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_message_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_message_sound.Properties.AutoHeight = false;
            this.ctr_chk_message_sound.Properties.Caption = "메세지 수신";
            this.ctr_chk_message_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_message_sound.TabIndex = 8;
            // 
            // ctr_btn_order_info_change_sound
            // 
            this.ctr_btn_order_info_change_sound.AllowFocus = false;
            this.ctr_btn_order_info_change_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_order_info_change_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_order_info_change_sound.Location = new System.Drawing.Point(121, 60);
            this.ctr_btn_order_info_change_sound.Name = "ctr_btn_order_info_change_sound";
            this.ctr_btn_order_info_change_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_order_info_change_sound.TabIndex = 7;
            this.ctr_btn_order_info_change_sound.Click += new System.EventHandler(this.ctr_btn_sound_Click);
            // 
            // ctr_chk_order_info_change_sound
            // 
            this.ctr_chk_order_info_change_sound.Location = new System.Drawing.Point(9, 60);
            this.ctr_chk_order_info_change_sound.Name = "ctr_chk_order_info_change_sound";
            this.ctr_chk_order_info_change_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_order_info_change_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_order_info_change_sound.Properties.AutoHeight = false;
            this.ctr_chk_order_info_change_sound.Properties.Caption = "내용 변경음";
            this.ctr_chk_order_info_change_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_order_info_change_sound.TabIndex = 6;
            // 
            // ctr_btn_order_state_change_sound
            // 
            this.ctr_btn_order_state_change_sound.AllowFocus = false;
            this.ctr_btn_order_state_change_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_order_state_change_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_order_state_change_sound.Location = new System.Drawing.Point(121, 34);
            this.ctr_btn_order_state_change_sound.Name = "ctr_btn_order_state_change_sound";
            this.ctr_btn_order_state_change_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_order_state_change_sound.TabIndex = 5;
            this.ctr_btn_order_state_change_sound.Click += new System.EventHandler(this.ctr_btn_sound_Click);
            // 
            // ctr_chk_order_state_change_sound
            // 
            this.ctr_chk_order_state_change_sound.Location = new System.Drawing.Point(9, 34);
            this.ctr_chk_order_state_change_sound.Name = "ctr_chk_order_state_change_sound";
            this.ctr_chk_order_state_change_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_order_state_change_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_order_state_change_sound.Properties.AutoHeight = false;
            this.ctr_chk_order_state_change_sound.Properties.Caption = "상태 변경음";
            this.ctr_chk_order_state_change_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_order_state_change_sound.TabIndex = 4;
            // 
            // ctr_btn_order_run_sound
            // 
            this.ctr_btn_order_run_sound.AllowFocus = false;
            this.ctr_btn_order_run_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_order_run_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_order_run_sound.Location = new System.Drawing.Point(121, 9);
            this.ctr_btn_order_run_sound.Name = "ctr_btn_order_run_sound";
            this.ctr_btn_order_run_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_order_run_sound.TabIndex = 3;
            this.ctr_btn_order_run_sound.Click += new System.EventHandler(this.ctr_btn_sound_Click);
            // 
            // ctr_chk_order_run_sound
            // 
            this.ctr_chk_order_run_sound.Location = new System.Drawing.Point(9, 9);
            this.ctr_chk_order_run_sound.Name = "ctr_chk_order_run_sound";
            this.ctr_chk_order_run_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_order_run_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_order_run_sound.Properties.AutoHeight = false;
            this.ctr_chk_order_run_sound.Properties.Caption = "운행 진행음";
            this.ctr_chk_order_run_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_order_run_sound.TabIndex = 2;
            // 
            // labelControl14
            // 
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl14.Location = new System.Drawing.Point(625, 503);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(62, 19);
            this.labelControl14.TabIndex = 159;
            this.labelControl14.Text = "분 이후";
            // 
            // checkedit_state_0_auto_cancel
            // 
            this.checkedit_state_0_auto_cancel.EditValue = true;
            this.checkedit_state_0_auto_cancel.Location = new System.Drawing.Point(505, 502);
            this.checkedit_state_0_auto_cancel.Name = "checkedit_state_0_auto_cancel";
            this.checkedit_state_0_auto_cancel.Properties.Caption = "ON";
            this.checkedit_state_0_auto_cancel.Size = new System.Drawing.Size(46, 20);
            this.checkedit_state_0_auto_cancel.TabIndex = 158;
            this.checkedit_state_0_auto_cancel.CheckedChanged += new System.EventHandler(this.checkedit_state_0_auto_cancel_CheckedChanged);
            // 
            // combo_state_0_auto_cancel_min
            // 
            this.combo_state_0_auto_cancel_min.Location = new System.Drawing.Point(553, 502);
            this.combo_state_0_auto_cancel_min.Name = "combo_state_0_auto_cancel_min";
            this.combo_state_0_auto_cancel_min.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_state_0_auto_cancel_min.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_state_0_auto_cancel_min.Size = new System.Drawing.Size(66, 20);
            this.combo_state_0_auto_cancel_min.TabIndex = 157;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl13.Appearance.Options.UseBackColor = true;
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl13.Location = new System.Drawing.Point(357, 501);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(144, 21);
            this.labelControl13.TabIndex = 155;
            this.labelControl13.Text = "대기콜 자동 취소";
            // 
            // checkedit_delay_message_popup
            // 
            this.checkedit_delay_message_popup.EditValue = true;
            this.checkedit_delay_message_popup.Location = new System.Drawing.Point(505, 475);
            this.checkedit_delay_message_popup.Name = "checkedit_delay_message_popup";
            this.checkedit_delay_message_popup.Properties.Caption = "ON";
            this.checkedit_delay_message_popup.Size = new System.Drawing.Size(46, 20);
            this.checkedit_delay_message_popup.TabIndex = 154;
            this.checkedit_delay_message_popup.CheckedChanged += new System.EventHandler(this.checkedit_delay_message_popup_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl12.Appearance.Options.UseBackColor = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl12.Location = new System.Drawing.Point(357, 474);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(144, 21);
            this.labelControl12.TabIndex = 153;
            this.labelControl12.Text = "픽업시간 팝업 노출";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl11.Appearance.Options.UseBackColor = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl11.Location = new System.Drawing.Point(9, 285);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(337, 21);
            this.labelControl11.TabIndex = 151;
            this.labelControl11.Text = "배달접수 창 설정";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.Controls.Add(this.ctr_chk_oneclick);
            this.panelControl3.Controls.Add(this.ctr_chk_popup);
            this.panelControl3.Location = new System.Drawing.Point(9, 305);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(337, 30);
            this.panelControl3.TabIndex = 152;
            // 
            // ctr_chk_oneclick
            // 
            this.ctr_chk_oneclick.Location = new System.Drawing.Point(184, 4);
            this.ctr_chk_oneclick.Name = "ctr_chk_oneclick";
            this.ctr_chk_oneclick.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_oneclick.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_oneclick.Properties.AutoHeight = false;
            this.ctr_chk_oneclick.Properties.Caption = "간편";
            this.ctr_chk_oneclick.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBoxOptionsRadio;
            this.ctr_chk_oneclick.Properties.RadioGroupIndex = 1;
            this.ctr_chk_oneclick.Size = new System.Drawing.Size(55, 20);
            this.ctr_chk_oneclick.TabIndex = 146;
            this.ctr_chk_oneclick.TabStop = false;
            // 
            // ctr_chk_popup
            // 
            this.ctr_chk_popup.EditValue = true;
            this.ctr_chk_popup.Location = new System.Drawing.Point(96, 4);
            this.ctr_chk_popup.Name = "ctr_chk_popup";
            this.ctr_chk_popup.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_popup.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_popup.Properties.AutoHeight = false;
            this.ctr_chk_popup.Properties.Caption = "팝업";
            this.ctr_chk_popup.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBoxOptionsRadio;
            this.ctr_chk_popup.Properties.RadioGroupIndex = 1;
            this.ctr_chk_popup.Size = new System.Drawing.Size(55, 20);
            this.ctr_chk_popup.TabIndex = 145;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl10.Appearance.Options.UseBackColor = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl10.Location = new System.Drawing.Point(9, 7);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(685, 21);
            this.labelControl10.TabIndex = 148;
            this.labelControl10.Text = "메인화면의 내역 컬럼 순서, 표시 여부 설정";
            // 
            // checkedit_close_Unlimited
            // 
            this.checkedit_close_Unlimited.Location = new System.Drawing.Point(559, 340);
            this.checkedit_close_Unlimited.Name = "checkedit_close_Unlimited";
            this.checkedit_close_Unlimited.Properties.Caption = "무제한";
            this.checkedit_close_Unlimited.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBoxOptionsRadio;
            this.checkedit_close_Unlimited.Properties.RadioGroupIndex = 2;
            this.checkedit_close_Unlimited.Size = new System.Drawing.Size(64, 20);
            this.checkedit_close_Unlimited.TabIndex = 128;
            this.checkedit_close_Unlimited.TabStop = false;
            // 
            // combo_map_type
            // 
            this.combo_map_type.Location = new System.Drawing.Point(553, 366);
            this.combo_map_type.Name = "combo_map_type";
            this.combo_map_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_map_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_map_type.Size = new System.Drawing.Size(141, 20);
            this.combo_map_type.TabIndex = 147;
            // 
            // checkedit_widget
            // 
            this.checkedit_widget.EditValue = true;
            this.checkedit_widget.Location = new System.Drawing.Point(505, 421);
            this.checkedit_widget.Name = "checkedit_widget";
            this.checkedit_widget.Properties.Caption = "ON";
            this.checkedit_widget.Size = new System.Drawing.Size(46, 20);
            this.checkedit_widget.TabIndex = 145;
            this.checkedit_widget.CheckedChanged += new System.EventHandler(this.checkedit_widget_CheckedChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(357, 420);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(144, 21);
            this.labelControl5.TabIndex = 144;
            this.labelControl5.Text = "위젯 화면표시";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl7.Location = new System.Drawing.Point(553, 446);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(140, 20);
            this.labelControl7.TabIndex = 138;
            this.labelControl7.Text = "※재시작 후 적용";
            // 
            // checkedit_table
            // 
            this.checkedit_table.Location = new System.Drawing.Point(505, 448);
            this.checkedit_table.Name = "checkedit_table";
            this.checkedit_table.Properties.Caption = "OFF";
            this.checkedit_table.Size = new System.Drawing.Size(46, 20);
            this.checkedit_table.TabIndex = 137;
            this.checkedit_table.CheckedChanged += new System.EventHandler(this.checkedit_table_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(357, 528);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(144, 21);
            this.labelControl2.TabIndex = 136;
            this.labelControl2.Text = "화면모드 설정";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.Location = new System.Drawing.Point(357, 447);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(144, 21);
            this.labelControl8.TabIndex = 136;
            this.labelControl8.Text = "테이블보기 화면";
            // 
            // combo_skin_mode
            // 
            this.combo_skin_mode.Location = new System.Drawing.Point(505, 528);
            this.combo_skin_mode.Name = "combo_skin_mode";
            this.combo_skin_mode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_skin_mode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_skin_mode.Size = new System.Drawing.Size(189, 20);
            this.combo_skin_mode.TabIndex = 133;
            this.combo_skin_mode.SelectedIndexChanged += new System.EventHandler(this.combo_skin_mode_SelectedIndexChanged);
            // 
            // combo_keyboard
            // 
            this.combo_keyboard.Location = new System.Drawing.Point(505, 393);
            this.combo_keyboard.Name = "combo_keyboard";
            this.combo_keyboard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_keyboard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_keyboard.Size = new System.Drawing.Size(189, 20);
            this.combo_keyboard.TabIndex = 133;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(357, 393);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(144, 21);
            this.labelControl6.TabIndex = 132;
            this.labelControl6.Text = "화상키보드";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(181, 343);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(165, 21);
            this.labelControl4.TabIndex = 129;
            this.labelControl4.Text = "음성안내 설정";
            // 
            // checkedit_close_10
            // 
            this.checkedit_close_10.EditValue = true;
            this.checkedit_close_10.Location = new System.Drawing.Point(505, 340);
            this.checkedit_close_10.Name = "checkedit_close_10";
            this.checkedit_close_10.Properties.Caption = "10분";
            this.checkedit_close_10.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBoxOptionsRadio;
            this.checkedit_close_10.Properties.RadioGroupIndex = 2;
            this.checkedit_close_10.Size = new System.Drawing.Size(64, 20);
            this.checkedit_close_10.TabIndex = 127;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(357, 339);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(144, 21);
            this.labelControl3.TabIndex = 126;
            this.labelControl3.Text = "주문접수창 자동닫힘";
            // 
            // checkedit_map
            // 
            this.checkedit_map.EditValue = true;
            this.checkedit_map.Location = new System.Drawing.Point(505, 367);
            this.checkedit_map.Name = "checkedit_map";
            this.checkedit_map.Properties.Caption = "ON";
            this.checkedit_map.Size = new System.Drawing.Size(46, 20);
            this.checkedit_map.TabIndex = 123;
            this.checkedit_map.CheckedChanged += new System.EventHandler(this.checkedit_map_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(357, 366);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(144, 21);
            this.labelControl1.TabIndex = 121;
            this.labelControl1.Text = "접수창 지도표시";
            // 
            // spinedit_font_size
            // 
            this.spinedit_font_size.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.spinedit_font_size.Location = new System.Drawing.Point(505, 313);
            this.spinedit_font_size.Name = "spinedit_font_size";
            this.spinedit_font_size.Properties.AutoHeight = false;
            this.spinedit_font_size.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinedit_font_size.Properties.IsFloatValue = false;
            this.spinedit_font_size.Properties.Mask.EditMask = "N00";
            this.spinedit_font_size.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinedit_font_size.Properties.MinValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.spinedit_font_size.Size = new System.Drawing.Size(50, 20);
            this.spinedit_font_size.TabIndex = 119;
            // 
            // spinedit_row_height
            // 
            this.spinedit_row_height.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinedit_row_height.Location = new System.Drawing.Point(505, 285);
            this.spinedit_row_height.Name = "spinedit_row_height";
            this.spinedit_row_height.Properties.AutoHeight = false;
            this.spinedit_row_height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinedit_row_height.Properties.IsFloatValue = false;
            this.spinedit_row_height.Properties.Mask.EditMask = "N00";
            this.spinedit_row_height.Properties.MaxValue = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.spinedit_row_height.Properties.MinValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinedit_row_height.Size = new System.Drawing.Size(50, 20);
            this.spinedit_row_height.TabIndex = 120;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.labelControl16.Appearance.Options.UseBackColor = true;
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl16.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl16.Location = new System.Drawing.Point(357, 312);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(144, 21);
            this.labelControl16.TabIndex = 117;
            this.labelControl16.Text = "그리드 글자 크기";
            // 
            // ctr_label_grid_height
            // 
            this.ctr_label_grid_height.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.ctr_label_grid_height.Appearance.Options.UseBackColor = true;
            this.ctr_label_grid_height.Appearance.Options.UseTextOptions = true;
            this.ctr_label_grid_height.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_grid_height.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctr_label_grid_height.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_grid_height.Location = new System.Drawing.Point(357, 285);
            this.ctr_label_grid_height.Name = "ctr_label_grid_height";
            this.ctr_label_grid_height.Size = new System.Drawing.Size(144, 21);
            this.ctr_label_grid_height.TabIndex = 118;
            this.ctr_label_grid_height.Text = "그리드 항목 높이";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.button_delivery_down);
            this.groupControl2.Controls.Add(this.grid_delivery_list);
            this.groupControl2.Controls.Add(this.button_delivery_up);
            this.groupControl2.Location = new System.Drawing.Point(357, 30);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(337, 247);
            this.groupControl2.TabIndex = 116;
            this.groupControl2.Text = "배달요청 내역";
            // 
            // button_delivery_down
            // 
            this.button_delivery_down.Location = new System.Drawing.Point(302, 152);
            this.button_delivery_down.Name = "button_delivery_down";
            this.button_delivery_down.Size = new System.Drawing.Size(28, 23);
            this.button_delivery_down.TabIndex = 25;
            this.button_delivery_down.Text = "▼";
            this.button_delivery_down.Click += new System.EventHandler(this.button_delivery_down_Click);
            // 
            // grid_delivery_list
            // 
            this.grid_delivery_list.Location = new System.Drawing.Point(5, 24);
            this.grid_delivery_list.MainView = this.gridview_delivery_list;
            this.grid_delivery_list.Name = "grid_delivery_list";
            this.grid_delivery_list.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit3});
            this.grid_delivery_list.Size = new System.Drawing.Size(292, 218);
            this.grid_delivery_list.TabIndex = 23;
            this.grid_delivery_list.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridview_delivery_list});
            // 
            // gridview_delivery_list
            // 
            this.gridview_delivery_list.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridview_delivery_list.GridControl = this.grid_delivery_list;
            this.gridview_delivery_list.Name = "gridview_delivery_list";
            this.gridview_delivery_list.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridview_delivery_list_RowCellStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "컬럼";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "컬럼명";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "표시유무";
            this.gridColumn3.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // button_delivery_up
            // 
            this.button_delivery_up.Location = new System.Drawing.Point(302, 81);
            this.button_delivery_up.Name = "button_delivery_up";
            this.button_delivery_up.Size = new System.Drawing.Size(28, 23);
            this.button_delivery_up.TabIndex = 24;
            this.button_delivery_up.Text = "▲";
            this.button_delivery_up.Click += new System.EventHandler(this.button_delivery_up_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.button_call_down);
            this.groupControl1.Controls.Add(this.grid_call_list);
            this.groupControl1.Controls.Add(this.button_call_up);
            this.groupControl1.Location = new System.Drawing.Point(9, 30);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(337, 247);
            this.groupControl1.TabIndex = 115;
            this.groupControl1.Text = "주문접수 내역";
            // 
            // button_call_down
            // 
            this.button_call_down.Location = new System.Drawing.Point(302, 152);
            this.button_call_down.Name = "button_call_down";
            this.button_call_down.Size = new System.Drawing.Size(28, 23);
            this.button_call_down.TabIndex = 22;
            this.button_call_down.Text = "▼";
            this.button_call_down.Click += new System.EventHandler(this.button_call_down_Click);
            // 
            // grid_call_list
            // 
            this.grid_call_list.Location = new System.Drawing.Point(5, 24);
            this.grid_call_list.MainView = this.gridview_call_list;
            this.grid_call_list.Name = "grid_call_list";
            this.grid_call_list.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.grid_call_list.Size = new System.Drawing.Size(292, 218);
            this.grid_call_list.TabIndex = 19;
            this.grid_call_list.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridview_call_list});
            // 
            // gridview_call_list
            // 
            this.gridview_call_list.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Columns_name,
            this.Columns_FieldName,
            this.Columns_check});
            this.gridview_call_list.GridControl = this.grid_call_list;
            this.gridview_call_list.Name = "gridview_call_list";
            this.gridview_call_list.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridview_call_list_RowCellStyle);
            // 
            // Columns_name
            // 
            this.Columns_name.Caption = "컬럼";
            this.Columns_name.Name = "Columns_name";
            this.Columns_name.Visible = true;
            this.Columns_name.VisibleIndex = 0;
            // 
            // Columns_FieldName
            // 
            this.Columns_FieldName.Caption = "컬럼명";
            this.Columns_FieldName.Name = "Columns_FieldName";
            this.Columns_FieldName.Visible = true;
            this.Columns_FieldName.VisibleIndex = 1;
            // 
            // Columns_check
            // 
            this.Columns_check.Caption = "표시유무";
            this.Columns_check.ColumnEdit = this.repositoryItemCheckEdit2;
            this.Columns_check.Name = "Columns_check";
            this.Columns_check.Visible = true;
            this.Columns_check.VisibleIndex = 2;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // button_call_up
            // 
            this.button_call_up.Location = new System.Drawing.Point(302, 81);
            this.button_call_up.Name = "button_call_up";
            this.button_call_up.Size = new System.Drawing.Size(28, 23);
            this.button_call_up.TabIndex = 21;
            this.button_call_up.Text = "▲";
            this.button_call_up.Click += new System.EventHandler(this.button_call_up_Click);
            // 
            // button_init_screen_config
            // 
            this.button_init_screen_config.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_init_screen_config.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_reset;
            this.button_init_screen_config.Appearance.Options.UseImage = true;
            this.button_init_screen_config.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_reset_over;
            this.button_init_screen_config.AppearanceHovered.Options.UseImage = true;
            this.button_init_screen_config.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_reset_click;
            this.button_init_screen_config.AppearancePressed.Options.UseImage = true;
            this.button_init_screen_config.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_init_screen_config.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_init_screen_config.Location = new System.Drawing.Point(608, 586);
            this.button_init_screen_config.Name = "button_init_screen_config";
            this.button_init_screen_config.Size = new System.Drawing.Size(87, 37);
            this.button_init_screen_config.TabIndex = 114;
            this.button_init_screen_config.Click += new System.EventHandler(this.button_init_screen_config_Click);
            // 
            // button_save
            // 
            this.button_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_save;
            this.button_save.Appearance.Options.UseImage = true;
            this.button_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_save_over;
            this.button_save.AppearanceHovered.Options.UseImage = true;
            this.button_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.screensetting_save_click;
            this.button_save.AppearancePressed.Options.UseImage = true;
            this.button_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_save.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomLeft;
            this.button_save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_save.Location = new System.Drawing.Point(502, 586);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(87, 37);
            this.button_save.TabIndex = 111;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_btn_state_7_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_state_7_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_extra_cost_info_change_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_extra_cost_info_change_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_pickup_time_change_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_pickup_time_change_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_order_update_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_order_update_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_state_6_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_state_6_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_state_5_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_state_5_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_state_4_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_state_4_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_btn_state_2_tts_sound);
            this.panelControl1.Controls.Add(this.ctr_chk_state_2_tts_sound);
            this.panelControl1.Location = new System.Drawing.Point(181, 363);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(165, 220);
            this.panelControl1.TabIndex = 149;
            // 
            // ctr_btn_state_7_tts_sound
            // 
            this.ctr_btn_state_7_tts_sound.AllowFocus = false;
            this.ctr_btn_state_7_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_state_7_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_state_7_tts_sound.Location = new System.Drawing.Point(121, 112);
            this.ctr_btn_state_7_tts_sound.Name = "ctr_btn_state_7_tts_sound";
            this.ctr_btn_state_7_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_state_7_tts_sound.TabIndex = 17;
            this.ctr_btn_state_7_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_state_7_tts_sound
            // 
            this.ctr_chk_state_7_tts_sound.Location = new System.Drawing.Point(9, 112);
            this.ctr_chk_state_7_tts_sound.Name = "ctr_chk_state_7_tts_sound";
            this.ctr_chk_state_7_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_state_7_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_state_7_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_state_7_tts_sound.Properties.Caption = "취소";
            this.ctr_chk_state_7_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_state_7_tts_sound.TabIndex = 16;
            // 
            // ctr_btn_extra_cost_info_change_tts_sound
            // 
            this.ctr_btn_extra_cost_info_change_tts_sound.AllowFocus = false;
            this.ctr_btn_extra_cost_info_change_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_extra_cost_info_change_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_extra_cost_info_change_tts_sound.Location = new System.Drawing.Point(121, 190);
            this.ctr_btn_extra_cost_info_change_tts_sound.Name = "ctr_btn_extra_cost_info_change_tts_sound";
            this.ctr_btn_extra_cost_info_change_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_extra_cost_info_change_tts_sound.TabIndex = 15;
            this.ctr_btn_extra_cost_info_change_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_extra_cost_info_change_tts_sound
            // 
            this.ctr_chk_extra_cost_info_change_tts_sound.Location = new System.Drawing.Point(9, 190);
            this.ctr_chk_extra_cost_info_change_tts_sound.Name = "ctr_chk_extra_cost_info_change_tts_sound";
            this.ctr_chk_extra_cost_info_change_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_extra_cost_info_change_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_extra_cost_info_change_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_extra_cost_info_change_tts_sound.Properties.Caption = "할증요금 적용";
            this.ctr_chk_extra_cost_info_change_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_extra_cost_info_change_tts_sound.TabIndex = 14;
            // 
            // ctr_btn_pickup_time_change_tts_sound
            // 
            this.ctr_btn_pickup_time_change_tts_sound.AllowFocus = false;
            this.ctr_btn_pickup_time_change_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_pickup_time_change_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_pickup_time_change_tts_sound.Location = new System.Drawing.Point(121, 164);
            this.ctr_btn_pickup_time_change_tts_sound.Name = "ctr_btn_pickup_time_change_tts_sound";
            this.ctr_btn_pickup_time_change_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_pickup_time_change_tts_sound.TabIndex = 13;
            this.ctr_btn_pickup_time_change_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_pickup_time_change_tts_sound
            // 
            this.ctr_chk_pickup_time_change_tts_sound.Location = new System.Drawing.Point(9, 164);
            this.ctr_chk_pickup_time_change_tts_sound.Name = "ctr_chk_pickup_time_change_tts_sound";
            this.ctr_chk_pickup_time_change_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_pickup_time_change_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_pickup_time_change_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_pickup_time_change_tts_sound.Properties.Caption = "픽업시간 변경";
            this.ctr_chk_pickup_time_change_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_pickup_time_change_tts_sound.TabIndex = 12;
            // 
            // ctr_btn_order_update_tts_sound
            // 
            this.ctr_btn_order_update_tts_sound.AllowFocus = false;
            this.ctr_btn_order_update_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_order_update_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_order_update_tts_sound.Location = new System.Drawing.Point(121, 138);
            this.ctr_btn_order_update_tts_sound.Name = "ctr_btn_order_update_tts_sound";
            this.ctr_btn_order_update_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_order_update_tts_sound.TabIndex = 11;
            this.ctr_btn_order_update_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_order_update_tts_sound
            // 
            this.ctr_chk_order_update_tts_sound.Location = new System.Drawing.Point(9, 138);
            this.ctr_chk_order_update_tts_sound.Name = "ctr_chk_order_update_tts_sound";
            this.ctr_chk_order_update_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_order_update_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_order_update_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_order_update_tts_sound.Properties.Caption = "수정";
            this.ctr_chk_order_update_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_order_update_tts_sound.TabIndex = 10;
            // 
            // ctr_btn_state_6_tts_sound
            // 
            this.ctr_btn_state_6_tts_sound.AllowFocus = false;
            this.ctr_btn_state_6_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_state_6_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_state_6_tts_sound.Location = new System.Drawing.Point(121, 86);
            this.ctr_btn_state_6_tts_sound.Name = "ctr_btn_state_6_tts_sound";
            this.ctr_btn_state_6_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_state_6_tts_sound.TabIndex = 9;
            this.ctr_btn_state_6_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_state_6_tts_sound
            // 
            this.ctr_chk_state_6_tts_sound.Location = new System.Drawing.Point(9, 86);
            this.ctr_chk_state_6_tts_sound.Name = "ctr_chk_state_6_tts_sound";
            this.ctr_chk_state_6_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_state_6_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_state_6_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_state_6_tts_sound.Properties.Caption = "완료";
            this.ctr_chk_state_6_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_state_6_tts_sound.TabIndex = 8;
            // 
            // ctr_btn_state_5_tts_sound
            // 
            this.ctr_btn_state_5_tts_sound.AllowFocus = false;
            this.ctr_btn_state_5_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_state_5_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_state_5_tts_sound.Location = new System.Drawing.Point(121, 60);
            this.ctr_btn_state_5_tts_sound.Name = "ctr_btn_state_5_tts_sound";
            this.ctr_btn_state_5_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_state_5_tts_sound.TabIndex = 7;
            this.ctr_btn_state_5_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_state_5_tts_sound
            // 
            this.ctr_chk_state_5_tts_sound.Location = new System.Drawing.Point(9, 60);
            this.ctr_chk_state_5_tts_sound.Name = "ctr_chk_state_5_tts_sound";
            this.ctr_chk_state_5_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_state_5_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_state_5_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_state_5_tts_sound.Properties.Caption = "픽업";
            this.ctr_chk_state_5_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_state_5_tts_sound.TabIndex = 6;
            // 
            // ctr_btn_state_4_tts_sound
            // 
            this.ctr_btn_state_4_tts_sound.AllowFocus = false;
            this.ctr_btn_state_4_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_state_4_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_state_4_tts_sound.Location = new System.Drawing.Point(121, 34);
            this.ctr_btn_state_4_tts_sound.Name = "ctr_btn_state_4_tts_sound";
            this.ctr_btn_state_4_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_state_4_tts_sound.TabIndex = 5;
            this.ctr_btn_state_4_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_state_4_tts_sound
            // 
            this.ctr_chk_state_4_tts_sound.Location = new System.Drawing.Point(9, 34);
            this.ctr_chk_state_4_tts_sound.Name = "ctr_chk_state_4_tts_sound";
            this.ctr_chk_state_4_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_state_4_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_state_4_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_state_4_tts_sound.Properties.Caption = "배차";
            this.ctr_chk_state_4_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_state_4_tts_sound.TabIndex = 4;
            // 
            // ctr_btn_state_2_tts_sound
            // 
            this.ctr_btn_state_2_tts_sound.AllowFocus = false;
            this.ctr_btn_state_2_tts_sound.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.play_16x16;
            this.ctr_btn_state_2_tts_sound.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_state_2_tts_sound.Location = new System.Drawing.Point(121, 9);
            this.ctr_btn_state_2_tts_sound.Name = "ctr_btn_state_2_tts_sound";
            this.ctr_btn_state_2_tts_sound.Size = new System.Drawing.Size(35, 20);
            this.ctr_btn_state_2_tts_sound.TabIndex = 3;
            this.ctr_btn_state_2_tts_sound.Click += new System.EventHandler(this.ctr_btn_tts_sound_Click);
            // 
            // ctr_chk_state_2_tts_sound
            // 
            this.ctr_chk_state_2_tts_sound.Location = new System.Drawing.Point(9, 9);
            this.ctr_chk_state_2_tts_sound.Name = "ctr_chk_state_2_tts_sound";
            this.ctr_chk_state_2_tts_sound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ctr_chk_state_2_tts_sound.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_chk_state_2_tts_sound.Properties.AutoHeight = false;
            this.ctr_chk_state_2_tts_sound.Properties.Caption = "접수";
            this.ctr_chk_state_2_tts_sound.Size = new System.Drawing.Size(108, 20);
            this.ctr_chk_state_2_tts_sound.TabIndex = 2;
            // 
            // FormDlgScreenSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(704, 674);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgScreenSetting";
            this.Text = "화면설정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgScreenSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_default_customer_pay_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_order_list_open_time.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_notice_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_message_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_info_change_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_state_change_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_run_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_state_0_auto_cancel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_state_0_auto_cancel_min.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_delay_message_popup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_oneclick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_popup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_close_Unlimited.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_map_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_widget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_table.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_skin_mode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_keyboard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_close_10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedit_map.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinedit_font_size.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinedit_row_height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_delivery_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_delivery_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_call_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_call_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_7_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_extra_cost_info_change_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_pickup_time_change_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_order_update_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_6_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_5_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_4_tts_sound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_state_2_tts_sound.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.SimpleButton button_save;
        private DevExpress.XtraEditors.SimpleButton button_init_screen_config;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grid_call_list;
        private DevExpress.XtraGrid.Views.Grid.GridView gridview_call_list;
        private DevExpress.XtraGrid.Columns.GridColumn Columns_name;
        private DevExpress.XtraGrid.Columns.GridColumn Columns_FieldName;
        private DevExpress.XtraGrid.Columns.GridColumn Columns_check;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton button_call_down;
        private DevExpress.XtraEditors.SimpleButton button_call_up;
        private DevExpress.XtraEditors.SimpleButton button_delivery_down;
        private DevExpress.XtraGrid.GridControl grid_delivery_list;
        private DevExpress.XtraGrid.Views.Grid.GridView gridview_delivery_list;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.SimpleButton button_delivery_up;
        private DevExpress.XtraEditors.SpinEdit spinedit_font_size;
        private DevExpress.XtraEditors.SpinEdit spinedit_row_height;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl ctr_label_grid_height;
        private DevExpress.XtraEditors.CheckEdit checkedit_map;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkedit_close_Unlimited;
        private DevExpress.XtraEditors.CheckEdit checkedit_close_10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit combo_keyboard;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkedit_table;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit checkedit_widget;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit combo_map_type;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit combo_skin_mode;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_oneclick;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_popup;
        private DevExpress.XtraEditors.CheckEdit checkedit_delay_message_popup;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit checkedit_state_0_auto_cancel;
        private DevExpress.XtraEditors.ComboBoxEdit combo_state_0_auto_cancel_min;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_extra_cost_info_change_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_extra_cost_info_change_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_pickup_time_change_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_pickup_time_change_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_order_update_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_order_update_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_state_6_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_state_6_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_state_5_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_state_5_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_state_4_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_state_4_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_state_2_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_state_2_tts_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_state_7_tts_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_state_7_tts_sound;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_notice_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_notice_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_message_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_message_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_order_info_change_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_order_info_change_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_order_state_change_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_order_state_change_sound;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_order_run_sound;
        private DevExpress.XtraEditors.CheckEdit ctr_chk_order_run_sound;
        private DevExpress.XtraEditors.ComboBoxEdit combo_order_list_open_time;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit combo_default_customer_pay_type;
        private DevExpress.XtraEditors.LabelControl labelControl15;
    }
}
