using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using BelleNor.ShopUserPc.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
	public partial class FormDlgCallOrderAdd : FormDlgBase
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelleNor.ShopUserPc.FormDialog.FormDlgCallOrderAdd));
			this.panel_caption = new DevExpress.XtraEditors.PanelControl();
			this.label_title = new System.Windows.Forms.Label();
			this.btn_min_count = new DevExpress.XtraEditors.LabelControl();
			this.btn_min = new DevExpress.XtraEditors.SimpleButton();
			this.label_caption = new System.Windows.Forms.Label();
			this.btn_close = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
			this.timer_countdown = new System.Windows.Forms.Timer(this.components);
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView_call_list = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControl_customer_management = new DevExpress.XtraGrid.GridControl();
			this.gridView_customer_management = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControl_product_group = new DevExpress.XtraGrid.GridControl();
			this.gridView_product_group = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.panel_body = new DevExpress.XtraEditors.PanelControl();
			this.ctr_pnl_top = new DevExpress.XtraEditors.PanelControl();
			this.button_keyword_search = new DevExpress.XtraEditors.SimpleButton();
			this.ctr_lbl_shop_cost_memo_simple = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.textedit_shop_cost_tax_amount = new DevExpress.XtraEditors.TextEdit();
			this.textedit_shop_cost = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_call_count = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_call_state_cd = new DevExpress.XtraEditors.TextEdit();
			this.combo_customer_request_memo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_arv_locate_memo = new DevExpress.XtraEditors.TextEdit();
			this.button_customer_phone = new DevExpress.XtraEditors.SimpleButton();
			this.checkEdit_prepay = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_card = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_cash = new DevExpress.XtraEditors.CheckEdit();
			this.Button_service = new DevExpress.XtraEditors.SimpleButton();
			this.button_calculation_amount = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.ctr_label_cur_pw = new DevExpress.XtraEditors.LabelControl();
			this.tabcontrol_addr = new DevExpress.XtraTab.XtraTabControl();
			this.tab_menu = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.layout_control = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.combo_minor_search = new DevExpress.XtraEditors.ComboBoxEdit();
			this.combo_sort = new DevExpress.XtraEditors.ComboBoxEdit();
			this.combo_major_search = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.tab_addr = new DevExpress.XtraTab.XtraTabPage();
			this.ucAddressJiBun = new BelleNor.ShopUserPc.UserControl.UCAddressJiBun();
			this.panel_change = new DevExpress.XtraEditors.PanelControl();
			this.web_map = new System.Windows.Forms.WebBrowser();
			this.button_print = new DevExpress.XtraEditors.SimpleButton();
			this.textedit_call_datetime = new DevExpress.XtraEditors.TextEdit();
			this.button_address_search = new DevExpress.XtraEditors.SimpleButton();
			this.button_save = new DevExpress.XtraEditors.SimpleButton();
			this.button_delivery_request = new DevExpress.XtraEditors.SimpleButton();
			this.Button_completed = new DevExpress.XtraEditors.SimpleButton();
			this.Button_amount = new DevExpress.XtraEditors.SimpleButton();
			this.Button_discount = new DevExpress.XtraEditors.SimpleButton();
			this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
			this.textedit_customer_cost = new DevExpress.XtraEditors.TextEdit();
			this.textedit_customer_type = new DevExpress.XtraEditors.TextEdit();
			this.textedit_arv_locate_address = new DevExpress.XtraEditors.TextEdit();
			this.textedit_arv_locate_name = new DevExpress.XtraEditors.TextEdit();
			this.textedit_customer_phone = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
			this.panel_caption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_call_list)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_customer_management)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_customer_management)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_product_group)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_product_group)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
			this.panel_body.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_top)).BeginInit();
			this.ctr_pnl_top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_call_count.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_call_state_cd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_customer_request_memo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_arv_locate_memo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_prepay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabcontrol_addr)).BeginInit();
			this.tabcontrol_addr.SuspendLayout();
			this.tab_menu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layout_control)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).BeginInit();
			this.tab_addr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_change)).BeginInit();
			this.panel_change.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textedit_call_datetime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_type.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_name.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_caption
			// 
			this.panel_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
			this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
			this.panel_caption.Appearance.Options.UseBackColor = true;
			this.panel_caption.Appearance.Options.UseBorderColor = true;
			this.panel_caption.Controls.Add(this.label_title);
			this.panel_caption.Controls.Add(this.btn_min_count);
			this.panel_caption.Controls.Add(this.btn_min);
			this.panel_caption.Controls.Add(this.label_caption);
			this.panel_caption.Controls.Add(this.btn_close);
			this.panel_caption.Location = new System.Drawing.Point(0, 0);
			this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panel_caption.Name = "panel_caption";
			this.panel_caption.Size = new System.Drawing.Size(906, 42);
			this.panel_caption.TabIndex = 0;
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
			this.label_title.Size = new System.Drawing.Size(119, 16);
			this.label_title.TabIndex = 142;
			this.label_title.Text = "전화주문 관리";
			// 
			// btn_min_count
			// 
			this.btn_min_count.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.btn_min_count.Appearance.Font = new System.Drawing.Font("GulimChe", 12F, System.Drawing.FontStyle.Bold);
			this.btn_min_count.Appearance.ForeColor = System.Drawing.Color.White;
			this.btn_min_count.Appearance.Options.UseBackColor = true;
			this.btn_min_count.Appearance.Options.UseFont = true;
			this.btn_min_count.Appearance.Options.UseForeColor = true;
			this.btn_min_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btn_min_count.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_min_count.Enabled = false;
			this.btn_min_count.Location = new System.Drawing.Point(804, 13);
			this.btn_min_count.Name = "btn_min_count";
			this.btn_min_count.Size = new System.Drawing.Size(17, 16);
			this.btn_min_count.TabIndex = 141;
			this.btn_min_count.Text = "0";
			// 
			// btn_min
			// 
			this.btn_min.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.call_button_min;
			this.btn_min.Appearance.Options.UseImage = true;
			this.btn_min.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_min_over;
			this.btn_min.AppearanceHovered.Options.UseImage = true;
			this.btn_min.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_min_click;
			this.btn_min.AppearancePressed.Options.UseImage = true;
			this.btn_min.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_min.Location = new System.Drawing.Point(829, 7);
			this.btn_min.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_min.Name = "btn_min";
			this.btn_min.Size = new System.Drawing.Size(33, 29);
			this.btn_min.TabIndex = 2;
			this.btn_min.TabStop = false;
			this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
			// 
			// label_caption
			// 
			this.label_caption.AutoSize = true;
			this.label_caption.BackColor = System.Drawing.Color.Transparent;
			this.label_caption.Enabled = false;
			this.label_caption.Font = new System.Drawing.Font("GulimChe", 12F, System.Drawing.FontStyle.Bold);
			this.label_caption.ForeColor = System.Drawing.Color.White;
			this.label_caption.Location = new System.Drawing.Point(131, 13);
			this.label_caption.Name = "label_caption";
			this.label_caption.Size = new System.Drawing.Size(243, 16);
			this.label_caption.TabIndex = 1;
			this.label_caption.Text = "- 신규접수 (남은시간 10:00)";
			// 
			// btn_close
			// 
			this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_button_close;
			this.btn_close.Appearance.Options.UseImage = true;
			this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
			this.btn_close.AppearanceHovered.Options.UseImage = true;
			this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
			this.btn_close.AppearancePressed.Options.UseImage = true;
			this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btn_close.Location = new System.Drawing.Point(868, 7);
			this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(33, 29);
			this.btn_close.TabIndex = 0;
			this.btn_close.TabStop = false;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem10.Name = "layoutControlItem1";
			this.layoutControlItem10.Size = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextSize = new System.Drawing.Size(50, 20);
			// 
			// simpleButton11
			// 
			this.simpleButton11.Location = new System.Drawing.Point(0, 0);
			this.simpleButton11.Name = "simpleButton11";
			this.simpleButton11.Size = new System.Drawing.Size(75, 23);
			this.simpleButton11.TabIndex = 0;
			this.simpleButton11.Text = "simpleButton11";
			// 
			// timer_countdown
			// 
			this.timer_countdown.Interval = 1000;
			this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gridControl;
			this.gridView1.Name = "gridView1";
			// 
			// gridControl
			// 
			this.gridControl.Location = new System.Drawing.Point(5, 217);
			this.gridControl.MainView = this.gridView_call_list;
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(405, 169);
			this.gridControl.TabIndex = 42;
			this.gridControl.TabStop = false;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_call_list,
            this.gridView4,
            this.gridView1});
			this.gridControl.Enter += new System.EventHandler(this.gridControl_Enter);
			// 
			// gridView_call_list
			// 
			this.gridView_call_list.GridControl = this.gridControl;
			this.gridView_call_list.Name = "gridView_call_list";
			this.gridView_call_list.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_call_list_CustomDrawCell);
			this.gridView_call_list.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_call_list_CellValueChanged);
			// 
			// gridView4
			// 
			this.gridView4.GridControl = this.gridControl;
			this.gridView4.Name = "gridView4";
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this.gridControl_customer_management;
			this.gridView2.Name = "gridView2";
			// 
			// gridControl_customer_management
			// 
			this.gridControl_customer_management.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_customer_management.Location = new System.Drawing.Point(2, 2);
			this.gridControl_customer_management.MainView = this.gridView_customer_management;
			this.gridControl_customer_management.Name = "gridControl_customer_management";
			this.gridControl_customer_management.Size = new System.Drawing.Size(401, 140);
			this.gridControl_customer_management.TabIndex = 64;
			this.gridControl_customer_management.TabStop = false;
			this.gridControl_customer_management.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_customer_management,
            this.gridView5,
            this.gridView2});
			// 
			// gridView_customer_management
			// 
			this.gridView_customer_management.GridControl = this.gridControl_customer_management;
			this.gridView_customer_management.Name = "gridView_customer_management";
			this.gridView_customer_management.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_customer_management_RowClick);
			// 
			// gridView5
			// 
			this.gridView5.GridControl = this.gridControl_customer_management;
			this.gridView5.Name = "gridView5";
			// 
			// gridView3
			// 
			this.gridView3.GridControl = this.gridControl_product_group;
			this.gridView3.Name = "gridView3";
			// 
			// gridControl_product_group
			// 
			this.gridControl_product_group.Location = new System.Drawing.Point(10, 28);
			this.gridControl_product_group.MainView = this.gridView_product_group;
			this.gridControl_product_group.Name = "gridControl_product_group";
			this.gridControl_product_group.Size = new System.Drawing.Size(95, 592);
			this.gridControl_product_group.TabIndex = 74;
			this.gridControl_product_group.TabStop = false;
			this.gridControl_product_group.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_product_group,
            this.gridView6,
            this.gridView3});
			// 
			// gridView_product_group
			// 
			this.gridView_product_group.GridControl = this.gridControl_product_group;
			this.gridView_product_group.Name = "gridView_product_group";
			this.gridView_product_group.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_product_group_RowClick);
			// 
			// gridView6
			// 
			this.gridView6.GridControl = this.gridControl_product_group;
			this.gridView6.Name = "gridView6";
			// 
			// panel_body
			// 
			this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel_body.Controls.Add(this.ctr_pnl_top);
			this.panel_body.Location = new System.Drawing.Point(0, 42);
			this.panel_body.Name = "panel_body";
			this.panel_body.Size = new System.Drawing.Size(906, 661);
			this.panel_body.TabIndex = 10;
			// 
			// ctr_pnl_top
			// 
			this.ctr_pnl_top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ctr_pnl_top.ContentImage = global::BelleNor.ShopUserPc.Properties.Resources.calladd_body;
			this.ctr_pnl_top.Controls.Add(this.button_keyword_search);
			this.ctr_pnl_top.Controls.Add(this.ctr_lbl_shop_cost_memo_simple);
			this.ctr_pnl_top.Controls.Add(this.labelControl10);
			this.ctr_pnl_top.Controls.Add(this.textedit_shop_cost_tax_amount);
			this.ctr_pnl_top.Controls.Add(this.textedit_shop_cost);
			this.ctr_pnl_top.Controls.Add(this.labelControl9);
			this.ctr_pnl_top.Controls.Add(this.labelControl8);
			this.ctr_pnl_top.Controls.Add(this.labelControl7);
			this.ctr_pnl_top.Controls.Add(this.textEdit_call_count);
			this.ctr_pnl_top.Controls.Add(this.textEdit_call_state_cd);
			this.ctr_pnl_top.Controls.Add(this.combo_customer_request_memo);
			this.ctr_pnl_top.Controls.Add(this.textEdit_arv_locate_memo);
			this.ctr_pnl_top.Controls.Add(this.button_customer_phone);
			this.ctr_pnl_top.Controls.Add(this.checkEdit_prepay);
			this.ctr_pnl_top.Controls.Add(this.checkEdit_card);
			this.ctr_pnl_top.Controls.Add(this.checkEdit_cash);
			this.ctr_pnl_top.Controls.Add(this.Button_service);
			this.ctr_pnl_top.Controls.Add(this.button_calculation_amount);
			this.ctr_pnl_top.Controls.Add(this.labelControl6);
			this.ctr_pnl_top.Controls.Add(this.labelControl5);
			this.ctr_pnl_top.Controls.Add(this.labelControl4);
			this.ctr_pnl_top.Controls.Add(this.labelControl3);
			this.ctr_pnl_top.Controls.Add(this.labelControl1);
			this.ctr_pnl_top.Controls.Add(this.ctr_label_cur_pw);
			this.ctr_pnl_top.Controls.Add(this.tabcontrol_addr);
			this.ctr_pnl_top.Controls.Add(this.panel_change);
			this.ctr_pnl_top.Controls.Add(this.button_print);
			this.ctr_pnl_top.Controls.Add(this.textedit_call_datetime);
			this.ctr_pnl_top.Controls.Add(this.button_address_search);
			this.ctr_pnl_top.Controls.Add(this.button_save);
			this.ctr_pnl_top.Controls.Add(this.button_delivery_request);
			this.ctr_pnl_top.Controls.Add(this.Button_completed);
			this.ctr_pnl_top.Controls.Add(this.Button_amount);
			this.ctr_pnl_top.Controls.Add(this.Button_discount);
			this.ctr_pnl_top.Controls.Add(this.Button_delete);
			this.ctr_pnl_top.Controls.Add(this.gridControl);
			this.ctr_pnl_top.Controls.Add(this.textedit_customer_cost);
			this.ctr_pnl_top.Controls.Add(this.textedit_customer_type);
			this.ctr_pnl_top.Controls.Add(this.textedit_arv_locate_address);
			this.ctr_pnl_top.Controls.Add(this.textedit_arv_locate_name);
			this.ctr_pnl_top.Controls.Add(this.textedit_customer_phone);
			this.ctr_pnl_top.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctr_pnl_top.Location = new System.Drawing.Point(0, 0);
			this.ctr_pnl_top.Name = "ctr_pnl_top";
			this.ctr_pnl_top.Size = new System.Drawing.Size(906, 661);
			this.ctr_pnl_top.TabIndex = 0;
			// 
			// button_keyword_search
			// 
			this.button_keyword_search.AllowFocus = false;
			this.button_keyword_search.Location = new System.Drawing.Point(308, 46);
			this.button_keyword_search.Name = "button_keyword_search";
			this.button_keyword_search.Size = new System.Drawing.Size(107, 20);
			this.button_keyword_search.TabIndex = 156;
			this.button_keyword_search.TabStop = false;
			this.button_keyword_search.Text = "건물명 검색▶";
			this.button_keyword_search.Click += new System.EventHandler(this.button_keyword_search_Click);
			// 
			// ctr_lbl_shop_cost_memo_simple
			// 
			this.ctr_lbl_shop_cost_memo_simple.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ctr_lbl_shop_cost_memo_simple.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.ctr_lbl_shop_cost_memo_simple.Appearance.Options.UseBorderColor = true;
			this.ctr_lbl_shop_cost_memo_simple.Appearance.Options.UseForeColor = true;
			this.ctr_lbl_shop_cost_memo_simple.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_lbl_shop_cost_memo_simple.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_lbl_shop_cost_memo_simple.Location = new System.Drawing.Point(301, 90);
			this.ctr_lbl_shop_cost_memo_simple.Name = "ctr_lbl_shop_cost_memo_simple";
			this.ctr_lbl_shop_cost_memo_simple.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.ctr_lbl_shop_cost_memo_simple.Size = new System.Drawing.Size(114, 20);
			this.ctr_lbl_shop_cost_memo_simple.TabIndex = 155;
			// 
			// labelControl10
			// 
			this.labelControl10.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.labelControl10.Appearance.Options.UseBackColor = true;
			this.labelControl10.Appearance.Options.UseTextOptions = true;
			this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl10.Location = new System.Drawing.Point(171, 90);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(46, 20);
			this.labelControl10.TabIndex = 124;
			this.labelControl10.Text = "부가세";
			// 
			// textedit_shop_cost_tax_amount
			// 
			this.textedit_shop_cost_tax_amount.Location = new System.Drawing.Point(218, 90);
			this.textedit_shop_cost_tax_amount.Name = "textedit_shop_cost_tax_amount";
			this.textedit_shop_cost_tax_amount.Properties.AutoHeight = false;
			this.textedit_shop_cost_tax_amount.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_shop_cost_tax_amount.Properties.ReadOnly = true;
			this.textedit_shop_cost_tax_amount.Size = new System.Drawing.Size(81, 20);
			this.textedit_shop_cost_tax_amount.TabIndex = 123;
			// 
			// textedit_shop_cost
			// 
			this.textedit_shop_cost.Location = new System.Drawing.Point(75, 90);
			this.textedit_shop_cost.Name = "textedit_shop_cost";
			this.textedit_shop_cost.Properties.AutoHeight = false;
			this.textedit_shop_cost.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_shop_cost.Properties.ReadOnly = true;
			this.textedit_shop_cost.Size = new System.Drawing.Size(94, 20);
			this.textedit_shop_cost.TabIndex = 121;
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.labelControl9.Appearance.Options.UseBackColor = true;
			this.labelControl9.Appearance.Options.UseTextOptions = true;
			this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl9.Location = new System.Drawing.Point(5, 90);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(69, 20);
			this.labelControl9.TabIndex = 122;
			this.labelControl9.Text = "배송금액";
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Options.UseTextOptions = true;
			this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl8.Location = new System.Drawing.Point(332, 156);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(42, 20);
			this.labelControl8.TabIndex = 16;
			this.labelControl8.Text = "횟수";
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Options.UseTextOptions = true;
			this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl7.Location = new System.Drawing.Point(243, 156);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(46, 20);
			this.labelControl7.TabIndex = 14;
			this.labelControl7.Text = "상태";
			// 
			// textEdit_call_count
			// 
			this.textEdit_call_count.Enabled = false;
			this.textEdit_call_count.Location = new System.Drawing.Point(375, 156);
			this.textEdit_call_count.Name = "textEdit_call_count";
			this.textEdit_call_count.Properties.AutoHeight = false;
			this.textEdit_call_count.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textEdit_call_count.Size = new System.Drawing.Size(40, 20);
			this.textEdit_call_count.TabIndex = 17;
			this.textEdit_call_count.Enter += new System.EventHandler(this.textEdit_call_count_Enter);
			// 
			// textEdit_call_state_cd
			// 
			this.textEdit_call_state_cd.Enabled = false;
			this.textEdit_call_state_cd.Location = new System.Drawing.Point(290, 156);
			this.textEdit_call_state_cd.Name = "textEdit_call_state_cd";
			this.textEdit_call_state_cd.Properties.AutoHeight = false;
			this.textEdit_call_state_cd.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textEdit_call_state_cd.Size = new System.Drawing.Size(40, 20);
			this.textEdit_call_state_cd.TabIndex = 15;
			this.textEdit_call_state_cd.Enter += new System.EventHandler(this.textEdit_call_state_cd_Enter);
			// 
			// combo_customer_request_memo
			// 
			this.combo_customer_request_memo.Location = new System.Drawing.Point(75, 112);
			this.combo_customer_request_memo.Name = "combo_customer_request_memo";
			this.combo_customer_request_memo.Properties.AutoHeight = false;
			this.combo_customer_request_memo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.combo_customer_request_memo.Size = new System.Drawing.Size(340, 20);
			this.combo_customer_request_memo.TabIndex = 5;
			this.combo_customer_request_memo.Enter += new System.EventHandler(this.combo_customer_request_memo_Enter);
			// 
			// textEdit_arv_locate_memo
			// 
			this.textEdit_arv_locate_memo.Location = new System.Drawing.Point(75, 68);
			this.textEdit_arv_locate_memo.Name = "textEdit_arv_locate_memo";
			this.textEdit_arv_locate_memo.Properties.AutoHeight = false;
			this.textEdit_arv_locate_memo.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textEdit_arv_locate_memo.Size = new System.Drawing.Size(340, 20);
			this.textEdit_arv_locate_memo.TabIndex = 4;
			this.textEdit_arv_locate_memo.Enter += new System.EventHandler(this.textEdit_arv_locate_memo_Enter);
			// 
			// button_customer_phone
			// 
			this.button_customer_phone.AllowFocus = false;
			this.button_customer_phone.Location = new System.Drawing.Point(257, 2);
			this.button_customer_phone.Name = "button_customer_phone";
			this.button_customer_phone.Size = new System.Drawing.Size(49, 21);
			this.button_customer_phone.TabIndex = 2;
			this.button_customer_phone.TabStop = false;
			this.button_customer_phone.Text = "검색▶";
			this.button_customer_phone.Click += new System.EventHandler(this.button_customer_phone_Click);
			// 
			// checkEdit_prepay
			// 
			this.checkEdit_prepay.Location = new System.Drawing.Point(355, 135);
			this.checkEdit_prepay.Name = "checkEdit_prepay";
			this.checkEdit_prepay.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.checkEdit_prepay.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit_prepay.Properties.Caption = "선결제";
			this.checkEdit_prepay.Properties.RadioGroupIndex = 0;
			this.checkEdit_prepay.Size = new System.Drawing.Size(60, 20);
			this.checkEdit_prepay.TabIndex = 9;
			this.checkEdit_prepay.TabStop = false;
			this.checkEdit_prepay.Enter += new System.EventHandler(this.checkEdit_prepay_Enter);
			// 
			// checkEdit_card
			// 
			this.checkEdit_card.EditValue = true;
			this.checkEdit_card.Location = new System.Drawing.Point(244, 134);
			this.checkEdit_card.Name = "checkEdit_card";
			this.checkEdit_card.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.checkEdit_card.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit_card.Properties.Caption = "카드";
			this.checkEdit_card.Properties.RadioGroupIndex = 0;
			this.checkEdit_card.Size = new System.Drawing.Size(50, 20);
			this.checkEdit_card.TabIndex = 7;
			this.checkEdit_card.Enter += new System.EventHandler(this.checkEdit_card_Enter);
			// 
			// checkEdit_cash
			// 
			this.checkEdit_cash.Location = new System.Drawing.Point(299, 135);
			this.checkEdit_cash.Name = "checkEdit_cash";
			this.checkEdit_cash.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.checkEdit_cash.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit_cash.Properties.Caption = "현금";
			this.checkEdit_cash.Properties.RadioGroupIndex = 0;
			this.checkEdit_cash.Size = new System.Drawing.Size(50, 20);
			this.checkEdit_cash.TabIndex = 8;
			this.checkEdit_cash.TabStop = false;
			this.checkEdit_cash.Enter += new System.EventHandler(this.checkEdit_cash_Enter);
			// 
			// Button_service
			// 
			this.Button_service.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service;
			this.Button_service.Appearance.Options.UseImage = true;
			this.Button_service.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service_over;
			this.Button_service.AppearanceHovered.Options.UseImage = true;
			this.Button_service.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service_click;
			this.Button_service.AppearancePressed.Options.UseImage = true;
			this.Button_service.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_service.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.Button_service.Location = new System.Drawing.Point(88, 392);
			this.Button_service.Name = "Button_service";
			this.Button_service.Size = new System.Drawing.Size(78, 38);
			this.Button_service.TabIndex = 12;
			this.Button_service.Click += new System.EventHandler(this.Button_service_Click);
			// 
			// button_calculation_amount
			// 
			this.button_calculation_amount.Appearance.Font = new System.Drawing.Font("Gulim", 10F);
			this.button_calculation_amount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product;
			this.button_calculation_amount.Appearance.Options.UseFont = true;
			this.button_calculation_amount.Appearance.Options.UseImage = true;
			this.button_calculation_amount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product_over;
			this.button_calculation_amount.AppearanceHovered.Options.UseImage = true;
			this.button_calculation_amount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product_click;
			this.button_calculation_amount.AppearancePressed.Options.UseImage = true;
			this.button_calculation_amount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.button_calculation_amount.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.button_calculation_amount.Location = new System.Drawing.Point(334, 392);
			this.button_calculation_amount.Name = "button_calculation_amount";
			this.button_calculation_amount.Size = new System.Drawing.Size(78, 38);
			this.button_calculation_amount.TabIndex = 15;
			this.button_calculation_amount.Click += new System.EventHandler(this.button_calculation_amount_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Options.UseTextOptions = true;
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl6.Location = new System.Drawing.Point(5, 156);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(69, 20);
			this.labelControl6.TabIndex = 120;
			this.labelControl6.Text = "주문일시";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Options.UseTextOptions = true;
			this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl5.Location = new System.Drawing.Point(5, 134);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(69, 20);
			this.labelControl5.TabIndex = 119;
			this.labelControl5.Text = "주문합계";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.labelControl4.Appearance.Options.UseBackColor = true;
			this.labelControl4.Appearance.Options.UseTextOptions = true;
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl4.Location = new System.Drawing.Point(5, 112);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(69, 20);
			this.labelControl4.TabIndex = 118;
			this.labelControl4.Text = "주문메모";
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.labelControl3.Appearance.Options.UseBackColor = true;
			this.labelControl3.Appearance.Options.UseTextOptions = true;
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl3.Location = new System.Drawing.Point(5, 68);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(69, 20);
			this.labelControl3.TabIndex = 117;
			this.labelControl3.Text = "도착상세";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.labelControl1.Appearance.Options.UseBackColor = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl1.Location = new System.Drawing.Point(5, 25);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(69, 41);
			this.labelControl1.TabIndex = 115;
			this.labelControl1.Text = "도착주소";
			// 
			// ctr_label_cur_pw
			// 
			this.ctr_label_cur_pw.Appearance.BackColor = System.Drawing.Color.Lavender;
			this.ctr_label_cur_pw.Appearance.Options.UseBackColor = true;
			this.ctr_label_cur_pw.Appearance.Options.UseTextOptions = true;
			this.ctr_label_cur_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ctr_label_cur_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_cur_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_label_cur_pw.Location = new System.Drawing.Point(5, 2);
			this.ctr_label_cur_pw.Name = "ctr_label_cur_pw";
			this.ctr_label_cur_pw.Size = new System.Drawing.Size(69, 21);
			this.ctr_label_cur_pw.TabIndex = 0;
			this.ctr_label_cur_pw.Text = "고객전화";
			// 
			// tabcontrol_addr
			// 
			this.tabcontrol_addr.Location = new System.Drawing.Point(423, -2);
			this.tabcontrol_addr.Name = "tabcontrol_addr";
			this.tabcontrol_addr.SelectedTabPage = this.tab_menu;
			this.tabcontrol_addr.Size = new System.Drawing.Size(480, 658);
			this.tabcontrol_addr.TabIndex = 77;
			this.tabcontrol_addr.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tab_menu,
            this.tab_addr});
			this.tabcontrol_addr.TabStop = false;
			this.tabcontrol_addr.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabcontrol_addr_SelectedPageChanged);
			// 
			// tab_menu
			// 
			this.tab_menu.Appearance.PageClient.BackColor = System.Drawing.Color.White;
			this.tab_menu.Appearance.PageClient.Options.UseBackColor = true;
			this.tab_menu.Controls.Add(this.panelControl1);
			this.tab_menu.Margin = new System.Windows.Forms.Padding(0);
			this.tab_menu.Name = "tab_menu";
			this.tab_menu.Size = new System.Drawing.Size(478, 629);
			this.tab_menu.Text = "메 뉴";
			// 
			// panelControl1
			// 
			this.panelControl1.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl1.ContentImage")));
			this.panelControl1.Controls.Add(this.gridControl_product_group);
			this.panelControl1.Controls.Add(this.layout_control);
			this.panelControl1.Controls.Add(this.combo_minor_search);
			this.panelControl1.Controls.Add(this.combo_sort);
			this.panelControl1.Controls.Add(this.combo_major_search);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(478, 629);
			this.panelControl1.TabIndex = 139;
			// 
			// layout_control
			// 
			this.layout_control.BackColor = System.Drawing.Color.White;
			this.layout_control.Location = new System.Drawing.Point(111, 28);
			this.layout_control.Name = "layout_control";
			this.layout_control.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, 379, 650, 400);
			this.layout_control.Root = this.layoutControlGroup;
			this.layout_control.Size = new System.Drawing.Size(359, 592);
			this.layout_control.TabIndex = 73;
			this.layout_control.TabStop = false;
			this.layout_control.Text = "layoutControl1";
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Name = "Root";
			this.layoutControlGroup.Size = new System.Drawing.Size(359, 592);
			this.layoutControlGroup.TextVisible = false;
			// 
			// combo_minor_search
			// 
			this.combo_minor_search.Location = new System.Drawing.Point(333, 4);
			this.combo_minor_search.Name = "combo_minor_search";
			this.combo_minor_search.Properties.AutoHeight = false;
			this.combo_minor_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.combo_minor_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.combo_minor_search.Size = new System.Drawing.Size(137, 20);
			this.combo_minor_search.TabIndex = 138;
			this.combo_minor_search.TabStop = false;
			this.combo_minor_search.EditValueChanged += new System.EventHandler(this.combo_minor_search_EditValueChanged);
			// 
			// combo_sort
			// 
			this.combo_sort.Location = new System.Drawing.Point(111, 4);
			this.combo_sort.Name = "combo_sort";
			this.combo_sort.Properties.AutoHeight = false;
			this.combo_sort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.combo_sort.Properties.NullValuePrompt = "대분류";
			this.combo_sort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.combo_sort.Size = new System.Drawing.Size(79, 20);
			this.combo_sort.TabIndex = 137;
			this.combo_sort.TabStop = false;
			this.combo_sort.SelectedIndexChanged += new System.EventHandler(this.combo_sort_SelectedIndexChanged);
			this.combo_sort.EditValueChanged += new System.EventHandler(this.combo_major_search_EditValueChanged);
			// 
			// combo_major_search
			// 
			this.combo_major_search.Location = new System.Drawing.Point(192, 4);
			this.combo_major_search.Name = "combo_major_search";
			this.combo_major_search.Properties.AutoHeight = false;
			this.combo_major_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.combo_major_search.Properties.NullValuePrompt = "대분류";
			this.combo_major_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.combo_major_search.Size = new System.Drawing.Size(139, 20);
			this.combo_major_search.TabIndex = 137;
			this.combo_major_search.TabStop = false;
			this.combo_major_search.EditValueChanged += new System.EventHandler(this.combo_major_search_EditValueChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl2.Location = new System.Drawing.Point(10, 3);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(95, 22);
			this.labelControl2.TabIndex = 120;
			this.labelControl2.Text = "정렬순서";
			// 
			// tab_addr
			// 
			this.tab_addr.Controls.Add(this.ucAddressJiBun);
			this.tab_addr.Margin = new System.Windows.Forms.Padding(0);
			this.tab_addr.Name = "tab_addr";
			this.tab_addr.Size = new System.Drawing.Size(478, 629);
			this.tab_addr.Text = "주 소";
			// 
			// ucAddressJiBun
			// 
			this.ucAddressJiBun.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.ucAddressJiBun.Appearance.Options.UseBackColor = true;
			this.ucAddressJiBun.Cursor = System.Windows.Forms.Cursors.Default;
			this.ucAddressJiBun.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucAddressJiBun.Location = new System.Drawing.Point(0, 0);
			this.ucAddressJiBun.Name = "ucAddressJiBun";
			this.ucAddressJiBun.Size = new System.Drawing.Size(478, 629);
			this.ucAddressJiBun.TabIndex = 0;
			this.ucAddressJiBun.TabStop = false;
			this.ucAddressJiBun.UCShowButtons = true;
			this.ucAddressJiBun.EventHandlerValueChanged += new BelleNor.ShopUserPc.UserControl.UCAddressJiBun.ValueChangedEventHandler(this.ucAddressJiBun_EventHandlerValueChanged);
			// 
			// panel_change
			// 
			this.panel_change.Controls.Add(this.gridControl_customer_management);
			this.panel_change.Controls.Add(this.web_map);
			this.panel_change.Location = new System.Drawing.Point(5, 494);
			this.panel_change.Name = "panel_change";
			this.panel_change.Size = new System.Drawing.Size(405, 144);
			this.panel_change.TabIndex = 76;
			// 
			// web_map
			// 
			this.web_map.Dock = System.Windows.Forms.DockStyle.Fill;
			this.web_map.IsWebBrowserContextMenuEnabled = false;
			this.web_map.Location = new System.Drawing.Point(2, 2);
			this.web_map.MinimumSize = new System.Drawing.Size(20, 20);
			this.web_map.Name = "web_map";
			this.web_map.ScrollBarsEnabled = false;
			this.web_map.Size = new System.Drawing.Size(401, 140);
			this.web_map.TabIndex = 43;
			this.web_map.TabStop = false;
			this.web_map.Url = new System.Uri("", System.UriKind.Relative);
			this.web_map.WebBrowserShortcutsEnabled = false;
			// 
			// button_print
			// 
			this.button_print.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print;
			this.button_print.Appearance.Options.UseImage = true;
			this.button_print.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print_over;
			this.button_print.AppearanceHovered.Options.UseImage = true;
			this.button_print.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print_click;
			this.button_print.AppearancePressed.Options.UseImage = true;
			this.button_print.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.button_print.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.button_print.Location = new System.Drawing.Point(334, 430);
			this.button_print.Name = "button_print";
			this.button_print.Size = new System.Drawing.Size(78, 38);
			this.button_print.TabIndex = 19;
			this.button_print.Click += new System.EventHandler(this.button_print_Click);
			// 
			// textedit_call_datetime
			// 
			this.textedit_call_datetime.Enabled = false;
			this.textedit_call_datetime.Location = new System.Drawing.Point(75, 156);
			this.textedit_call_datetime.Name = "textedit_call_datetime";
			this.textedit_call_datetime.Properties.AutoHeight = false;
			this.textedit_call_datetime.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_call_datetime.Size = new System.Drawing.Size(165, 20);
			this.textedit_call_datetime.TabIndex = 10;
			this.textedit_call_datetime.Enter += new System.EventHandler(this.textedit_call_datetime_Enter);
			// 
			// button_address_search
			// 
			this.button_address_search.AllowFocus = false;
			this.button_address_search.Location = new System.Drawing.Point(308, 25);
			this.button_address_search.Name = "button_address_search";
			this.button_address_search.Size = new System.Drawing.Size(107, 20);
			this.button_address_search.TabIndex = 5;
			this.button_address_search.TabStop = false;
			this.button_address_search.Text = "주소 검색▶";
			this.button_address_search.Click += new System.EventHandler(this.button_address_search_Click);
			// 
			// button_save
			// 
			this.button_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save;
			this.button_save.Appearance.Options.UseImage = true;
			this.button_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save_over;
			this.button_save.AppearanceHovered.Options.UseImage = true;
			this.button_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save_click;
			this.button_save.AppearancePressed.Options.UseImage = true;
			this.button_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.button_save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.button_save.Location = new System.Drawing.Point(252, 430);
			this.button_save.Name = "button_save";
			this.button_save.Size = new System.Drawing.Size(78, 38);
			this.button_save.TabIndex = 18;
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			// 
			// button_delivery_request
			// 
			this.button_delivery_request.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_request;
			this.button_delivery_request.Appearance.Options.UseImage = true;
			this.button_delivery_request.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_request_over;
			this.button_delivery_request.AppearanceHovered.Options.UseImage = true;
			this.button_delivery_request.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_request_click;
			this.button_delivery_request.AppearancePressed.Options.UseImage = true;
			this.button_delivery_request.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.button_delivery_request.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.button_delivery_request.Location = new System.Drawing.Point(170, 430);
			this.button_delivery_request.Name = "button_delivery_request";
			this.button_delivery_request.Size = new System.Drawing.Size(78, 38);
			this.button_delivery_request.TabIndex = 17;
			this.button_delivery_request.Click += new System.EventHandler(this.button_delivery_request_Click);
			// 
			// Button_completed
			// 
			this.Button_completed.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed;
			this.Button_completed.Appearance.Options.UseImage = true;
			this.Button_completed.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed_over;
			this.Button_completed.AppearanceHovered.Options.UseImage = true;
			this.Button_completed.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed_click;
			this.Button_completed.AppearancePressed.Options.UseImage = true;
			this.Button_completed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_completed.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.Button_completed.Location = new System.Drawing.Point(88, 430);
			this.Button_completed.Name = "Button_completed";
			this.Button_completed.Size = new System.Drawing.Size(78, 38);
			this.Button_completed.TabIndex = 16;
			this.Button_completed.Click += new System.EventHandler(this.Button_completed_Click);
			// 
			// Button_amount
			// 
			this.Button_amount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount;
			this.Button_amount.Appearance.Options.UseImage = true;
			this.Button_amount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount_over;
			this.Button_amount.AppearanceHovered.Options.UseImage = true;
			this.Button_amount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount_click;
			this.Button_amount.AppearancePressed.Options.UseImage = true;
			this.Button_amount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_amount.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.Button_amount.Location = new System.Drawing.Point(252, 392);
			this.Button_amount.Name = "Button_amount";
			this.Button_amount.Size = new System.Drawing.Size(78, 38);
			this.Button_amount.TabIndex = 14;
			this.Button_amount.Click += new System.EventHandler(this.Button_amount_Click);
			// 
			// Button_discount
			// 
			this.Button_discount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount;
			this.Button_discount.Appearance.Options.UseImage = true;
			this.Button_discount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount_over;
			this.Button_discount.AppearanceHovered.Options.UseImage = true;
			this.Button_discount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount_click;
			this.Button_discount.AppearancePressed.Options.UseImage = true;
			this.Button_discount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_discount.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.Button_discount.Location = new System.Drawing.Point(170, 392);
			this.Button_discount.Name = "Button_discount";
			this.Button_discount.Size = new System.Drawing.Size(78, 38);
			this.Button_discount.TabIndex = 13;
			this.Button_discount.Click += new System.EventHandler(this.Button_discount_Click);
			// 
			// Button_delete
			// 
			this.Button_delete.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete;
			this.Button_delete.Appearance.Options.UseImage = true;
			this.Button_delete.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete_over;
			this.Button_delete.AppearanceHovered.Options.UseImage = true;
			this.Button_delete.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete_click;
			this.Button_delete.AppearancePressed.Options.UseImage = true;
			this.Button_delete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Button_delete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.Button_delete.Location = new System.Drawing.Point(6, 392);
			this.Button_delete.Name = "Button_delete";
			this.Button_delete.Size = new System.Drawing.Size(78, 38);
			this.Button_delete.TabIndex = 11;
			this.Button_delete.Click += new System.EventHandler(this.Button_delete_Click);
			// 
			// textedit_customer_cost
			// 
			this.textedit_customer_cost.Location = new System.Drawing.Point(75, 134);
			this.textedit_customer_cost.Name = "textedit_customer_cost";
			this.textedit_customer_cost.Properties.AutoHeight = false;
			this.textedit_customer_cost.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_customer_cost.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.textedit_customer_cost.Properties.ReadOnly = true;
			this.textedit_customer_cost.Size = new System.Drawing.Size(165, 20);
			this.textedit_customer_cost.TabIndex = 6;
			this.textedit_customer_cost.TabStop = false;
			this.textedit_customer_cost.Enter += new System.EventHandler(this.textedit_customer_cost_Enter);
			// 
			// textedit_customer_type
			// 
			this.textedit_customer_type.Enabled = false;
			this.textedit_customer_type.Location = new System.Drawing.Point(308, 2);
			this.textedit_customer_type.Name = "textedit_customer_type";
			this.textedit_customer_type.Properties.AutoHeight = false;
			this.textedit_customer_type.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_customer_type.Size = new System.Drawing.Size(107, 21);
			this.textedit_customer_type.TabIndex = 1;
			this.textedit_customer_type.Enter += new System.EventHandler(this.textedit_customer_type_Enter);
			// 
			// textedit_arv_locate_address
			// 
			this.textedit_arv_locate_address.Enabled = false;
			this.textedit_arv_locate_address.Location = new System.Drawing.Point(75, 46);
			this.textedit_arv_locate_address.Name = "textedit_arv_locate_address";
			this.textedit_arv_locate_address.Properties.AutoHeight = false;
			this.textedit_arv_locate_address.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_arv_locate_address.Size = new System.Drawing.Size(231, 20);
			this.textedit_arv_locate_address.TabIndex = 3;
			this.textedit_arv_locate_address.Enter += new System.EventHandler(this.textedit_arv_locate_address_Enter);
			// 
			// textedit_arv_locate_name
			// 
			this.textedit_arv_locate_name.Location = new System.Drawing.Point(75, 25);
			this.textedit_arv_locate_name.Name = "textedit_arv_locate_name";
			this.textedit_arv_locate_name.Properties.AutoHeight = false;
			this.textedit_arv_locate_name.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_arv_locate_name.Properties.NullValuePrompt = "지번주소 검색";
			this.textedit_arv_locate_name.Properties.NullValuePromptShowForEmptyValue = true;
			this.textedit_arv_locate_name.Size = new System.Drawing.Size(231, 20);
			this.textedit_arv_locate_name.TabIndex = 2;
			this.textedit_arv_locate_name.Enter += new System.EventHandler(this.textedit_addr_Enter);
			this.textedit_arv_locate_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_addr_KeyDown);
			// 
			// textedit_customer_phone
			// 
			this.textedit_customer_phone.Location = new System.Drawing.Point(75, 2);
			this.textedit_customer_phone.Name = "textedit_customer_phone";
			this.textedit_customer_phone.Properties.AutoHeight = false;
			this.textedit_customer_phone.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
			this.textedit_customer_phone.Size = new System.Drawing.Size(180, 21);
			this.textedit_customer_phone.TabIndex = 0;
			this.textedit_customer_phone.Enter += new System.EventHandler(this.textedit_customer_phone_Enter);
			this.textedit_customer_phone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_phone_KeyDown);
			this.textedit_customer_phone.Leave += new System.EventHandler(this.textedit_customer_phone_Leave);
			// 
			// FormDlgCallOrderAdd
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(906, 703);
			this.Controls.Add(this.panel_body);
			this.Controls.Add(this.panel_caption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormDlgCallOrderAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgCallAdd_FormClosing);
			this.Move += new System.EventHandler(this.FormDlgCallAdd_Move);
			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
			this.panel_caption.ResumeLayout(false);
			this.panel_caption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_call_list)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_customer_management)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_customer_management)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_product_group)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_product_group)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
			this.panel_body.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctr_pnl_top)).EndInit();
			this.ctr_pnl_top.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_call_count.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_call_state_cd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_customer_request_memo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_arv_locate_memo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_prepay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabcontrol_addr)).EndInit();
			this.tabcontrol_addr.ResumeLayout(false);
			this.tab_menu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layout_control)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).EndInit();
			this.tab_addr.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel_change)).EndInit();
			this.panel_change.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textedit_call_datetime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_type.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_name.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
