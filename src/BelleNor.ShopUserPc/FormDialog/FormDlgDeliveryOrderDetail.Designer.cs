namespace BelleNor.ShopUserPc.FormDialog
{
	partial class FormDlgDeliveryOrderDetail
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel_body = new DevExpress.XtraEditors.PanelControl();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_customer_taxfree_cost = new DevExpress.XtraEditors.TextEdit();
			this.textedit_arv_locate_address = new DevExpress.XtraEditors.TextEdit();
			this.button_arv_address_switched = new DevExpress.XtraEditors.SimpleButton();
			this.button_shop_cost_detail = new DevExpress.XtraEditors.SimpleButton();
			this.ctr_pnl_request_time = new DevExpress.XtraEditors.PanelControl();
			this.button_min_self = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_90 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_85 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_80 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_75 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_70 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_65 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_60 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_55 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_50 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_45 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_40 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_35 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_30 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_25 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_20 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_15 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_10 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_5 = new DevExpress.XtraEditors.SimpleButton();
			this.button_min_0 = new DevExpress.XtraEditors.SimpleButton();
			this.ctr_lbl_shop_cost_memo = new DevExpress.XtraEditors.LabelControl();
			this.btn_map_dpt_locate = new DevExpress.XtraEditors.SimpleButton();
			this.btn_map_arv_locate = new DevExpress.XtraEditors.SimpleButton();
			this.web_map = new System.Windows.Forms.WebBrowser();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_shop_cost_tax_amount = new DevExpress.XtraEditors.TextEdit();
			this.ctr_txt_order_proc_report_info = new DevExpress.XtraEditors.TextEdit();
			this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_shop_request_memo = new DevExpress.XtraEditors.TextEdit();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_shop_cost = new DevExpress.XtraEditors.TextEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_locate_distance = new DevExpress.XtraEditors.TextEdit();
			this.textedit_elapsed_time = new DevExpress.XtraEditors.TextEdit();
			this.textedit_locate_memo = new DevExpress.XtraEditors.TextEdit();
			this.textedit_driver_contact_num = new DevExpress.XtraEditors.TextEdit();
			this.textedit_order_reg_datetime = new DevExpress.XtraEditors.TextEdit();
			this.Button_update = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_order_num = new DevExpress.XtraEditors.TextEdit();
			this.textedit_driver_name = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_driver_change_date = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_customer_cost = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
			this.textedit_state_cd = new DevExpress.XtraEditors.TextEdit();
			this.textedit_customer_pay_type = new DevExpress.XtraEditors.TextEdit();
			this.textedit_driver_company_name = new DevExpress.XtraEditors.TextEdit();
			this.Button_reorder = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_arv_person_tel_num = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.panel_caption = new DevExpress.XtraEditors.PanelControl();
			this.label_title = new System.Windows.Forms.Label();
			this.btn_close = new DevExpress.XtraEditors.SimpleButton();
			this.timerShowMapPos = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
			this.panel_body.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_taxfree_cost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_request_time)).BeginInit();
			this.ctr_pnl_request_time.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_txt_order_proc_report_info.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_request_memo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_locate_distance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_elapsed_time.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_locate_memo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_contact_num.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_order_reg_datetime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_order_num.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_name.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_change_date.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_state_cd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_pay_type.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_company_name.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_person_tel_num.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
			this.panel_caption.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_body
			// 
			this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 235, 228);
			this.panel_body.Appearance.Options.UseBackColor = true;
			this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel_body.Controls.Add(this.labelControl26);
			this.panel_body.Controls.Add(this.textedit_customer_taxfree_cost);
			this.panel_body.Controls.Add(this.textedit_arv_locate_address);
			this.panel_body.Controls.Add(this.button_arv_address_switched);
			this.panel_body.Controls.Add(this.button_shop_cost_detail);
			this.panel_body.Controls.Add(this.ctr_pnl_request_time);
			this.panel_body.Controls.Add(this.ctr_lbl_shop_cost_memo);
			this.panel_body.Controls.Add(this.btn_map_dpt_locate);
			this.panel_body.Controls.Add(this.btn_map_arv_locate);
			this.panel_body.Controls.Add(this.web_map);
			this.panel_body.Controls.Add(this.labelControl25);
			this.panel_body.Controls.Add(this.textedit_shop_cost_tax_amount);
			this.panel_body.Controls.Add(this.ctr_txt_order_proc_report_info);
			this.panel_body.Controls.Add(this.labelControl24);
			this.panel_body.Controls.Add(this.labelControl23);
			this.panel_body.Controls.Add(this.labelControl22);
			this.panel_body.Controls.Add(this.labelControl21);
			this.panel_body.Controls.Add(this.labelControl20);
			this.panel_body.Controls.Add(this.textedit_shop_request_memo);
			this.panel_body.Controls.Add(this.labelControl19);
			this.panel_body.Controls.Add(this.labelControl14);
			this.panel_body.Controls.Add(this.textedit_shop_cost);
			this.panel_body.Controls.Add(this.labelControl15);
			this.panel_body.Controls.Add(this.labelControl6);
			this.panel_body.Controls.Add(this.textedit_locate_distance);
			this.panel_body.Controls.Add(this.textedit_elapsed_time);
			this.panel_body.Controls.Add(this.textedit_locate_memo);
			this.panel_body.Controls.Add(this.textedit_driver_contact_num);
			this.panel_body.Controls.Add(this.textedit_order_reg_datetime);
			this.panel_body.Controls.Add(this.Button_update);
			this.panel_body.Controls.Add(this.labelControl12);
			this.panel_body.Controls.Add(this.labelControl5);
			this.panel_body.Controls.Add(this.labelControl13);
			this.panel_body.Controls.Add(this.textedit_order_num);
			this.panel_body.Controls.Add(this.textedit_driver_name);
			this.panel_body.Controls.Add(this.labelControl3);
			this.panel_body.Controls.Add(this.labelControl1);
			this.panel_body.Controls.Add(this.labelControl2);
			this.panel_body.Controls.Add(this.textedit_driver_change_date);
			this.panel_body.Controls.Add(this.labelControl4);
			this.panel_body.Controls.Add(this.textedit_customer_cost);
			this.panel_body.Controls.Add(this.labelControl7);
			this.panel_body.Controls.Add(this.Button_cancel);
			this.panel_body.Controls.Add(this.textedit_state_cd);
			this.panel_body.Controls.Add(this.textedit_customer_pay_type);
			this.panel_body.Controls.Add(this.textedit_driver_company_name);
			this.panel_body.Controls.Add(this.Button_reorder);
			this.panel_body.Controls.Add(this.labelControl8);
			this.panel_body.Controls.Add(this.textedit_arv_person_tel_num);
			this.panel_body.Controls.Add(this.labelControl9);
			this.panel_body.Controls.Add(this.labelControl16);
			this.panel_body.Controls.Add(this.labelControl11);
			this.panel_body.Controls.Add(this.labelControl17);
			this.panel_body.Controls.Add(this.labelControl18);
			this.panel_body.Location = new System.Drawing.Point(0, 42);
			this.panel_body.Name = "panel_body";
			this.panel_body.Size = new System.Drawing.Size(732, 544);
			this.panel_body.TabIndex = 10;
			// 
			// labelControl26
			// 
			this.labelControl26.Appearance.Options.UseTextOptions = true;
			this.labelControl26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl26.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl26.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl26.Location = new System.Drawing.Point(3, 367);
			this.labelControl26.Name = "labelControl26";
			this.labelControl26.Size = new System.Drawing.Size(75, 22);
			this.labelControl26.TabIndex = 134;
			this.labelControl26.Text = "비과세";
			// 
			// textedit_customer_taxfree_cost
			// 
			this.textedit_customer_taxfree_cost.Location = new System.Drawing.Point(79, 367);
			this.textedit_customer_taxfree_cost.Name = "textedit_customer_taxfree_cost";
			this.textedit_customer_taxfree_cost.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_customer_taxfree_cost.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_customer_taxfree_cost.Properties.AutoHeight = false;
			this.textedit_customer_taxfree_cost.Properties.ReadOnly = true;
			this.textedit_customer_taxfree_cost.Size = new System.Drawing.Size(158, 22);
			this.textedit_customer_taxfree_cost.TabIndex = 133;
			this.textedit_customer_taxfree_cost.TabStop = false;
			// 
			// textedit_arv_locate_address
			// 
			this.textedit_arv_locate_address.Location = new System.Drawing.Point(79, 54);
			this.textedit_arv_locate_address.Name = "textedit_arv_locate_address";
			this.textedit_arv_locate_address.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_arv_locate_address.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_arv_locate_address.Properties.AutoHeight = false;
			this.textedit_arv_locate_address.Properties.ReadOnly = true;
			this.textedit_arv_locate_address.Size = new System.Drawing.Size(286, 22);
			this.textedit_arv_locate_address.TabIndex = 132;
			this.textedit_arv_locate_address.TabStop = false;
			// 
			// button_arv_address_switched
			// 
			this.button_arv_address_switched.Location = new System.Drawing.Point(366, 54);
			this.button_arv_address_switched.Name = "button_arv_address_switched";
			this.button_arv_address_switched.Size = new System.Drawing.Size(62, 46);
			this.button_arv_address_switched.TabIndex = 131;
			this.button_arv_address_switched.TabStop = false;
			this.button_arv_address_switched.Text = "신구\r\n변환";
			this.button_arv_address_switched.Click += new System.EventHandler(this.button_arv_address_switched_Click);
			// 
			// button_shop_cost_detail
			// 
			this.button_shop_cost_detail.Location = new System.Drawing.Point(159, 126);
			this.button_shop_cost_detail.Name = "button_shop_cost_detail";
			this.button_shop_cost_detail.Size = new System.Drawing.Size(78, 22);
			this.button_shop_cost_detail.TabIndex = 130;
			this.button_shop_cost_detail.TabStop = false;
			this.button_shop_cost_detail.Text = "요금상세";
			this.button_shop_cost_detail.Click += new System.EventHandler(this.button_shop_cost_detail_Click);
			// 
			// ctr_pnl_request_time
			// 
			this.ctr_pnl_request_time.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ctr_pnl_request_time.Controls.Add(this.button_min_self);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_90);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_85);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_80);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_75);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_70);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_65);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_60);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_55);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_50);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_45);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_40);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_35);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_30);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_25);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_20);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_15);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_10);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_5);
			this.ctr_pnl_request_time.Controls.Add(this.button_min_0);
			this.ctr_pnl_request_time.Location = new System.Drawing.Point(3, 421);
			this.ctr_pnl_request_time.Name = "ctr_pnl_request_time";
			this.ctr_pnl_request_time.Size = new System.Drawing.Size(424, 120);
			this.ctr_pnl_request_time.TabIndex = 129;
			// 
			// button_min_self
			// 
			this.button_min_self.Location = new System.Drawing.Point(303, 79);
			this.button_min_self.Name = "button_min_self";
			this.button_min_self.Size = new System.Drawing.Size(59, 37);
			this.button_min_self.TabIndex = 29;
			this.button_min_self.TabStop = false;
			this.button_min_self.Text = "(자체)";
			// 
			// button_min_90
			// 
			this.button_min_90.Location = new System.Drawing.Point(243, 79);
			this.button_min_90.Name = "button_min_90";
			this.button_min_90.Size = new System.Drawing.Size(59, 37);
			this.button_min_90.TabIndex = 28;
			this.button_min_90.TabStop = false;
			this.button_min_90.Text = "90분 후";
			// 
			// button_min_85
			// 
			this.button_min_85.Location = new System.Drawing.Point(183, 79);
			this.button_min_85.Name = "button_min_85";
			this.button_min_85.Size = new System.Drawing.Size(59, 37);
			this.button_min_85.TabIndex = 27;
			this.button_min_85.TabStop = false;
			this.button_min_85.Text = "85분 후";
			// 
			// button_min_80
			// 
			this.button_min_80.Location = new System.Drawing.Point(123, 79);
			this.button_min_80.Name = "button_min_80";
			this.button_min_80.Size = new System.Drawing.Size(59, 37);
			this.button_min_80.TabIndex = 26;
			this.button_min_80.TabStop = false;
			this.button_min_80.Text = "80분 후";
			// 
			// button_min_75
			// 
			this.button_min_75.Location = new System.Drawing.Point(63, 79);
			this.button_min_75.Name = "button_min_75";
			this.button_min_75.Size = new System.Drawing.Size(59, 37);
			this.button_min_75.TabIndex = 25;
			this.button_min_75.TabStop = false;
			this.button_min_75.Text = "75분 후";
			// 
			// button_min_70
			// 
			this.button_min_70.Location = new System.Drawing.Point(3, 79);
			this.button_min_70.Name = "button_min_70";
			this.button_min_70.Size = new System.Drawing.Size(59, 37);
			this.button_min_70.TabIndex = 24;
			this.button_min_70.TabStop = false;
			this.button_min_70.Text = "70분 후";
			// 
			// button_min_65
			// 
			this.button_min_65.Location = new System.Drawing.Point(363, 41);
			this.button_min_65.Name = "button_min_65";
			this.button_min_65.Size = new System.Drawing.Size(59, 37);
			this.button_min_65.TabIndex = 23;
			this.button_min_65.TabStop = false;
			this.button_min_65.Text = "65분 후";
			// 
			// button_min_60
			// 
			this.button_min_60.Location = new System.Drawing.Point(303, 41);
			this.button_min_60.Name = "button_min_60";
			this.button_min_60.Size = new System.Drawing.Size(59, 37);
			this.button_min_60.TabIndex = 22;
			this.button_min_60.TabStop = false;
			this.button_min_60.Text = "60분 후";
			// 
			// button_min_55
			// 
			this.button_min_55.Location = new System.Drawing.Point(243, 41);
			this.button_min_55.Name = "button_min_55";
			this.button_min_55.Size = new System.Drawing.Size(59, 37);
			this.button_min_55.TabIndex = 21;
			this.button_min_55.TabStop = false;
			this.button_min_55.Text = "55분 후";
			// 
			// button_min_50
			// 
			this.button_min_50.Location = new System.Drawing.Point(183, 41);
			this.button_min_50.Name = "button_min_50";
			this.button_min_50.Size = new System.Drawing.Size(59, 37);
			this.button_min_50.TabIndex = 20;
			this.button_min_50.TabStop = false;
			this.button_min_50.Text = "50분 후";
			// 
			// button_min_45
			// 
			this.button_min_45.Location = new System.Drawing.Point(123, 41);
			this.button_min_45.Name = "button_min_45";
			this.button_min_45.Size = new System.Drawing.Size(59, 37);
			this.button_min_45.TabIndex = 19;
			this.button_min_45.TabStop = false;
			this.button_min_45.Text = "45분 후";
			// 
			// button_min_40
			// 
			this.button_min_40.Location = new System.Drawing.Point(63, 41);
			this.button_min_40.Name = "button_min_40";
			this.button_min_40.Size = new System.Drawing.Size(59, 37);
			this.button_min_40.TabIndex = 18;
			this.button_min_40.TabStop = false;
			this.button_min_40.Text = "40분 후";
			// 
			// button_min_35
			// 
			this.button_min_35.Location = new System.Drawing.Point(3, 41);
			this.button_min_35.Name = "button_min_35";
			this.button_min_35.Size = new System.Drawing.Size(59, 37);
			this.button_min_35.TabIndex = 17;
			this.button_min_35.TabStop = false;
			this.button_min_35.Text = "35분 후";
			// 
			// button_min_30
			// 
			this.button_min_30.Location = new System.Drawing.Point(363, 3);
			this.button_min_30.Name = "button_min_30";
			this.button_min_30.Size = new System.Drawing.Size(59, 37);
			this.button_min_30.TabIndex = 16;
			this.button_min_30.TabStop = false;
			this.button_min_30.Text = "30분 후";
			// 
			// button_min_25
			// 
			this.button_min_25.Location = new System.Drawing.Point(303, 3);
			this.button_min_25.Name = "button_min_25";
			this.button_min_25.Size = new System.Drawing.Size(59, 37);
			this.button_min_25.TabIndex = 15;
			this.button_min_25.TabStop = false;
			this.button_min_25.Text = "25분 후";
			// 
			// button_min_20
			// 
			this.button_min_20.Location = new System.Drawing.Point(243, 3);
			this.button_min_20.Name = "button_min_20";
			this.button_min_20.Size = new System.Drawing.Size(59, 37);
			this.button_min_20.TabIndex = 14;
			this.button_min_20.TabStop = false;
			this.button_min_20.Text = "20분 후";
			// 
			// button_min_15
			// 
			this.button_min_15.Location = new System.Drawing.Point(183, 3);
			this.button_min_15.Name = "button_min_15";
			this.button_min_15.Size = new System.Drawing.Size(59, 37);
			this.button_min_15.TabIndex = 13;
			this.button_min_15.TabStop = false;
			this.button_min_15.Text = "15분 후";
			// 
			// button_min_10
			// 
			this.button_min_10.Location = new System.Drawing.Point(123, 3);
			this.button_min_10.Name = "button_min_10";
			this.button_min_10.Size = new System.Drawing.Size(59, 37);
			this.button_min_10.TabIndex = 12;
			this.button_min_10.TabStop = false;
			this.button_min_10.Text = "10분 후";
			// 
			// button_min_5
			// 
			this.button_min_5.Location = new System.Drawing.Point(63, 3);
			this.button_min_5.Name = "button_min_5";
			this.button_min_5.Size = new System.Drawing.Size(59, 37);
			this.button_min_5.TabIndex = 11;
			this.button_min_5.TabStop = false;
			this.button_min_5.Text = "5분 후";
			// 
			// button_min_0
			// 
			this.button_min_0.Location = new System.Drawing.Point(3, 3);
			this.button_min_0.Name = "button_min_0";
			this.button_min_0.Size = new System.Drawing.Size(59, 37);
			this.button_min_0.TabIndex = 10;
			this.button_min_0.TabStop = false;
			this.button_min_0.Text = "즉시";
			// 
			// ctr_lbl_shop_cost_memo
			// 
			this.ctr_lbl_shop_cost_memo.Appearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ctr_lbl_shop_cost_memo.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.ctr_lbl_shop_cost_memo.Appearance.Options.UseBorderColor = true;
			this.ctr_lbl_shop_cost_memo.Appearance.Options.UseForeColor = true;
			this.ctr_lbl_shop_cost_memo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_lbl_shop_cost_memo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_lbl_shop_cost_memo.Location = new System.Drawing.Point(79, 150);
			this.ctr_lbl_shop_cost_memo.Name = "ctr_lbl_shop_cost_memo";
			this.ctr_lbl_shop_cost_memo.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.ctr_lbl_shop_cost_memo.Size = new System.Drawing.Size(350, 19);
			this.ctr_lbl_shop_cost_memo.TabIndex = 128;
			// 
			// btn_map_dpt_locate
			// 
			this.btn_map_dpt_locate.AppearanceDisabled.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_dpt_locate.AppearanceDisabled.Options.UseImage = true;
			this.btn_map_dpt_locate.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_dpt_locate.AppearanceHovered.Options.UseImage = true;
			this.btn_map_dpt_locate.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_dpt_locate.AppearancePressed.Options.UseImage = true;
			this.btn_map_dpt_locate.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.shoppingcart_16x16;
			this.btn_map_dpt_locate.Location = new System.Drawing.Point(434, 35);
			this.btn_map_dpt_locate.Name = "btn_map_dpt_locate";
			this.btn_map_dpt_locate.Size = new System.Drawing.Size(129, 28);
			this.btn_map_dpt_locate.TabIndex = 126;
			this.btn_map_dpt_locate.TabStop = false;
			this.btn_map_dpt_locate.Text = "출발위치";
			this.btn_map_dpt_locate.Click += new System.EventHandler(this.btn_map_dpt_locate_Click);
			// 
			// btn_map_arv_locate
			// 
			this.btn_map_arv_locate.AppearanceDisabled.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_arv_locate.AppearanceDisabled.Options.UseImage = true;
			this.btn_map_arv_locate.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_arv_locate.AppearanceHovered.Options.UseImage = true;
			this.btn_map_arv_locate.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_State2_over;
			this.btn_map_arv_locate.AppearancePressed.Options.UseImage = true;
			this.btn_map_arv_locate.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.customerlocation_16x16;
			this.btn_map_arv_locate.Location = new System.Drawing.Point(567, 35);
			this.btn_map_arv_locate.Name = "btn_map_arv_locate";
			this.btn_map_arv_locate.Size = new System.Drawing.Size(129, 29);
			this.btn_map_arv_locate.TabIndex = 125;
			this.btn_map_arv_locate.TabStop = false;
			this.btn_map_arv_locate.Text = "도착위치";
			this.btn_map_arv_locate.Click += new System.EventHandler(this.btn_map_arv_locate_Click);
			// 
			// web_map
			// 
			this.web_map.Location = new System.Drawing.Point(431, 31);
			this.web_map.MinimumSize = new System.Drawing.Size(20, 20);
			this.web_map.Name = "web_map";
			this.web_map.Size = new System.Drawing.Size(297, 464);
			this.web_map.TabIndex = 124;
			this.web_map.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.web_map_DocumentCompleted);
			// 
			// labelControl25
			// 
			this.labelControl25.Appearance.Options.UseTextOptions = true;
			this.labelControl25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl25.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl25.Location = new System.Drawing.Point(240, 126);
			this.labelControl25.Name = "labelControl25";
			this.labelControl25.Size = new System.Drawing.Size(75, 22);
			this.labelControl25.TabIndex = 123;
			this.labelControl25.Text = "부가세";
			// 
			// textedit_shop_cost_tax_amount
			// 
			this.textedit_shop_cost_tax_amount.Location = new System.Drawing.Point(316, 126);
			this.textedit_shop_cost_tax_amount.Name = "textedit_shop_cost_tax_amount";
			this.textedit_shop_cost_tax_amount.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_shop_cost_tax_amount.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_shop_cost_tax_amount.Properties.AutoHeight = false;
			this.textedit_shop_cost_tax_amount.Properties.ReadOnly = true;
			this.textedit_shop_cost_tax_amount.Size = new System.Drawing.Size(113, 22);
			this.textedit_shop_cost_tax_amount.TabIndex = 122;
			this.textedit_shop_cost_tax_amount.TabStop = false;
			// 
			// ctr_txt_order_proc_report_info
			// 
			this.ctr_txt_order_proc_report_info.Location = new System.Drawing.Point(79, 293);
			this.ctr_txt_order_proc_report_info.Name = "ctr_txt_order_proc_report_info";
			this.ctr_txt_order_proc_report_info.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.ctr_txt_order_proc_report_info.Properties.Appearance.Options.UseBackColor = true;
			this.ctr_txt_order_proc_report_info.Properties.AutoHeight = false;
			this.ctr_txt_order_proc_report_info.Properties.ReadOnly = true;
			this.ctr_txt_order_proc_report_info.Size = new System.Drawing.Size(350, 22);
			this.ctr_txt_order_proc_report_info.TabIndex = 121;
			this.ctr_txt_order_proc_report_info.TabStop = false;
			// 
			// labelControl24
			// 
			this.labelControl24.Appearance.Options.UseTextOptions = true;
			this.labelControl24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl24.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl24.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl24.Location = new System.Drawing.Point(3, 293);
			this.labelControl24.Name = "labelControl24";
			this.labelControl24.Size = new System.Drawing.Size(75, 22);
			this.labelControl24.TabIndex = 120;
			this.labelControl24.Text = "도착메모";
			// 
			// labelControl23
			// 
			this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl23.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl23.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.customer_state_1;
			this.labelControl23.Location = new System.Drawing.Point(4, 319);
			this.labelControl23.Name = "labelControl23";
			this.labelControl23.Size = new System.Drawing.Size(19, 22);
			this.labelControl23.TabIndex = 118;
			// 
			// labelControl22
			// 
			this.labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl22.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl22.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_state_4;
			this.labelControl22.Location = new System.Drawing.Point(4, 198);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(19, 22);
			this.labelControl22.TabIndex = 117;
			// 
			// labelControl21
			// 
			this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl21.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl21.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_state_2;
			this.labelControl21.Location = new System.Drawing.Point(4, 7);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(19, 22);
			this.labelControl21.TabIndex = 116;
			// 
			// labelControl20
			// 
			this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl20.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl20.Location = new System.Drawing.Point(26, 7);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(116, 22);
			this.labelControl20.TabIndex = 115;
			this.labelControl20.Text = "주문정보";
			// 
			// textedit_shop_request_memo
			// 
			this.textedit_shop_request_memo.Location = new System.Drawing.Point(79, 171);
			this.textedit_shop_request_memo.Name = "textedit_shop_request_memo";
			this.textedit_shop_request_memo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_shop_request_memo.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_shop_request_memo.Properties.AutoHeight = false;
			this.textedit_shop_request_memo.Properties.ReadOnly = true;
			this.textedit_shop_request_memo.Size = new System.Drawing.Size(350, 22);
			this.textedit_shop_request_memo.TabIndex = 18;
			this.textedit_shop_request_memo.TabStop = false;
			// 
			// labelControl19
			// 
			this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl19.Location = new System.Drawing.Point(26, 198);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(116, 22);
			this.labelControl19.TabIndex = 114;
			this.labelControl19.Text = "운행정보";
			// 
			// labelControl14
			// 
			this.labelControl14.Appearance.Options.UseTextOptions = true;
			this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl14.Location = new System.Drawing.Point(3, 171);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(75, 22);
			this.labelControl14.TabIndex = 17;
			this.labelControl14.Text = "배달메모";
			// 
			// textedit_shop_cost
			// 
			this.textedit_shop_cost.Location = new System.Drawing.Point(79, 126);
			this.textedit_shop_cost.Name = "textedit_shop_cost";
			this.textedit_shop_cost.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_shop_cost.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_shop_cost.Properties.AutoHeight = false;
			this.textedit_shop_cost.Properties.ReadOnly = true;
			this.textedit_shop_cost.Size = new System.Drawing.Size(78, 22);
			this.textedit_shop_cost.TabIndex = 16;
			this.textedit_shop_cost.TabStop = false;
			// 
			// labelControl15
			// 
			this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl15.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl15.Location = new System.Drawing.Point(26, 320);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(116, 22);
			this.labelControl15.TabIndex = 113;
			this.labelControl15.Text = "고객정보";
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Options.UseTextOptions = true;
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl6.Location = new System.Drawing.Point(3, 126);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(75, 43);
			this.labelControl6.TabIndex = 15;
			this.labelControl6.Text = "배달요금";
			// 
			// textedit_locate_distance
			// 
			this.textedit_locate_distance.Location = new System.Drawing.Point(79, 102);
			this.textedit_locate_distance.Name = "textedit_locate_distance";
			this.textedit_locate_distance.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_locate_distance.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_locate_distance.Properties.AutoHeight = false;
			this.textedit_locate_distance.Properties.ReadOnly = true;
			this.textedit_locate_distance.Size = new System.Drawing.Size(158, 22);
			this.textedit_locate_distance.TabIndex = 14;
			this.textedit_locate_distance.TabStop = false;
			// 
			// textedit_elapsed_time
			// 
			this.textedit_elapsed_time.Location = new System.Drawing.Point(316, 367);
			this.textedit_elapsed_time.Name = "textedit_elapsed_time";
			this.textedit_elapsed_time.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_elapsed_time.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_elapsed_time.Properties.AutoHeight = false;
			this.textedit_elapsed_time.Properties.ReadOnly = true;
			this.textedit_elapsed_time.Size = new System.Drawing.Size(113, 22);
			this.textedit_elapsed_time.TabIndex = 19;
			this.textedit_elapsed_time.TabStop = false;
			// 
			// textedit_locate_memo
			// 
			this.textedit_locate_memo.Location = new System.Drawing.Point(79, 78);
			this.textedit_locate_memo.Name = "textedit_locate_memo";
			this.textedit_locate_memo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_locate_memo.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_locate_memo.Properties.AutoHeight = false;
			this.textedit_locate_memo.Properties.ReadOnly = true;
			this.textedit_locate_memo.Size = new System.Drawing.Size(286, 22);
			this.textedit_locate_memo.TabIndex = 13;
			this.textedit_locate_memo.TabStop = false;
			// 
			// textedit_driver_contact_num
			// 
			this.textedit_driver_contact_num.Location = new System.Drawing.Point(316, 245);
			this.textedit_driver_contact_num.Name = "textedit_driver_contact_num";
			this.textedit_driver_contact_num.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_driver_contact_num.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_driver_contact_num.Properties.AutoHeight = false;
			this.textedit_driver_contact_num.Properties.ReadOnly = true;
			this.textedit_driver_contact_num.Size = new System.Drawing.Size(113, 22);
			this.textedit_driver_contact_num.TabIndex = 19;
			this.textedit_driver_contact_num.TabStop = false;
			// 
			// textedit_order_reg_datetime
			// 
			this.textedit_order_reg_datetime.Location = new System.Drawing.Point(316, 30);
			this.textedit_order_reg_datetime.Name = "textedit_order_reg_datetime";
			this.textedit_order_reg_datetime.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_order_reg_datetime.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_order_reg_datetime.Properties.AutoHeight = false;
			this.textedit_order_reg_datetime.Properties.ReadOnly = true;
			this.textedit_order_reg_datetime.Size = new System.Drawing.Size(113, 22);
			this.textedit_order_reg_datetime.TabIndex = 12;
			this.textedit_order_reg_datetime.TabStop = false;
			// 
			// Button_update
			// 
			this.Button_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_update.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_update;
			this.Button_update.Appearance.Options.UseImage = true;
			this.Button_update.AppearanceDisabled.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_update_over;
			this.Button_update.AppearanceDisabled.Options.UseImage = true;
			this.Button_update.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_update_over;
			this.Button_update.AppearanceHovered.Options.UseImage = true;
			this.Button_update.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_update_click;
			this.Button_update.AppearancePressed.Options.UseImage = true;
			this.Button_update.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_update.Location = new System.Drawing.Point(451, 502);
			this.Button_update.Name = "Button_update";
			this.Button_update.Size = new System.Drawing.Size(82, 35);
			this.Button_update.TabIndex = 112;
			this.Button_update.TabStop = false;
			this.Button_update.Click += new System.EventHandler(this.Button_update_Click);
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.Options.UseTextOptions = true;
			this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl12.Location = new System.Drawing.Point(240, 245);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(75, 22);
			this.labelControl12.TabIndex = 18;
			this.labelControl12.Text = "기사전화";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Options.UseTextOptions = true;
			this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl5.Location = new System.Drawing.Point(240, 30);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(75, 22);
			this.labelControl5.TabIndex = 10;
			this.labelControl5.Text = "접수시간";
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.Options.UseTextOptions = true;
			this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl13.Location = new System.Drawing.Point(3, 391);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(75, 22);
			this.labelControl13.TabIndex = 18;
			this.labelControl13.Text = "상품결제";
			// 
			// textedit_order_num
			// 
			this.textedit_order_num.Location = new System.Drawing.Point(79, 30);
			this.textedit_order_num.Name = "textedit_order_num";
			this.textedit_order_num.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_order_num.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_order_num.Properties.AutoHeight = false;
			this.textedit_order_num.Properties.ReadOnly = true;
			this.textedit_order_num.Size = new System.Drawing.Size(158, 22);
			this.textedit_order_num.TabIndex = 9;
			this.textedit_order_num.TabStop = false;
			// 
			// textedit_driver_name
			// 
			this.textedit_driver_name.Location = new System.Drawing.Point(79, 245);
			this.textedit_driver_name.Name = "textedit_driver_name";
			this.textedit_driver_name.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_driver_name.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_driver_name.Properties.AutoHeight = false;
			this.textedit_driver_name.Properties.ReadOnly = true;
			this.textedit_driver_name.Size = new System.Drawing.Size(158, 22);
			this.textedit_driver_name.TabIndex = 17;
			this.textedit_driver_name.TabStop = false;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Options.UseTextOptions = true;
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl3.Location = new System.Drawing.Point(3, 102);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(75, 22);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "직선거리";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl1.Location = new System.Drawing.Point(3, 30);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 22);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "접수번호";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl2.Location = new System.Drawing.Point(3, 54);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(75, 22);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "도착주소";
			// 
			// textedit_driver_change_date
			// 
			this.textedit_driver_change_date.Location = new System.Drawing.Point(316, 269);
			this.textedit_driver_change_date.Name = "textedit_driver_change_date";
			this.textedit_driver_change_date.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_driver_change_date.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_driver_change_date.Properties.AutoHeight = false;
			this.textedit_driver_change_date.Properties.ReadOnly = true;
			this.textedit_driver_change_date.Size = new System.Drawing.Size(113, 22);
			this.textedit_driver_change_date.TabIndex = 16;
			this.textedit_driver_change_date.TabStop = false;
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Options.UseTextOptions = true;
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl4.Location = new System.Drawing.Point(3, 78);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(75, 22);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "도착상세";
			// 
			// textedit_customer_cost
			// 
			this.textedit_customer_cost.Location = new System.Drawing.Point(79, 343);
			this.textedit_customer_cost.Name = "textedit_customer_cost";
			this.textedit_customer_cost.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_customer_cost.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_customer_cost.Properties.AutoHeight = false;
			this.textedit_customer_cost.Properties.ReadOnly = true;
			this.textedit_customer_cost.Size = new System.Drawing.Size(158, 22);
			this.textedit_customer_cost.TabIndex = 17;
			this.textedit_customer_cost.TabStop = false;
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Options.UseTextOptions = true;
			this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl7.Location = new System.Drawing.Point(240, 269);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(75, 22);
			this.labelControl7.TabIndex = 15;
			this.labelControl7.Text = "변경시간";
			// 
			// Button_cancel
			// 
			this.Button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_cancel.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_cancel;
			this.Button_cancel.Appearance.Options.UseImage = true;
			this.Button_cancel.AppearanceDisabled.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_cancel_over;
			this.Button_cancel.AppearanceDisabled.Options.UseImage = true;
			this.Button_cancel.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_cancel_over;
			this.Button_cancel.AppearanceHovered.Options.UseImage = true;
			this.Button_cancel.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_cancel_click;
			this.Button_cancel.AppearancePressed.Options.UseImage = true;
			this.Button_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_cancel.Location = new System.Drawing.Point(625, 502);
			this.Button_cancel.Name = "Button_cancel";
			this.Button_cancel.Size = new System.Drawing.Size(82, 35);
			this.Button_cancel.TabIndex = 110;
			this.Button_cancel.TabStop = false;
			this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
			// 
			// textedit_state_cd
			// 
			this.textedit_state_cd.Location = new System.Drawing.Point(79, 269);
			this.textedit_state_cd.Name = "textedit_state_cd";
			this.textedit_state_cd.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_state_cd.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_state_cd.Properties.AutoHeight = false;
			this.textedit_state_cd.Properties.ReadOnly = true;
			this.textedit_state_cd.Size = new System.Drawing.Size(158, 22);
			this.textedit_state_cd.TabIndex = 14;
			this.textedit_state_cd.TabStop = false;
			// 
			// textedit_customer_pay_type
			// 
			this.textedit_customer_pay_type.Location = new System.Drawing.Point(79, 391);
			this.textedit_customer_pay_type.Name = "textedit_customer_pay_type";
			this.textedit_customer_pay_type.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_customer_pay_type.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_customer_pay_type.Properties.AutoHeight = false;
			this.textedit_customer_pay_type.Properties.ReadOnly = true;
			this.textedit_customer_pay_type.Size = new System.Drawing.Size(158, 22);
			this.textedit_customer_pay_type.TabIndex = 14;
			this.textedit_customer_pay_type.TabStop = false;
			// 
			// textedit_driver_company_name
			// 
			this.textedit_driver_company_name.Location = new System.Drawing.Point(79, 221);
			this.textedit_driver_company_name.Name = "textedit_driver_company_name";
			this.textedit_driver_company_name.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_driver_company_name.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_driver_company_name.Properties.AutoHeight = false;
			this.textedit_driver_company_name.Properties.ReadOnly = true;
			this.textedit_driver_company_name.Size = new System.Drawing.Size(350, 22);
			this.textedit_driver_company_name.TabIndex = 12;
			this.textedit_driver_company_name.TabStop = false;
			// 
			// Button_reorder
			// 
			this.Button_reorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_reorder.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply;
			this.Button_reorder.Appearance.Options.UseImage = true;
			this.Button_reorder.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_over;
			this.Button_reorder.AppearanceHovered.Options.UseImage = true;
			this.Button_reorder.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliveryRequest_Reapply_click;
			this.Button_reorder.AppearancePressed.Options.UseImage = true;
			this.Button_reorder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_reorder.Location = new System.Drawing.Point(538, 502);
			this.Button_reorder.Name = "Button_reorder";
			this.Button_reorder.Size = new System.Drawing.Size(82, 35);
			this.Button_reorder.TabIndex = 109;
			this.Button_reorder.TabStop = false;
			this.Button_reorder.Click += new System.EventHandler(this.Button_reorder_Click);
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Options.UseTextOptions = true;
			this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl8.Location = new System.Drawing.Point(3, 221);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(75, 22);
			this.labelControl8.TabIndex = 10;
			this.labelControl8.Text = "소속대리점";
			// 
			// textedit_arv_person_tel_num
			// 
			this.textedit_arv_person_tel_num.Location = new System.Drawing.Point(316, 343);
			this.textedit_arv_person_tel_num.Name = "textedit_arv_person_tel_num";
			this.textedit_arv_person_tel_num.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.textedit_arv_person_tel_num.Properties.Appearance.Options.UseBackColor = true;
			this.textedit_arv_person_tel_num.Properties.AutoHeight = false;
			this.textedit_arv_person_tel_num.Properties.ReadOnly = true;
			this.textedit_arv_person_tel_num.Size = new System.Drawing.Size(113, 22);
			this.textedit_arv_person_tel_num.TabIndex = 9;
			this.textedit_arv_person_tel_num.TabStop = false;
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Options.UseTextOptions = true;
			this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl9.Location = new System.Drawing.Point(3, 269);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(75, 22);
			this.labelControl9.TabIndex = 4;
			this.labelControl9.Text = "진행상태";
			// 
			// labelControl16
			// 
			this.labelControl16.Appearance.Options.UseTextOptions = true;
			this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl16.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl16.Location = new System.Drawing.Point(240, 367);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(75, 22);
			this.labelControl16.TabIndex = 4;
			this.labelControl16.Text = "요청시간";
			// 
			// labelControl11
			// 
			this.labelControl11.Appearance.Options.UseTextOptions = true;
			this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl11.Location = new System.Drawing.Point(3, 245);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(75, 22);
			this.labelControl11.TabIndex = 1;
			this.labelControl11.Text = "기사이름";
			// 
			// labelControl17
			// 
			this.labelControl17.Appearance.Options.UseTextOptions = true;
			this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl17.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl17.Location = new System.Drawing.Point(240, 343);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(75, 22);
			this.labelControl17.TabIndex = 2;
			this.labelControl17.Text = "고객전화";
			// 
			// labelControl18
			// 
			this.labelControl18.Appearance.Options.UseTextOptions = true;
			this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl18.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl18.Location = new System.Drawing.Point(3, 343);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(75, 22);
			this.labelControl18.TabIndex = 1;
			this.labelControl18.Text = "상품금액";
			// 
			// panel_caption
			// 
			this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 50, 90);
			this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
			this.panel_caption.Appearance.Options.UseBackColor = true;
			this.panel_caption.Appearance.Options.UseBorderColor = true;
			this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel_caption.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.panel_caption.Controls.Add(this.label_title);
			this.panel_caption.Controls.Add(this.btn_close);
			this.panel_caption.Location = new System.Drawing.Point(1, 1);
			this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panel_caption.Name = "panel_caption";
			this.panel_caption.Size = new System.Drawing.Size(730, 42);
			this.panel_caption.TabIndex = 9;
			this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
			// 
			// label_title
			// 
			this.label_title.AutoSize = true;
			this.label_title.BackColor = System.Drawing.Color.Transparent;
			this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
			this.label_title.ForeColor = System.Drawing.Color.FromArgb(204, 255, 51);
			this.label_title.Location = new System.Drawing.Point(12, 11);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(119, 16);
			this.label_title.TabIndex = 144;
			this.label_title.Text = "배달요청 확인";
			// 
			// btn_close
			// 
			this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
			this.btn_close.Appearance.Options.UseImage = true;
			this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
			this.btn_close.AppearanceHovered.Options.UseImage = true;
			this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
			this.btn_close.AppearancePressed.Options.UseImage = true;
			this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_close.Location = new System.Drawing.Point(692, 6);
			this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(33, 29);
			this.btn_close.TabIndex = 0;
			this.btn_close.TabStop = false;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// FormDlgDeliveryOrderDetail
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(732, 586);
			this.Controls.Add(this.panel_body);
			this.Controls.Add(this.panel_caption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormDlgDeliveryOrderDetail";
			this.Text = "배달요청확인";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgDeliveryRequest_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDlgDeliveryOrderDetail_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
			this.panel_body.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_taxfree_cost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_request_time)).EndInit();
			this.ctr_pnl_request_time.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_txt_order_proc_report_info.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_request_memo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_locate_distance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_elapsed_time.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_locate_memo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_contact_num.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_order_reg_datetime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_order_num.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_name.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_change_date.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_state_cd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_pay_type.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_driver_company_name.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_person_tel_num.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
			this.panel_caption.ResumeLayout(false);
			this.panel_caption.PerformLayout();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.PanelControl panel_caption;
		private DevExpress.XtraEditors.SimpleButton btn_close;
		private DevExpress.XtraEditors.PanelControl panel_body;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit textedit_order_num;
		private DevExpress.XtraEditors.TextEdit textedit_driver_contact_num;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.TextEdit textedit_driver_name;
		private DevExpress.XtraEditors.TextEdit textedit_driver_change_date;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit textedit_state_cd;
		private DevExpress.XtraEditors.TextEdit textedit_driver_company_name;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit textedit_shop_cost;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit textedit_locate_distance;
		private DevExpress.XtraEditors.TextEdit textedit_locate_memo;
		private DevExpress.XtraEditors.TextEdit textedit_order_reg_datetime;
		private DevExpress.XtraEditors.TextEdit textedit_elapsed_time;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.TextEdit textedit_customer_cost;
		private DevExpress.XtraEditors.TextEdit textedit_customer_pay_type;
		private DevExpress.XtraEditors.TextEdit textedit_arv_person_tel_num;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.SimpleButton Button_cancel;
		private DevExpress.XtraEditors.SimpleButton Button_reorder;
		private DevExpress.XtraEditors.SimpleButton Button_update;
		private DevExpress.XtraEditors.TextEdit textedit_shop_request_memo;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.TextEdit ctr_txt_order_proc_report_info;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.TextEdit textedit_shop_cost_tax_amount;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private System.Windows.Forms.WebBrowser web_map;
		private DevExpress.XtraEditors.SimpleButton btn_map_dpt_locate;
		private DevExpress.XtraEditors.SimpleButton btn_map_arv_locate;
		private System.Windows.Forms.Timer timerShowMapPos;
		private DevExpress.XtraEditors.LabelControl ctr_lbl_shop_cost_memo;
		private DevExpress.XtraEditors.PanelControl ctr_pnl_request_time;
		private DevExpress.XtraEditors.SimpleButton button_min_0;
		private DevExpress.XtraEditors.SimpleButton button_min_5;
		private DevExpress.XtraEditors.SimpleButton button_min_10;
		private DevExpress.XtraEditors.SimpleButton button_min_15;
		private DevExpress.XtraEditors.SimpleButton button_min_20;
		private DevExpress.XtraEditors.SimpleButton button_min_25;
		private DevExpress.XtraEditors.SimpleButton button_min_30;
		private DevExpress.XtraEditors.SimpleButton button_min_35;
		private DevExpress.XtraEditors.SimpleButton button_min_40;
		private DevExpress.XtraEditors.SimpleButton button_min_45;
		private DevExpress.XtraEditors.SimpleButton button_min_50;
		private DevExpress.XtraEditors.SimpleButton button_min_55;
		private DevExpress.XtraEditors.SimpleButton button_min_60;
		private DevExpress.XtraEditors.SimpleButton button_min_65;
		private DevExpress.XtraEditors.SimpleButton button_min_70;
		private DevExpress.XtraEditors.SimpleButton button_min_75;
		private DevExpress.XtraEditors.SimpleButton button_min_80;
		private DevExpress.XtraEditors.SimpleButton button_min_85;
		private DevExpress.XtraEditors.SimpleButton button_min_90;
		private DevExpress.XtraEditors.SimpleButton button_min_self;
		private DevExpress.XtraEditors.SimpleButton button_shop_cost_detail;
		private DevExpress.XtraEditors.SimpleButton button_arv_address_switched;
		private DevExpress.XtraEditors.TextEdit textedit_arv_locate_address;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.TextEdit textedit_customer_taxfree_cost;
		private System.Windows.Forms.Label label_title;
	}
}
