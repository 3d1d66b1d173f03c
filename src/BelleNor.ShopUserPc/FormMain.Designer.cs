namespace BelleNor.ShopUserPc
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.trb_volume_control = new DevExpress.XtraBars.BarEditItem();
            this.TrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.btn_password_change = new DevExpress.XtraBars.BarButtonItem();
            this.btn_clear_auto_login = new DevExpress.XtraBars.BarButtonItem();
            this.btn_remote_help = new DevExpress.XtraBars.BarButtonItem();
            this.btn_program_exit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.status_login_company = new DevExpress.XtraBars.BarStaticItem();
            this.status_login_user = new DevExpress.XtraBars.BarStaticItem();
            this.button_delivery_oneclick_order_add = new DevExpress.XtraBars.BarButtonItem();
            this.button_call_order_add = new DevExpress.XtraBars.BarButtonItem();
            this.button_screen_setting = new DevExpress.XtraBars.BarButtonItem();
            this.button_keyboard = new DevExpress.XtraBars.BarButtonItem();
            this.button_communication_settings = new DevExpress.XtraBars.BarButtonItem();
            this.button_menu_setting = new DevExpress.XtraBars.BarButtonItem();
            this.button_waitcall_list = new DevExpress.XtraBars.BarButtonItem();
            this.button_order_parsing_state = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem_order_parsing_start = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_order_parsing_stop = new DevExpress.XtraBars.BarButtonItem();
            this.status_shop_cash_amount = new DevExpress.XtraBars.BarStaticItem();
            this.skinRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.bar_min_pickup_time = new DevExpress.XtraBars.BarStaticItem();
            this.bar_wait_count = new DevExpress.XtraBars.BarStaticItem();
            this.bar_running_count = new DevExpress.XtraBars.BarStaticItem();
            this.status_vaccount_num = new DevExpress.XtraBars.BarStaticItem();
            this.status_login_company_mileage_amount = new DevExpress.XtraBars.BarStaticItem();
            this.button_DenyDriverList = new DevExpress.XtraBars.BarButtonItem();
            this.button_table_list = new DevExpress.XtraBars.BarCheckItem();
            this.button_extern_order_input_setting = new DevExpress.XtraBars.BarButtonItem();
            this.bar_button_function_test = new DevExpress.XtraBars.BarButtonItem();
            this.status_message = new DevExpress.XtraBars.BarStaticItem();
            this.button_cid_list = new DevExpress.XtraBars.BarCheckItem();
            this.button_extern_api_baemin_state = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem_extern_api_baemin_start = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_extern_api_baemin_stop = new DevExpress.XtraBars.BarButtonItem();
            this.button_upload_customer_tel_num_list = new DevExpress.XtraBars.BarButtonItem();
            this.button_show_notice_detail = new DevExpress.XtraBars.BarButtonItem();
            this.status_sync_server = new DevExpress.XtraBars.BarStaticItem();
            this.button_delivery_order_add_popup = new DevExpress.XtraBars.BarButtonItem();
            this.button_delivery_order_list = new DevExpress.XtraBars.BarButtonItem();
            this.textedit_delay_message = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFontEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.button_delivery_memo_setting = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem2 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.textedit_delay_upd_datetime = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.textedit_operation_time_title = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.textedit_operation_time = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHypertextLabel2 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHypertextLabel3 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHypertextLabel4 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHypertextLabel5 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.barListItem2 = new DevExpress.XtraBars.BarListItem();
            this.barStaticItem_weekday_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_time_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_weather_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_pickup_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_something_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_extra_cost = new DevExpress.XtraBars.BarStaticItem();
            this.button_dm_contract = new DevExpress.XtraBars.BarButtonItem();
            this.ctr_baritem_show_change_cash_notify = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.button_maintenance = new DevExpress.XtraBars.BarButtonItem();
            this.button_refresh_session = new DevExpress.XtraBars.BarButtonItem();
            this.rbp_main = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOrder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOrderState = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupParsing = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDelayMessage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOperationTime = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAdditionalCostInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbp_call_order = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbp_report = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupReport1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupNotice1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbp_setting = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbon_order_7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDmContract = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_table_list = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.timer_watch_dog = new System.Windows.Forms.Timer(this.components);
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.ctr_btn_charge_cash_point = new System.Windows.Forms.Button();
            this.label_shop_config_flag = new DevExpress.XtraEditors.LabelControl();
            this.label_shop_notify = new DevExpress.XtraEditors.LabelControl();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.ctr_label_loading_message = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.ctr_btn_withdraw_cash_point = new System.Windows.Forms.Button();
            this.panel_main = new System.Windows.Forms.Panel();
            this.ctr_panel_delay_message_alert = new DevExpress.Utils.FlyoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_panel_control_delay_message_alert = new DevExpress.Utils.FlyoutPanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctr_btn_delay_message = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_delay_message = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_delay_upd_datetime = new DevExpress.XtraEditors.LabelControl();
            this.ctr_panel_shop_cash_alert = new DevExpress.Utils.FlyoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_panel_control_shop_cash_alert = new DevExpress.Utils.FlyoutPanelControl();
            this.ctr_mem_shop_cash_description = new DevExpress.XtraEditors.MemoEdit();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanel_table_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_delay_message_alert)).BeginInit();
            this.ctr_panel_delay_message_alert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_control_delay_message_alert)).BeginInit();
            this.ctr_panel_control_delay_message_alert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_shop_cash_alert)).BeginInit();
            this.ctr_panel_shop_cash_alert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_control_shop_cash_alert)).BeginInit();
            this.ctr_panel_control_shop_cash_alert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_mem_shop_cash_description.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // applicationMenu
            // 
            this.applicationMenu.ItemLinks.Add(this.trb_volume_control, "V");
            this.applicationMenu.ItemLinks.Add(this.btn_password_change, true, "P");
            this.applicationMenu.ItemLinks.Add(this.btn_clear_auto_login);
            this.applicationMenu.ItemLinks.Add(this.btn_remote_help, true, "R");
            this.applicationMenu.ItemLinks.Add(this.btn_program_exit, true, "X");
            this.applicationMenu.Name = "applicationMenu";
            this.applicationMenu.Ribbon = this.ribbon;
            // 
            // trb_volume_control
            // 
            this.trb_volume_control.Caption = "프로그램 볼륨 설정";
            this.trb_volume_control.Description = "볼륨 조절";
            this.trb_volume_control.Edit = this.TrackBar;
            this.trb_volume_control.Id = 4;
            this.trb_volume_control.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.announcement_32x32;
            this.trb_volume_control.Name = "trb_volume_control";
            this.trb_volume_control.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // TrackBar
            // 
            this.TrackBar.LabelAppearance.Options.UseTextOptions = true;
            this.TrackBar.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TrackBar.Name = "TrackBar";
            this.TrackBar.ValueChanged += new System.EventHandler(this.trackBar_volume_ValueChanged);
            // 
            // btn_password_change
            // 
            this.btn_password_change.Caption = "비밀번호 변경";
            this.btn_password_change.Description = "로그인 비밀번호 변경";
            this.btn_password_change.Id = 5;
            this.btn_password_change.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.encrypt_32x32;
            this.btn_password_change.Name = "btn_password_change";
            this.btn_password_change.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_password_change.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_password_change_ItemClick);
            // 
            // btn_clear_auto_login
            // 
            this.btn_clear_auto_login.Caption = "자동로그인 해제";
            this.btn_clear_auto_login.Description = "자동실행/로그인 체크 해제";
            this.btn_clear_auto_login.Id = 30;
            this.btn_clear_auto_login.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.technology_32x32;
            this.btn_clear_auto_login.Name = "btn_clear_auto_login";
            this.btn_clear_auto_login.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_clear_auto_login.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_clear_auto_login_ItemClick);
            // 
            // btn_remote_help
            // 
            this.btn_remote_help.Caption = "원격지원 접속";
            this.btn_remote_help.Description = "PC원격 지원";
            this.btn_remote_help.Id = 9;
            this.btn_remote_help.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.example_32x32;
            this.btn_remote_help.Name = "btn_remote_help";
            this.btn_remote_help.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_remote_help.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_remote_help_ItemClick);
            // 
            // btn_program_exit
            // 
            this.btn_program_exit.Caption = "프로그램 종료";
            this.btn_program_exit.Description = "프로그램 종료";
            this.btn_program_exit.Id = 11;
            this.btn_program_exit.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.close_32x32;
            this.btn_program_exit.Name = "btn_program_exit";
            this.btn_program_exit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_program_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_program_exit_ItemClick);
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbon.ApplicationButtonImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.icon_1;
            this.ribbon.ApplicationButtonKeyTip = "A";
            this.ribbon.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.status_login_company,
            this.status_login_user,
            this.btn_password_change,
            this.btn_remote_help,
            this.btn_program_exit,
            this.button_delivery_oneclick_order_add,
            this.button_call_order_add,
            this.button_screen_setting,
            this.button_keyboard,
            this.button_communication_settings,
            this.button_menu_setting,
            this.button_waitcall_list,
            this.button_order_parsing_state,
            this.status_shop_cash_amount,
            this.skinRibbonGalleryBarItem1,
            this.bar_min_pickup_time,
            this.bar_wait_count,
            this.bar_running_count,
            this.status_vaccount_num,
            this.status_login_company_mileage_amount,
            this.button_DenyDriverList,
            this.button_table_list,
            this.button_extern_order_input_setting,
            this.barButtonItem_order_parsing_start,
            this.barButtonItem_order_parsing_stop,
            this.bar_button_function_test,
            this.status_message,
            this.button_cid_list,
            this.button_extern_api_baemin_state,
            this.barButtonItem_extern_api_baemin_start,
            this.barButtonItem_extern_api_baemin_stop,
            this.button_upload_customer_tel_num_list,
            this.button_show_notice_detail,
            this.status_sync_server,
            this.button_delivery_order_add_popup,
            this.button_delivery_order_list,
            this.textedit_delay_message,
            this.button_delivery_memo_setting,
            this.barLinkContainerItem2,
            this.trb_volume_control,
            this.textedit_delay_upd_datetime,
            this.textedit_operation_time_title,
            this.textedit_operation_time,
            this.barStaticItem1,
            this.barEditItem1,
            this.barEditItem2,
            this.barEditItem3,
            this.barEditItem4,
            this.barListItem1,
            this.barListItem2,
            this.barStaticItem_weekday_extra_cost,
            this.barStaticItem_time_extra_cost,
            this.barStaticItem_weather_extra_cost,
            this.barStaticItem_pickup_extra_cost,
            this.barStaticItem_something_extra_cost,
            this.barStaticItem2,
            this.barStaticItem_extra_cost,
            this.button_dm_contract,
            this.ctr_baritem_show_change_cash_notify,
            this.barButtonItem1,
            this.button_maintenance,
            this.button_refresh_session,
            this.btn_clear_auto_login});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 31;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbp_main,
            this.rbp_call_order,
            this.rbp_report,
            this.ribbonPage1,
            this.rbp_setting});
            this.ribbon.QuickToolbarItemLinks.Add(this.skinRibbonGalleryBarItem1);
            this.ribbon.QuickToolbarItemLinks.Add(this.ctr_baritem_show_change_cash_notify);
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHypertextLabel1,
            this.repositoryItemFontEdit1,
            this.repositoryItemFontEdit2,
            this.TrackBar,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemHypertextLabel2,
            this.repositoryItemHypertextLabel3,
            this.repositoryItemHypertextLabel4,
            this.repositoryItemHypertextLabel5});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1280, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.SelectedPageChanged += new System.EventHandler(this.ribbon_SelectedPageChanged);
            this.ribbon.CustomDrawItem += new DevExpress.XtraBars.BarItemCustomDrawEventHandler(this.ribbon_CustomDrawItem);
            // 
            // status_login_company
            // 
            this.status_login_company.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.status_login_company.Caption = "로그인 대리점";
            this.status_login_company.Id = 3;
            this.status_login_company.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.home_16x16;
            this.status_login_company.ItemAppearance.Normal.Font = new System.Drawing.Font("굴림체", 12F);
            this.status_login_company.ItemAppearance.Normal.Options.UseFont = true;
            this.status_login_company.Name = "status_login_company";
            this.status_login_company.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // status_login_user
            // 
            this.status_login_user.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.status_login_user.Caption = "로그인 유저";
            this.status_login_user.Id = 4;
            this.status_login_user.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.contact_16x16;
            this.status_login_user.ItemAppearance.Normal.Font = new System.Drawing.Font("굴림체", 12F);
            this.status_login_user.ItemAppearance.Normal.Options.UseFont = true;
            this.status_login_user.Name = "status_login_user";
            this.status_login_user.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // button_delivery_oneclick_order_add
            // 
            this.button_delivery_oneclick_order_add.Caption = "간편\r\n배달접수";
            this.button_delivery_oneclick_order_add.Id = 6;
            this.button_delivery_oneclick_order_add.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.oneclick_32x32;
            this.button_delivery_oneclick_order_add.LargeWidth = 80;
            this.button_delivery_oneclick_order_add.Name = "button_delivery_oneclick_order_add";
            this.button_delivery_oneclick_order_add.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_delivery_oneclick_order_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_delivery_oneclick_order_add_ItemClick);
            // 
            // button_call_order_add
            // 
            this.button_call_order_add.Caption = "전화주문\r\n접수";
            this.button_call_order_add.Id = 9;
            this.button_call_order_add.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.call_32x32;
            this.button_call_order_add.LargeWidth = 80;
            this.button_call_order_add.Name = "button_call_order_add";
            this.button_call_order_add.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_call_order_add.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.True;
            this.button_call_order_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_call_order_add_ItemClick);
            // 
            // button_screen_setting
            // 
            this.button_screen_setting.Caption = "화면/알림\r\n설정";
            this.button_screen_setting.Id = 56;
            this.button_screen_setting.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.screen_32x32;
            this.button_screen_setting.LargeWidth = 80;
            this.button_screen_setting.Name = "button_screen_setting";
            this.button_screen_setting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_screen_setting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_screen_setting_ItemClick);
            // 
            // button_keyboard
            // 
            this.button_keyboard.Caption = "화상\r\n키보드";
            this.button_keyboard.Id = 57;
            this.button_keyboard.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.keyboard_32x32;
            this.button_keyboard.LargeWidth = 80;
            this.button_keyboard.Name = "button_keyboard";
            this.button_keyboard.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_keyboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_keyboard_ItemClick);
            // 
            // button_communication_settings
            // 
            this.button_communication_settings.Caption = "단말기\r\n통신설정";
            this.button_communication_settings.Id = 58;
            this.button_communication_settings.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_32x32;
            this.button_communication_settings.LargeWidth = 80;
            this.button_communication_settings.Name = "button_communication_settings";
            this.button_communication_settings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_communication_settings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_communication_settings_ItemClick);
            // 
            // button_menu_setting
            // 
            this.button_menu_setting.Caption = "상품\r\n메뉴설정";
            this.button_menu_setting.Id = 60;
            this.button_menu_setting.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.menu_32x32;
            this.button_menu_setting.LargeWidth = 80;
            this.button_menu_setting.Name = "button_menu_setting";
            this.button_menu_setting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_menu_setting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_menu_setting_ItemClick);
            // 
            // button_waitcall_list
            // 
            this.button_waitcall_list.Caption = "운행현황";
            this.button_waitcall_list.Id = 65;
            this.button_waitcall_list.LargeWidth = 96;
            this.button_waitcall_list.Name = "button_waitcall_list";
            this.button_waitcall_list.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.button_waitcall_list.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_waitcall_list_ItemClick);
            // 
            // button_order_parsing_state
            // 
            this.button_order_parsing_state.Caption = "연결대기";
            this.button_order_parsing_state.Id = 70;
            this.button_order_parsing_state.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.delivery_change;
            this.button_order_parsing_state.LargeWidth = 70;
            this.button_order_parsing_state.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_order_parsing_start),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_order_parsing_stop)});
            this.button_order_parsing_state.Name = "button_order_parsing_state";
            this.button_order_parsing_state.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barButtonItem_order_parsing_start
            // 
            this.barButtonItem_order_parsing_start.Caption = "주문연동 다시연결";
            this.barButtonItem_order_parsing_start.Id = 2;
            this.barButtonItem_order_parsing_start.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.hyperlink_16x161;
            this.barButtonItem_order_parsing_start.ImageOptions.LargeImage = global::BelleNor.ShopUserPc.Properties.Resources.hyperlink_32x32;
            this.barButtonItem_order_parsing_start.Name = "barButtonItem_order_parsing_start";
            this.barButtonItem_order_parsing_start.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_order_parsing_start_ItemClick);
            // 
            // barButtonItem_order_parsing_stop
            // 
            this.barButtonItem_order_parsing_stop.Caption = "주문연동 일시중지";
            this.barButtonItem_order_parsing_stop.Id = 3;
            this.barButtonItem_order_parsing_stop.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.deleteblack_16x16;
            this.barButtonItem_order_parsing_stop.Name = "barButtonItem_order_parsing_stop";
            this.barButtonItem_order_parsing_stop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_order_parsing_stop_ItemClick);
            // 
            // status_shop_cash_amount
            // 
            this.status_shop_cash_amount.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.status_shop_cash_amount.Caption = "적립금: 0원";
            this.status_shop_cash_amount.Id = 5;
            this.status_shop_cash_amount.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.currency_32x32;
            this.status_shop_cash_amount.ItemAppearance.Normal.Font = new System.Drawing.Font("굴림체", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.status_shop_cash_amount.ItemAppearance.Normal.Options.UseFont = true;
            this.status_shop_cash_amount.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.status_shop_cash_amount.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.status_shop_cash_amount.Name = "status_shop_cash_amount";
            // 
            // skinRibbonGalleryBarItem1
            // 
            this.skinRibbonGalleryBarItem1.Caption = "스킨변경";
            this.skinRibbonGalleryBarItem1.Id = 7;
            this.skinRibbonGalleryBarItem1.Name = "skinRibbonGalleryBarItem1";
            this.skinRibbonGalleryBarItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bar_min_pickup_time
            // 
            this.bar_min_pickup_time.Caption = "픽업시간:";
            this.bar_min_pickup_time.Id = 10;
            this.bar_min_pickup_time.Name = "bar_min_pickup_time";
            // 
            // bar_wait_count
            // 
            this.bar_wait_count.Caption = "대기콜수:";
            this.bar_wait_count.Id = 11;
            this.bar_wait_count.Name = "bar_wait_count";
            // 
            // bar_running_count
            // 
            this.bar_running_count.Caption = "진행콜수:";
            this.bar_running_count.Id = 12;
            this.bar_running_count.Name = "bar_running_count";
            // 
            // status_vaccount_num
            // 
            this.status_vaccount_num.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.status_vaccount_num.Caption = "가상계좌: ";
            this.status_vaccount_num.Id = 13;
            this.status_vaccount_num.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.up2_32x32;
            this.status_vaccount_num.ItemAppearance.Normal.Font = new System.Drawing.Font("굴림체", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.status_vaccount_num.ItemAppearance.Normal.Options.UseFont = true;
            this.status_vaccount_num.Name = "status_vaccount_num";
            // 
            // status_login_company_mileage_amount
            // 
            this.status_login_company_mileage_amount.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.status_login_company_mileage_amount.Caption = "마일리지 : 0원";
            this.status_login_company_mileage_amount.Id = 14;
            this.status_login_company_mileage_amount.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.currency_32x32;
            this.status_login_company_mileage_amount.ItemAppearance.Normal.Font = new System.Drawing.Font("굴림", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.status_login_company_mileage_amount.ItemAppearance.Normal.Options.UseFont = true;
            this.status_login_company_mileage_amount.Name = "status_login_company_mileage_amount";
            this.status_login_company_mileage_amount.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // button_DenyDriverList
            // 
            this.button_DenyDriverList.Caption = "배차거부\r\n기사";
            this.button_DenyDriverList.Id = 17;
            this.button_DenyDriverList.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.ShopDenyDriver_32x32;
            this.button_DenyDriverList.LargeWidth = 80;
            this.button_DenyDriverList.Name = "button_DenyDriverList";
            this.button_DenyDriverList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_DenyDriverList.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.button_DenyDriverList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_DenyDriverList_ItemClick);
            // 
            // button_table_list
            // 
            this.button_table_list.Caption = "테이블\r\n보기";
            this.button_table_list.Id = 19;
            this.button_table_list.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.table_32x32;
            this.button_table_list.LargeWidth = 80;
            this.button_table_list.Name = "button_table_list";
            this.button_table_list.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_table_list.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.button_table_list.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_table_list_ItemClick);
            // 
            // button_extern_order_input_setting
            // 
            this.button_extern_order_input_setting.Caption = "주문연동\r\n설정";
            this.button_extern_order_input_setting.Id = 1;
            this.button_extern_order_input_setting.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.delivery_change;
            this.button_extern_order_input_setting.LargeWidth = 80;
            this.button_extern_order_input_setting.Name = "button_extern_order_input_setting";
            this.button_extern_order_input_setting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_extern_order_input_setting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_extern_order_input_setting_ItemClick);
            // 
            // bar_button_function_test
            // 
            this.bar_button_function_test.Caption = "기능\r\n테스트";
            this.bar_button_function_test.Id = 66;
            this.bar_button_function_test.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.contact_32x32;
            this.bar_button_function_test.LargeWidth = 80;
            this.bar_button_function_test.Name = "bar_button_function_test";
            this.bar_button_function_test.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.bar_button_function_test.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bar_button_function_test.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_button_function_test_ItemClick);
            // 
            // status_message
            // 
            this.status_message.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.status_message.Caption = "...";
            this.status_message.Id = 67;
            this.status_message.Name = "status_message";
            // 
            // button_cid_list
            // 
            this.button_cid_list.Caption = "전화수신\r\n목록";
            this.button_cid_list.Id = 72;
            this.button_cid_list.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.bocontact_32x32;
            this.button_cid_list.LargeWidth = 80;
            this.button_cid_list.Name = "button_cid_list";
            this.button_cid_list.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_cid_list.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_cid_list_ItemClick);
            // 
            // button_extern_api_baemin_state
            // 
            this.button_extern_api_baemin_state.Caption = "연결대기";
            this.button_extern_api_baemin_state.Id = 73;
            this.button_extern_api_baemin_state.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.baemin_setting_32x32_1;
            this.button_extern_api_baemin_state.LargeWidth = 70;
            this.button_extern_api_baemin_state.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_extern_api_baemin_start),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_extern_api_baemin_stop)});
            this.button_extern_api_baemin_state.Name = "button_extern_api_baemin_state";
            this.button_extern_api_baemin_state.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barButtonItem_extern_api_baemin_start
            // 
            this.barButtonItem_extern_api_baemin_start.Caption = "배민연동 다시연결";
            this.barButtonItem_extern_api_baemin_start.Id = 74;
            this.barButtonItem_extern_api_baemin_start.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.hyperlink_16x161;
            this.barButtonItem_extern_api_baemin_start.Name = "barButtonItem_extern_api_baemin_start";
            this.barButtonItem_extern_api_baemin_start.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_extern_api_baemin_start_ItemClick);
            // 
            // barButtonItem_extern_api_baemin_stop
            // 
            this.barButtonItem_extern_api_baemin_stop.Caption = "배민연동 일시중지";
            this.barButtonItem_extern_api_baemin_stop.Id = 75;
            this.barButtonItem_extern_api_baemin_stop.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.deleteblack_16x16;
            this.barButtonItem_extern_api_baemin_stop.Name = "barButtonItem_extern_api_baemin_stop";
            this.barButtonItem_extern_api_baemin_stop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_extern_api_baemin_stop_ItemClick);
            // 
            // button_upload_customer_tel_num_list
            // 
            this.button_upload_customer_tel_num_list.Caption = "고객목록\r\n업로드";
            this.button_upload_customer_tel_num_list.Id = 76;
            this.button_upload_customer_tel_num_list.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.addnewdatasource_32x32;
            this.button_upload_customer_tel_num_list.LargeWidth = 80;
            this.button_upload_customer_tel_num_list.Name = "button_upload_customer_tel_num_list";
            this.button_upload_customer_tel_num_list.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_upload_customer_tel_num_list.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.button_upload_customer_tel_num_list.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_upload_customer_tel_num_list_ItemClick);
            // 
            // button_show_notice_detail
            // 
            this.button_show_notice_detail.Caption = "공지\r\n상세보기";
            this.button_show_notice_detail.Id = 77;
            this.button_show_notice_detail.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.notice_32x32;
            this.button_show_notice_detail.LargeWidth = 80;
            this.button_show_notice_detail.Name = "button_show_notice_detail";
            this.button_show_notice_detail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_show_notice_detail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_show_notice_detail_ItemClick);
            // 
            // status_sync_server
            // 
            this.status_sync_server.Caption = "서버";
            this.status_sync_server.Id = 78;
            this.status_sync_server.Name = "status_sync_server";
            // 
            // button_delivery_order_add_popup
            // 
            this.button_delivery_order_add_popup.Caption = "배달접수\r\n(팝업)";
            this.button_delivery_order_add_popup.Id = 79;
            this.button_delivery_order_add_popup.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.delivery_dual_32x32;
            this.button_delivery_order_add_popup.LargeWidth = 80;
            this.button_delivery_order_add_popup.Name = "button_delivery_order_add_popup";
            this.button_delivery_order_add_popup.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_delivery_order_add_popup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_delivery_order_add_popup_ItemClick);
            // 
            // button_delivery_order_list
            // 
            this.button_delivery_order_list.Caption = "배달\r\n콜리스트";
            this.button_delivery_order_list.Id = 80;
            this.button_delivery_order_list.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_list_32x32;
            this.button_delivery_order_list.LargeWidth = 80;
            this.button_delivery_order_list.Name = "button_delivery_order_list";
            this.button_delivery_order_list.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_delivery_order_list.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_delivery_order_list_ItemClick);
            // 
            // textedit_delay_message
            // 
            this.textedit_delay_message.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
            this.textedit_delay_message.CanOpenEdit = false;
            this.textedit_delay_message.Edit = this.repositoryItemFontEdit2;
            this.textedit_delay_message.EditHeight = 40;
            this.textedit_delay_message.EditValue = "20분 후 픽업";
            this.textedit_delay_message.EditWidth = 190;
            this.textedit_delay_message.Id = 90;
            this.textedit_delay_message.Name = "textedit_delay_message";
            this.textedit_delay_message.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemFontEdit2
            // 
            this.repositoryItemFontEdit2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemFontEdit2.Appearance.Font = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.repositoryItemFontEdit2.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.repositoryItemFontEdit2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.repositoryItemFontEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemFontEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemFontEdit2.Appearance.Options.UseForeColor = true;
            this.repositoryItemFontEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemFontEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemFontEdit2.AutoComplete = false;
            this.repositoryItemFontEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemFontEdit2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.repositoryItemFontEdit2.Name = "repositoryItemFontEdit2";
            this.repositoryItemFontEdit2.ReadOnly = true;
            // 
            // button_delivery_memo_setting
            // 
            this.button_delivery_memo_setting.Caption = "배달메모\r\n설정";
            this.button_delivery_memo_setting.Id = 97;
            this.button_delivery_memo_setting.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_list_32x32;
            this.button_delivery_memo_setting.LargeWidth = 80;
            this.button_delivery_memo_setting.Name = "button_delivery_memo_setting";
            this.button_delivery_memo_setting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_delivery_memo_setting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_delivery_memo_setting_ItemClick);
            // 
            // barLinkContainerItem2
            // 
            this.barLinkContainerItem2.Caption = "barLinkContainerItem2";
            this.barLinkContainerItem2.Id = 3;
            this.barLinkContainerItem2.Name = "barLinkContainerItem2";
            // 
            // textedit_delay_upd_datetime
            // 
            this.textedit_delay_upd_datetime.Edit = this.repositoryItemTextEdit1;
            this.textedit_delay_upd_datetime.EditValue = "2021-04-26 오후 17:57:10";
            this.textedit_delay_upd_datetime.EditWidth = 190;
            this.textedit_delay_upd_datetime.Enabled = false;
            this.textedit_delay_upd_datetime.Id = 5;
            this.textedit_delay_upd_datetime.Name = "textedit_delay_upd_datetime";
            this.textedit_delay_upd_datetime.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.repositoryItemTextEdit1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemTextEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemTextEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit1.Appearance.Options.UseForeColor = true;
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // textedit_operation_time_title
            // 
            this.textedit_operation_time_title.Edit = this.repositoryItemTextEdit2;
            this.textedit_operation_time_title.EditValue = "배송대행 운영시간";
            this.textedit_operation_time_title.EditWidth = 175;
            this.textedit_operation_time_title.Enabled = false;
            this.textedit_operation_time_title.Id = 6;
            this.textedit_operation_time_title.Name = "textedit_operation_time_title";
            this.textedit_operation_time_title.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemTextEdit2.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.repositoryItemTextEdit2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemTextEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemTextEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit2.Appearance.Options.UseForeColor = true;
            this.repositoryItemTextEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.ReadOnly = true;
            // 
            // textedit_operation_time
            // 
            this.textedit_operation_time.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
            this.textedit_operation_time.CanOpenEdit = false;
            this.textedit_operation_time.Edit = this.repositoryItemTextEdit3;
            this.textedit_operation_time.EditHeight = 40;
            this.textedit_operation_time.EditValue = "08:30~09:10";
            this.textedit_operation_time.EditWidth = 175;
            this.textedit_operation_time.Id = 7;
            this.textedit_operation_time.Name = "textedit_operation_time";
            this.textedit_operation_time.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemTextEdit3.Appearance.Font = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold);
            this.repositoryItemTextEdit3.Appearance.Options.UseBackColor = true;
            this.repositoryItemTextEdit3.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 8;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemHypertextLabel2;
            this.barEditItem1.EditHeight = 10;
            this.barEditItem1.EditValue = "요금제할증";
            this.barEditItem1.EditWidth = 100;
            this.barEditItem1.Id = 9;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemHypertextLabel2
            // 
            this.repositoryItemHypertextLabel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHypertextLabel2.Appearance.Options.UseBackColor = true;
            this.repositoryItemHypertextLabel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHypertextLabel2.Name = "repositoryItemHypertextLabel2";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Edit = this.repositoryItemHypertextLabel3;
            this.barEditItem2.EditHeight = 10;
            this.barEditItem2.EditValue = "날씨할증";
            this.barEditItem2.EditWidth = 100;
            this.barEditItem2.Id = 10;
            this.barEditItem2.Name = "barEditItem2";
            this.barEditItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // repositoryItemHypertextLabel3
            // 
            this.repositoryItemHypertextLabel3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHypertextLabel3.Appearance.Options.UseBackColor = true;
            this.repositoryItemHypertextLabel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHypertextLabel3.Name = "repositoryItemHypertextLabel3";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Edit = this.repositoryItemHypertextLabel4;
            this.barEditItem3.EditHeight = 10;
            this.barEditItem3.EditValue = "요일할증";
            this.barEditItem3.EditWidth = 100;
            this.barEditItem3.Id = 11;
            this.barEditItem3.Name = "barEditItem3";
            // 
            // repositoryItemHypertextLabel4
            // 
            this.repositoryItemHypertextLabel4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHypertextLabel4.Appearance.Options.UseBackColor = true;
            this.repositoryItemHypertextLabel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHypertextLabel4.Name = "repositoryItemHypertextLabel4";
            // 
            // barEditItem4
            // 
            this.barEditItem4.Edit = this.repositoryItemHypertextLabel5;
            this.barEditItem4.EditHeight = 10;
            this.barEditItem4.EditValue = "시간할증";
            this.barEditItem4.EditWidth = 100;
            this.barEditItem4.Id = 12;
            this.barEditItem4.Name = "barEditItem4";
            // 
            // repositoryItemHypertextLabel5
            // 
            this.repositoryItemHypertextLabel5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHypertextLabel5.Appearance.Options.UseBackColor = true;
            this.repositoryItemHypertextLabel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHypertextLabel5.Name = "repositoryItemHypertextLabel5";
            // 
            // barListItem1
            // 
            this.barListItem1.Id = 13;
            this.barListItem1.Name = "barListItem1";
            // 
            // barListItem2
            // 
            this.barListItem2.Caption = "barListItem2";
            this.barListItem2.Id = 14;
            this.barListItem2.Name = "barListItem2";
            this.barListItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barListItem2.Strings.AddRange(new object[] {
            "요일할증",
            "시간할증",
            "날씨할증",
            "픽업할증",
            "기타할증"});
            // 
            // barStaticItem_weekday_extra_cost
            // 
            this.barStaticItem_weekday_extra_cost.Caption = "요일 할증 1,000원";
            this.barStaticItem_weekday_extra_cost.Id = 16;
            this.barStaticItem_weekday_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_weekday_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_weekday_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_weekday_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_weekday_extra_cost.Name = "barStaticItem_weekday_extra_cost";
            // 
            // barStaticItem_time_extra_cost
            // 
            this.barStaticItem_time_extra_cost.Caption = "시간 할증 1,000원";
            this.barStaticItem_time_extra_cost.Id = 17;
            this.barStaticItem_time_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_time_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_time_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_time_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_time_extra_cost.Name = "barStaticItem_time_extra_cost";
            // 
            // barStaticItem_weather_extra_cost
            // 
            this.barStaticItem_weather_extra_cost.Caption = "날씨 할증 1,000원";
            this.barStaticItem_weather_extra_cost.Id = 18;
            this.barStaticItem_weather_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_weather_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_weather_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_weather_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_weather_extra_cost.Name = "barStaticItem_weather_extra_cost";
            // 
            // barStaticItem_pickup_extra_cost
            // 
            this.barStaticItem_pickup_extra_cost.Caption = "픽업 할증 1,000원";
            this.barStaticItem_pickup_extra_cost.Id = 19;
            this.barStaticItem_pickup_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_pickup_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_pickup_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_pickup_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_pickup_extra_cost.Name = "barStaticItem_pickup_extra_cost";
            // 
            // barStaticItem_something_extra_cost
            // 
            this.barStaticItem_something_extra_cost.Caption = "기타 할증 1,000원";
            this.barStaticItem_something_extra_cost.Id = 20;
            this.barStaticItem_something_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_something_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_something_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_something_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_something_extra_cost.Name = "barStaticItem_something_extra_cost";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "barStaticItem2";
            this.barStaticItem2.Id = 21;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // barStaticItem_extra_cost
            // 
            this.barStaticItem_extra_cost.Caption = "요금제 할증";
            this.barStaticItem_extra_cost.Enabled = false;
            this.barStaticItem_extra_cost.Id = 22;
            this.barStaticItem_extra_cost.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem_extra_cost.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem_extra_cost.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem_extra_cost.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_extra_cost.Name = "barStaticItem_extra_cost";
            // 
            // button_dm_contract
            // 
            this.button_dm_contract.Caption = "직영계약서\r\n확인";
            this.button_dm_contract.Id = 24;
            this.button_dm_contract.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.oneclick_32x32;
            this.button_dm_contract.Name = "button_dm_contract";
            this.button_dm_contract.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.button_dm_contract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_dm_contract_ItemClick);
            // 
            // ctr_baritem_show_change_cash_notify
            // 
            this.ctr_baritem_show_change_cash_notify.Caption = "적립금 이동 알림";
            this.ctr_baritem_show_change_cash_notify.Id = 25;
            this.ctr_baritem_show_change_cash_notify.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.insertcomment_16x16;
            this.ctr_baritem_show_change_cash_notify.Name = "ctr_baritem_show_change_cash_notify";
            this.ctr_baritem_show_change_cash_notify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctr_baritem_show_change_cash_notify_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 27;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // button_maintenance
            // 
            this.button_maintenance.Caption = "관리메뉴";
            this.button_maintenance.Id = 28;
            this.button_maintenance.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("button_maintenance.ImageOptions.Image")));
            this.button_maintenance.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("button_maintenance.ImageOptions.LargeImage")));
            this.button_maintenance.Name = "button_maintenance";
            this.button_maintenance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_maintenance_ItemClick);
            // 
            // button_refresh_session
            // 
            this.button_refresh_session.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.button_refresh_session.Caption = "5:00";
            this.button_refresh_session.Hint = "세션 잔여시간";
            this.button_refresh_session.Id = 29;
            this.button_refresh_session.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.refresh_16x16;
            this.button_refresh_session.Name = "button_refresh_session";
            this.button_refresh_session.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.button_refresh_session_ItemClick);
            // 
            // rbp_main
            // 
            this.rbp_main.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOrder,
            this.ribbonPageGroupOrderState,
            this.ribbonPageGroupParsing,
            this.ribbonPageGroupDelayMessage,
            this.ribbonPageGroupOperationTime,
            this.ribbonPageGroupAdditionalCostInfo});
            this.rbp_main.KeyTip = "O";
            this.rbp_main.Name = "rbp_main";
            this.rbp_main.Text = "    접수    ";
            // 
            // ribbonPageGroupOrder
            // 
            this.ribbonPageGroupOrder.ItemLinks.Add(this.button_delivery_order_add_popup);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.button_delivery_oneclick_order_add);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.button_delivery_order_list);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.button_DenyDriverList);
            this.ribbonPageGroupOrder.Name = "ribbonPageGroupOrder";
            this.ribbonPageGroupOrder.ShowCaptionButton = false;
            this.ribbonPageGroupOrder.Text = "주문접수";
            // 
            // ribbonPageGroupOrderState
            // 
            this.ribbonPageGroupOrderState.ItemLinks.Add(this.button_waitcall_list);
            this.ribbonPageGroupOrderState.ItemLinks.Add(this.bar_min_pickup_time);
            this.ribbonPageGroupOrderState.ItemLinks.Add(this.bar_wait_count);
            this.ribbonPageGroupOrderState.ItemLinks.Add(this.bar_running_count);
            this.ribbonPageGroupOrderState.Name = "ribbonPageGroupOrderState";
            this.ribbonPageGroupOrderState.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupOrderState.Text = "운행현황";
            this.ribbonPageGroupOrderState.Visible = false;
            // 
            // ribbonPageGroupParsing
            // 
            this.ribbonPageGroupParsing.ItemLinks.Add(this.button_extern_api_baemin_state);
            this.ribbonPageGroupParsing.ItemLinks.Add(this.button_order_parsing_state);
            this.ribbonPageGroupParsing.Name = "ribbonPageGroupParsing";
            this.ribbonPageGroupParsing.Text = "ribbonPageGroup1";
            this.ribbonPageGroupParsing.Visible = false;
            // 
            // ribbonPageGroupDelayMessage
            // 
            this.ribbonPageGroupDelayMessage.ItemLinks.Add(this.textedit_delay_upd_datetime);
            this.ribbonPageGroupDelayMessage.ItemLinks.Add(this.textedit_delay_message);
            this.ribbonPageGroupDelayMessage.Name = "ribbonPageGroupDelayMessage";
            this.ribbonPageGroupDelayMessage.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupDelayMessage.Text = "ribbonPageGroup3";
            this.ribbonPageGroupDelayMessage.Visible = false;
            // 
            // ribbonPageGroupOperationTime
            // 
            this.ribbonPageGroupOperationTime.ItemLinks.Add(this.textedit_operation_time_title);
            this.ribbonPageGroupOperationTime.ItemLinks.Add(this.textedit_operation_time);
            this.ribbonPageGroupOperationTime.Name = "ribbonPageGroupOperationTime";
            this.ribbonPageGroupOperationTime.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupOperationTime.Text = "ribbonPageGroup3";
            this.ribbonPageGroupOperationTime.Visible = false;
            // 
            // ribbonPageGroupAdditionalCostInfo
            // 
            this.ribbonPageGroupAdditionalCostInfo.ItemLinks.Add(this.barStaticItem_weekday_extra_cost);
            this.ribbonPageGroupAdditionalCostInfo.ItemLinks.Add(this.barStaticItem_time_extra_cost);
            this.ribbonPageGroupAdditionalCostInfo.ItemLinks.Add(this.barStaticItem_weather_extra_cost);
            this.ribbonPageGroupAdditionalCostInfo.ItemLinks.Add(this.barStaticItem_pickup_extra_cost);
            this.ribbonPageGroupAdditionalCostInfo.ItemLinks.Add(this.barStaticItem_something_extra_cost);
            this.ribbonPageGroupAdditionalCostInfo.Name = "ribbonPageGroupAdditionalCostInfo";
            this.ribbonPageGroupAdditionalCostInfo.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupAdditionalCostInfo.Text = "ribbonPageGroup3";
            this.ribbonPageGroupAdditionalCostInfo.Visible = false;
            // 
            // rbp_call_order
            // 
            this.rbp_call_order.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.rbp_call_order.Name = "rbp_call_order";
            this.rbp_call_order.Text = " 전화주문 ";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.button_call_order_add);
            this.ribbonPageGroup1.ItemLinks.Add(this.button_table_list);
            this.ribbonPageGroup1.ItemLinks.Add(this.button_cid_list);
            this.ribbonPageGroup1.ItemLinks.Add(this.button_upload_customer_tel_num_list);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // rbp_report
            // 
            this.rbp_report.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupReport1});
            this.rbp_report.Name = "rbp_report";
            this.rbp_report.Text = " 매출통계 ";
            // 
            // ribbonPageGroupReport1
            // 
            this.ribbonPageGroupReport1.ItemLinks.Add(this.button_delivery_order_add_popup);
            this.ribbonPageGroupReport1.ItemLinks.Add(this.button_delivery_oneclick_order_add);
            this.ribbonPageGroupReport1.ItemLinks.Add(this.button_delivery_order_list);
            this.ribbonPageGroupReport1.Name = "ribbonPageGroupReport1";
            this.ribbonPageGroupReport1.Text = "ribbonPageGroup3";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupNotice1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = " 공지사항 ";
            // 
            // ribbonPageGroupNotice1
            // 
            this.ribbonPageGroupNotice1.ItemLinks.Add(this.button_delivery_order_add_popup);
            this.ribbonPageGroupNotice1.ItemLinks.Add(this.button_delivery_oneclick_order_add);
            this.ribbonPageGroupNotice1.ItemLinks.Add(this.button_delivery_order_list);
            this.ribbonPageGroupNotice1.Name = "ribbonPageGroupNotice1";
            this.ribbonPageGroupNotice1.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.button_show_notice_detail);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // rbp_setting
            // 
            this.rbp_setting.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbon_order_7,
            this.ribbonPageGroupDmContract,
            this.ribbonPageGroup3});
            this.rbp_setting.KeyTip = "G";
            this.rbp_setting.Name = "rbp_setting";
            this.rbp_setting.Text = " 환경설정 ";
            // 
            // ribbon_order_7
            // 
            this.ribbon_order_7.ItemLinks.Add(this.button_screen_setting);
            this.ribbon_order_7.ItemLinks.Add(this.button_communication_settings, "M");
            this.ribbon_order_7.ItemLinks.Add(this.button_extern_order_input_setting);
            this.ribbon_order_7.ItemLinks.Add(this.button_menu_setting, true);
            this.ribbon_order_7.ItemLinks.Add(this.button_delivery_memo_setting);
            this.ribbon_order_7.ItemLinks.Add(this.button_keyboard);
            this.ribbon_order_7.ItemLinks.Add(this.bar_button_function_test);
            this.ribbon_order_7.Name = "ribbon_order_7";
            this.ribbon_order_7.ShowCaptionButton = false;
            this.ribbon_order_7.Text = "설정메뉴";
            // 
            // ribbonPageGroupDmContract
            // 
            this.ribbonPageGroupDmContract.ItemLinks.Add(this.button_dm_contract);
            this.ribbonPageGroupDmContract.Name = "ribbonPageGroupDmContract";
            this.ribbonPageGroupDmContract.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.button_maintenance);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // repositoryItemHypertextLabel1
            // 
            this.repositoryItemHypertextLabel1.Name = "repositoryItemHypertextLabel1";
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.Appearance.Font = new System.Drawing.Font("돋움", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.repositoryItemFontEdit1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.repositoryItemFontEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemFontEdit1.Appearance.Options.UseForeColor = true;
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Font = new System.Drawing.Font("굴림체", 11F);
            this.ribbonStatusBar.ItemLinks.Add(this.status_sync_server);
            this.ribbonStatusBar.ItemLinks.Add(this.status_shop_cash_amount);
            this.ribbonStatusBar.ItemLinks.Add(this.status_vaccount_num);
            this.ribbonStatusBar.ItemLinks.Add(this.status_message);
            this.ribbonStatusBar.ItemLinks.Add(this.button_refresh_session);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 614);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1280, 26);
            this.ribbonStatusBar.Visible = false;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_table_list});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl"});
            // 
            // dockPanel_table_list
            // 
            this.dockPanel_table_list.Controls.Add(this.controlContainer1);
            this.dockPanel_table_list.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_table_list.ID = new System.Guid("b102c068-01ad-4309-90bb-a39a785868d7");
            this.dockPanel_table_list.Location = new System.Drawing.Point(0, 128);
            this.dockPanel_table_list.Name = "dockPanel_table_list";
            this.dockPanel_table_list.Options.AllowDockBottom = false;
            this.dockPanel_table_list.Options.AllowDockFill = false;
            this.dockPanel_table_list.Options.AllowDockLeft = false;
            this.dockPanel_table_list.Options.AllowDockTop = false;
            this.dockPanel_table_list.Options.AllowFloating = false;
            this.dockPanel_table_list.Options.ResizeDirection = DevExpress.XtraBars.Docking.Helpers.ResizeDirection.None;
            this.dockPanel_table_list.Options.ShowAutoHideButton = false;
            this.dockPanel_table_list.Options.ShowCloseButton = false;
            this.dockPanel_table_list.Options.ShowMaximizeButton = false;
            this.dockPanel_table_list.OriginalSize = new System.Drawing.Size(761, 200);
            this.dockPanel_table_list.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_table_list.SavedIndex = 0;
            this.dockPanel_table_list.Size = new System.Drawing.Size(761, 439);
            this.dockPanel_table_list.Text = "테이블 목록";
            this.dockPanel_table_list.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(4, 25);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(753, 410);
            this.controlContainer1.TabIndex = 0;
            // 
            // documentManager
            // 
            this.documentManager.MdiParent = this;
            this.documentManager.MenuManager = this.ribbon;
            this.documentManager.View = this.tabbedView;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView});
            // 
            // timer_watch_dog
            // 
            this.timer_watch_dog.Interval = TIMER_TICK_INTERVAL;
            this.timer_watch_dog.Tick += new System.EventHandler(this.timer_watch_dog_Tick);
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 55;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // ctr_btn_charge_cash_point
            // 
            this.ctr_btn_charge_cash_point.Location = new System.Drawing.Point(1, 1);
            this.ctr_btn_charge_cash_point.Name = "ctr_btn_charge_cash_point";
            this.ctr_btn_charge_cash_point.Size = new System.Drawing.Size(85, 31);
            this.ctr_btn_charge_cash_point.TabIndex = 2;
            this.ctr_btn_charge_cash_point.TabStop = false;
            this.ctr_btn_charge_cash_point.Text = "적립금충전";
            this.ctr_btn_charge_cash_point.UseVisualStyleBackColor = true;
            this.ctr_btn_charge_cash_point.Click += new System.EventHandler(this.ctr_btn_charge_cash_point_Click);
            // 
            // label_shop_config_flag
            // 
            this.label_shop_config_flag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_shop_config_flag.Appearance.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_shop_config_flag.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_shop_config_flag.Appearance.Options.UseFont = true;
            this.label_shop_config_flag.Appearance.Options.UseForeColor = true;
            this.label_shop_config_flag.Appearance.Options.UseTextOptions = true;
            this.label_shop_config_flag.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_shop_config_flag.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_shop_config_flag.Location = new System.Drawing.Point(915, 9);
            this.label_shop_config_flag.Name = "label_shop_config_flag";
            this.label_shop_config_flag.Size = new System.Drawing.Size(359, 16);
            this.label_shop_config_flag.TabIndex = 1;
            this.label_shop_config_flag.Text = "현금수금";
            // 
            // label_shop_notify
            // 
            this.label_shop_notify.Appearance.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_shop_notify.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_shop_notify.Appearance.Options.UseFont = true;
            this.label_shop_notify.Appearance.Options.UseForeColor = true;
            this.label_shop_notify.Location = new System.Drawing.Point(181, 9);
            this.label_shop_notify.Name = "label_shop_notify";
            this.label_shop_notify.Size = new System.Drawing.Size(68, 16);
            this.label_shop_notify.TabIndex = 0;
            this.label_shop_notify.Text = "상점공지";
            // 
            // alertControl
            // 
            this.alertControl.AppearanceText.Options.UseTextOptions = true;
            this.alertControl.AppearanceText.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.alertControl.AutoFormDelay = 600000;
            this.alertControl.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            this.alertControl.ShowToolTips = false;
            this.alertControl.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl_AlertClick);
            this.alertControl.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl_BeforeFormShow);
            // 
            // ctr_label_loading_message
            // 
            this.ctr_label_loading_message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_label_loading_message.BackColor = System.Drawing.Color.Transparent;
            this.ctr_label_loading_message.Location = new System.Drawing.Point(0, 273);
            this.ctr_label_loading_message.Name = "ctr_label_loading_message";
            this.ctr_label_loading_message.Size = new System.Drawing.Size(1280, 68);
            this.ctr_label_loading_message.TabIndex = 10;
            this.ctr_label_loading_message.Text = "리소스를 로딩중 입니다....";
            this.ctr_label_loading_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctr_label_loading_message.Visible = false;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.ctr_btn_withdraw_cash_point);
            this.panel_top.Controls.Add(this.ctr_btn_charge_cash_point);
            this.panel_top.Controls.Add(this.label_shop_config_flag);
            this.panel_top.Controls.Add(this.label_shop_notify);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 143);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1280, 33);
            this.panel_top.TabIndex = 3;
            // 
            // ctr_btn_withdraw_cash_point
            // 
            this.ctr_btn_withdraw_cash_point.Enabled = false;
            this.ctr_btn_withdraw_cash_point.Location = new System.Drawing.Point(90, 1);
            this.ctr_btn_withdraw_cash_point.Name = "ctr_btn_withdraw_cash_point";
            this.ctr_btn_withdraw_cash_point.Size = new System.Drawing.Size(85, 31);
            this.ctr_btn_withdraw_cash_point.TabIndex = 3;
            this.ctr_btn_withdraw_cash_point.TabStop = false;
            this.ctr_btn_withdraw_cash_point.Text = "적립금출금";
            this.ctr_btn_withdraw_cash_point.UseVisualStyleBackColor = true;
            this.ctr_btn_withdraw_cash_point.Visible = false;
            this.ctr_btn_withdraw_cash_point.Click += new System.EventHandler(this.ctr_btn_withdraw_cash_point_Click);
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.ctr_panel_delay_message_alert);
            this.panel_main.Controls.Add(this.ctr_panel_shop_cash_alert);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 176);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(1280, 438);
            this.panel_main.TabIndex = 13;
            this.panel_main.Visible = false;
            // 
            // ctr_panel_delay_message_alert
            // 
            this.ctr_panel_delay_message_alert.Controls.Add(this.labelControl1);
            this.ctr_panel_delay_message_alert.Controls.Add(this.labelControl2);
            this.ctr_panel_delay_message_alert.Controls.Add(this.ctr_panel_control_delay_message_alert);
            this.ctr_panel_delay_message_alert.Location = new System.Drawing.Point(205, 295);
            this.ctr_panel_delay_message_alert.Name = "ctr_panel_delay_message_alert";
            this.ctr_panel_delay_message_alert.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.TopRight;
            this.ctr_panel_delay_message_alert.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;
            this.ctr_panel_delay_message_alert.Options.HorzIndent = 2;
            this.ctr_panel_delay_message_alert.OptionsButtonPanel.ButtonPanelHeight = 28;
            buttonImageOptions1.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_16x16;
            this.ctr_panel_delay_message_alert.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false)});
            this.ctr_panel_delay_message_alert.OptionsButtonPanel.ShowButtonPanel = true;
            this.ctr_panel_delay_message_alert.OwnerControl = this;
            this.ctr_panel_delay_message_alert.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.ctr_panel_delay_message_alert.Size = new System.Drawing.Size(201, 140);
            this.ctr_panel_delay_message_alert.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl1.Location = new System.Drawing.Point(29, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(168, 20);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "픽업 요청시간 변경 알림";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl2.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.info_16x16;
            this.labelControl2.Location = new System.Drawing.Point(4, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 20);
            this.labelControl2.TabIndex = 26;
            // 
            // ctr_panel_control_delay_message_alert
            // 
            this.ctr_panel_control_delay_message_alert.Controls.Add(this.panelControl1);
            this.ctr_panel_control_delay_message_alert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_panel_control_delay_message_alert.FlyoutPanel = this.ctr_panel_delay_message_alert;
            this.ctr_panel_control_delay_message_alert.Location = new System.Drawing.Point(0, 28);
            this.ctr_panel_control_delay_message_alert.Name = "ctr_panel_control_delay_message_alert";
            this.ctr_panel_control_delay_message_alert.Size = new System.Drawing.Size(201, 112);
            this.ctr_panel_control_delay_message_alert.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctr_btn_delay_message);
            this.panelControl1.Controls.Add(this.labelControl_delay_message);
            this.panelControl1.Controls.Add(this.labelControl_delay_upd_datetime);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(197, 108);
            this.panelControl1.TabIndex = 0;
            // 
            // ctr_btn_delay_message
            // 
            this.ctr_btn_delay_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_btn_delay_message.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_16x16;
            this.ctr_btn_delay_message.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ctr_btn_delay_message.Location = new System.Drawing.Point(2, 76);
            this.ctr_btn_delay_message.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ctr_btn_delay_message.Name = "ctr_btn_delay_message";
            this.ctr_btn_delay_message.Size = new System.Drawing.Size(193, 30);
            this.ctr_btn_delay_message.TabIndex = 2;
            this.ctr_btn_delay_message.Text = "확인";
            this.ctr_btn_delay_message.Click += new System.EventHandler(this.ctr_btn_delay_message_Click);
            // 
            // labelControl_delay_message
            // 
            this.labelControl_delay_message.Appearance.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl_delay_message.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl_delay_message.Appearance.Options.UseFont = true;
            this.labelControl_delay_message.Appearance.Options.UseForeColor = true;
            this.labelControl_delay_message.Appearance.Options.UseTextOptions = true;
            this.labelControl_delay_message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_delay_message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_delay_message.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_delay_message.Location = new System.Drawing.Point(2, 27);
            this.labelControl_delay_message.Name = "labelControl_delay_message";
            this.labelControl_delay_message.Size = new System.Drawing.Size(193, 49);
            this.labelControl_delay_message.TabIndex = 1;
            this.labelControl_delay_message.Text = "20분 후 픽업";
            // 
            // labelControl_delay_upd_datetime
            // 
            this.labelControl_delay_upd_datetime.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl_delay_upd_datetime.Appearance.Options.UseFont = true;
            this.labelControl_delay_upd_datetime.Appearance.Options.UseTextOptions = true;
            this.labelControl_delay_upd_datetime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_delay_upd_datetime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_delay_upd_datetime.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_delay_upd_datetime.Location = new System.Drawing.Point(2, 2);
            this.labelControl_delay_upd_datetime.Name = "labelControl_delay_upd_datetime";
            this.labelControl_delay_upd_datetime.Size = new System.Drawing.Size(193, 25);
            this.labelControl_delay_upd_datetime.TabIndex = 0;
            this.labelControl_delay_upd_datetime.Text = "2021-04-26 오후 17:57:10";
            // 
            // ctr_panel_shop_cash_alert
            // 
            this.ctr_panel_shop_cash_alert.Controls.Add(this.labelControl4);
            this.ctr_panel_shop_cash_alert.Controls.Add(this.labelControl5);
            this.ctr_panel_shop_cash_alert.Controls.Add(this.ctr_panel_control_shop_cash_alert);
            this.ctr_panel_shop_cash_alert.Location = new System.Drawing.Point(2, 339);
            this.ctr_panel_shop_cash_alert.Name = "ctr_panel_shop_cash_alert";
            this.ctr_panel_shop_cash_alert.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Top;
            this.ctr_panel_shop_cash_alert.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;
            this.ctr_panel_shop_cash_alert.Options.HorzIndent = 2;
            this.ctr_panel_shop_cash_alert.OptionsButtonPanel.ButtonPanelHeight = 28;
            buttonImageOptions2.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_16x16;
            this.ctr_panel_shop_cash_alert.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false)});
            this.ctr_panel_shop_cash_alert.OptionsButtonPanel.ShowButtonPanel = true;
            this.ctr_panel_shop_cash_alert.OwnerControl = this;
            this.ctr_panel_shop_cash_alert.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.ctr_panel_shop_cash_alert.Size = new System.Drawing.Size(201, 97);
            this.ctr_panel_shop_cash_alert.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl4.Location = new System.Drawing.Point(29, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(135, 20);
            this.labelControl4.TabIndex = 27;
            this.labelControl4.Text = "적립금 충전 알림";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl5.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_state_8;
            this.labelControl5.Location = new System.Drawing.Point(4, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 20);
            this.labelControl5.TabIndex = 26;
            // 
            // ctr_panel_control_shop_cash_alert
            // 
            this.ctr_panel_control_shop_cash_alert.Controls.Add(this.ctr_mem_shop_cash_description);
            this.ctr_panel_control_shop_cash_alert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_panel_control_shop_cash_alert.FlyoutPanel = this.ctr_panel_shop_cash_alert;
            this.ctr_panel_control_shop_cash_alert.Location = new System.Drawing.Point(0, 28);
            this.ctr_panel_control_shop_cash_alert.Name = "ctr_panel_control_shop_cash_alert";
            this.ctr_panel_control_shop_cash_alert.Size = new System.Drawing.Size(201, 69);
            this.ctr_panel_control_shop_cash_alert.TabIndex = 0;
            // 
            // ctr_mem_shop_cash_description
            // 
            this.ctr_mem_shop_cash_description.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctr_mem_shop_cash_description.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctr_mem_shop_cash_description.EditValue = "적립금 소진 알림!\r\n적립금이 곧 소진됩니다.\r\n미리 충전해주세요.";
            this.ctr_mem_shop_cash_description.Location = new System.Drawing.Point(2, 3);
            this.ctr_mem_shop_cash_description.MenuManager = this.ribbon;
            this.ctr_mem_shop_cash_description.Name = "ctr_mem_shop_cash_description";
            this.ctr_mem_shop_cash_description.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctr_mem_shop_cash_description.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctr_mem_shop_cash_description.Properties.Appearance.Options.UseBackColor = true;
            this.ctr_mem_shop_cash_description.Properties.Appearance.Options.UseFont = true;
            this.ctr_mem_shop_cash_description.Properties.Appearance.Options.UseTextOptions = true;
            this.ctr_mem_shop_cash_description.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_mem_shop_cash_description.Properties.ReadOnly = true;
            this.ctr_mem_shop_cash_description.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ctr_mem_shop_cash_description.Size = new System.Drawing.Size(197, 64);
            this.ctr_mem_shop_cash_description.TabIndex = 34;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "상품\r\n메뉴설정";
            this.barButtonItem2.Id = 60;
            this.barButtonItem2.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.menu_32x32;
            this.barButtonItem2.LargeWidth = 80;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "기타 할증 1,000원";
            this.barStaticItem3.Id = 20;
            this.barStaticItem3.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.barStaticItem3.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.barStaticItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 640);
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.ctr_label_loading_message);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormMain";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "전화수신 목록";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanel_table_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_delay_message_alert)).EndInit();
            this.ctr_panel_delay_message_alert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_control_delay_message_alert)).EndInit();
            this.ctr_panel_control_delay_message_alert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_shop_cash_alert)).EndInit();
            this.ctr_panel_shop_cash_alert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_panel_control_shop_cash_alert)).EndInit();
            this.ctr_panel_control_shop_cash_alert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_mem_shop_cash_description.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
