namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgDeliveryOrderAdd : FormDlgBase
    {
        private void InitializeComponent()
        {
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.button_keyword_search = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_chk_enable_customer_taxfree_cost = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_btn_enable_customer_taxfree_cost = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_customer_taxfree_cost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_arv_locate_address_switched = new DevExpress.XtraEditors.TextEdit();
            this.textedit_arv_locate_address = new DevExpress.XtraEditors.TextEdit();
            this.button_arv_address_switched = new DevExpress.XtraEditors.SimpleButton();
            this.textedit_shop_request_memo = new DevExpress.XtraEditors.TextEdit();
            this.button_shop_request_memo_list = new DevExpress.XtraEditors.SimpleButton();
            this.listbox_shop_request_memo = new DevExpress.XtraEditors.ListBoxControl();
            this.ctr_check_use_state_1 = new DevExpress.XtraEditors.CheckEdit();
            this.ctr_dte_state_1 = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_shop_cost_info = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_food_after = new DevExpress.XtraEditors.CheckEdit();
            this.textedit_shop_cost_tax_amount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.button_min_hold = new DevExpress.XtraEditors.SimpleButton();
            this.combobox_order_count = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textedit_locate_distance = new DevExpress.XtraEditors.TextEdit();
            this.button_min_order_upsert_n_self = new DevExpress.XtraEditors.SimpleButton();
            this.textedit_customer_cost = new DevExpress.XtraEditors.TextEdit();
            this.textedit_shop_cost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_arv_locate_memo = new DevExpress.XtraEditors.TextEdit();
            this.button_min_65 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_90 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_85 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_80 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_75 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_70 = new DevExpress.XtraEditors.SimpleButton();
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
            this.panel_addr = new DevExpress.XtraEditors.PanelControl();
            this.ucAddressJiBun = new BelleNor.ShopUserPc.UserControl.UCAddressJiBun();
            this.checkEdit_prepay = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_card = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_cash = new DevExpress.XtraEditors.CheckEdit();
            this.panel_change = new DevExpress.XtraEditors.PanelControl();
            this.ucKeyboard = new BelleNor.ShopUserPc.UserControl.UCKeyboard();
            this.web_map = new System.Windows.Forms.WebBrowser();
            this.ctr_lbl_bundle_description = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.button_addr_search = new DevExpress.XtraEditors.SimpleButton();
            this.button_phone_search = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_arv_locate_name = new DevExpress.XtraEditors.TextEdit();
            this.textedit_customer_phone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_bundle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_label_cur_pw = new DevExpress.XtraEditors.LabelControl();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_min_count = new DevExpress.XtraEditors.LabelControl();
            this.btn_min = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_enable_customer_taxfree_cost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_taxfree_cost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address_switched.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_request_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listbox_shop_request_memo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_check_use_state_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_dte_state_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_food_after.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combobox_order_count.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_locate_distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_addr)).BeginInit();
            this.panel_addr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_prepay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_change)).BeginInit();
            this.panel_change.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.button_keyword_search);
            this.panel_body.Controls.Add(this.ctr_chk_enable_customer_taxfree_cost);
            this.panel_body.Controls.Add(this.ctr_btn_enable_customer_taxfree_cost);
            this.panel_body.Controls.Add(this.labelControl14);
            this.panel_body.Controls.Add(this.textedit_customer_taxfree_cost);
            this.panel_body.Controls.Add(this.labelControl8);
            this.panel_body.Controls.Add(this.labelControl12);
            this.panel_body.Controls.Add(this.textedit_arv_locate_address_switched);
            this.panel_body.Controls.Add(this.textedit_arv_locate_address);
            this.panel_body.Controls.Add(this.button_arv_address_switched);
            this.panel_body.Controls.Add(this.textedit_shop_request_memo);
            this.panel_body.Controls.Add(this.button_shop_request_memo_list);
            this.panel_body.Controls.Add(this.listbox_shop_request_memo);
            this.panel_body.Controls.Add(this.ctr_check_use_state_1);
            this.panel_body.Controls.Add(this.ctr_dte_state_1);
            this.panel_body.Controls.Add(this.labelControl5);
            this.panel_body.Controls.Add(this.labelControl13);
            this.panel_body.Controls.Add(this.ctr_lbl_shop_cost_info);
            this.panel_body.Controls.Add(this.checkEdit_food_after);
            this.panel_body.Controls.Add(this.textedit_shop_cost_tax_amount);
            this.panel_body.Controls.Add(this.labelControl3);
            this.panel_body.Controls.Add(this.button_min_hold);
            this.panel_body.Controls.Add(this.combobox_order_count);
            this.panel_body.Controls.Add(this.textedit_locate_distance);
            this.panel_body.Controls.Add(this.button_min_order_upsert_n_self);
            this.panel_body.Controls.Add(this.textedit_customer_cost);
            this.panel_body.Controls.Add(this.textedit_shop_cost);
            this.panel_body.Controls.Add(this.labelControl7);
            this.panel_body.Controls.Add(this.textedit_arv_locate_memo);
            this.panel_body.Controls.Add(this.button_min_65);
            this.panel_body.Controls.Add(this.button_min_90);
            this.panel_body.Controls.Add(this.button_min_85);
            this.panel_body.Controls.Add(this.button_min_80);
            this.panel_body.Controls.Add(this.button_min_75);
            this.panel_body.Controls.Add(this.button_min_70);
            this.panel_body.Controls.Add(this.button_min_60);
            this.panel_body.Controls.Add(this.button_min_55);
            this.panel_body.Controls.Add(this.button_min_50);
            this.panel_body.Controls.Add(this.button_min_45);
            this.panel_body.Controls.Add(this.button_min_40);
            this.panel_body.Controls.Add(this.button_min_35);
            this.panel_body.Controls.Add(this.button_min_30);
            this.panel_body.Controls.Add(this.button_min_25);
            this.panel_body.Controls.Add(this.button_min_20);
            this.panel_body.Controls.Add(this.button_min_15);
            this.panel_body.Controls.Add(this.button_min_10);
            this.panel_body.Controls.Add(this.button_min_5);
            this.panel_body.Controls.Add(this.button_min_0);
            this.panel_body.Controls.Add(this.panel_addr);
            this.panel_body.Controls.Add(this.checkEdit_prepay);
            this.panel_body.Controls.Add(this.checkEdit_card);
            this.panel_body.Controls.Add(this.checkEdit_cash);
            this.panel_body.Controls.Add(this.panel_change);
            this.panel_body.Controls.Add(this.ctr_lbl_bundle_description);
            this.panel_body.Controls.Add(this.labelControl11);
            this.panel_body.Controls.Add(this.button_addr_search);
            this.panel_body.Controls.Add(this.button_phone_search);
            this.panel_body.Controls.Add(this.labelControl10);
            this.panel_body.Controls.Add(this.labelControl9);
            this.panel_body.Controls.Add(this.textedit_arv_locate_name);
            this.panel_body.Controls.Add(this.textedit_customer_phone);
            this.panel_body.Controls.Add(this.labelControl6);
            this.panel_body.Controls.Add(this.ctr_lbl_bundle);
            this.panel_body.Controls.Add(this.labelControl4);
            this.panel_body.Controls.Add(this.labelControl2);
            this.panel_body.Controls.Add(this.labelControl1);
            this.panel_body.Controls.Add(this.ctr_label_cur_pw);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(920, 642);
            this.panel_body.TabIndex = 1;
            // 
            // button_keyword_search
            // 
            this.button_keyword_search.AllowFocus = false;
            this.button_keyword_search.Location = new System.Drawing.Point(798, 53);
            this.button_keyword_search.Name = "button_keyword_search";
            this.button_keyword_search.Size = new System.Drawing.Size(115, 23);
            this.button_keyword_search.TabIndex = 173;
            this.button_keyword_search.TabStop = false;
            this.button_keyword_search.Text = "건물명 검색▼";
            this.button_keyword_search.Click += new System.EventHandler(this.button_keyword_search_Click);
            // 
            // ctr_chk_enable_customer_taxfree_cost
            // 
            this.ctr_chk_enable_customer_taxfree_cost.Location = new System.Drawing.Point(743, 196);
            this.ctr_chk_enable_customer_taxfree_cost.Name = "ctr_chk_enable_customer_taxfree_cost";
            this.ctr_chk_enable_customer_taxfree_cost.Properties.Caption = "비과세입력 항상 활성화";
            this.ctr_chk_enable_customer_taxfree_cost.Size = new System.Drawing.Size(169, 20);
            this.ctr_chk_enable_customer_taxfree_cost.TabIndex = 172;
            this.ctr_chk_enable_customer_taxfree_cost.CheckedChanged += new System.EventHandler(this.ctr_chk_enable_customer_taxfree_cost_CheckedChanged);
            // 
            // ctr_btn_enable_customer_taxfree_cost
            // 
            this.ctr_btn_enable_customer_taxfree_cost.Location = new System.Drawing.Point(566, 195);
            this.ctr_btn_enable_customer_taxfree_cost.Name = "ctr_btn_enable_customer_taxfree_cost";
            this.ctr_btn_enable_customer_taxfree_cost.Size = new System.Drawing.Size(90, 23);
            this.ctr_btn_enable_customer_taxfree_cost.TabIndex = 171;
            this.ctr_btn_enable_customer_taxfree_cost.Text = "입력하기";
            this.ctr_btn_enable_customer_taxfree_cost.Click += new System.EventHandler(this.ctr_btn_enable_customer_taxfree_cost_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("GulimChe", 9F);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl14.Location = new System.Drawing.Point(673, 193);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(134, 25);
            this.labelControl14.TabIndex = 169;
            this.labelControl14.Text = "(컵보증금)";
            // 
            // textedit_customer_taxfree_cost
            // 
            this.textedit_customer_taxfree_cost.EditValue = "";
            this.textedit_customer_taxfree_cost.Location = new System.Drawing.Point(566, 195);
            this.textedit_customer_taxfree_cost.Name = "textedit_customer_taxfree_cost";
            this.textedit_customer_taxfree_cost.Properties.AutoHeight = false;
            this.textedit_customer_taxfree_cost.Properties.Mask.EditMask = "###,###,###";
            this.textedit_customer_taxfree_cost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textedit_customer_taxfree_cost.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textedit_customer_taxfree_cost.Properties.NullText = "0";
            this.textedit_customer_taxfree_cost.Size = new System.Drawing.Size(90, 23);
            this.textedit_customer_taxfree_cost.TabIndex = 166;
            this.textedit_customer_taxfree_cost.TabStop = false;
            this.textedit_customer_taxfree_cost.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textedit_input_numerics_Spin);
            this.textedit_customer_taxfree_cost.Enter += new System.EventHandler(this.textedit_customer_taxfree_cost_Enter);
            this.textedit_customer_taxfree_cost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_taxfree_cost_KeyDown);
            this.textedit_customer_taxfree_cost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textedit_input_numerics_KeyPress);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl8.Location = new System.Drawing.Point(653, 194);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 25);
            this.labelControl8.TabIndex = 168;
            this.labelControl8.Text = "원";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl12.Location = new System.Drawing.Point(493, 195);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(72, 23);
            this.labelControl12.TabIndex = 167;
            this.labelControl12.Text = "비과세";
            // 
            // textedit_arv_locate_address_switched
            // 
            this.textedit_arv_locate_address_switched.EditValue = "";
            this.textedit_arv_locate_address_switched.Location = new System.Drawing.Point(566, 53);
            this.textedit_arv_locate_address_switched.Name = "textedit_arv_locate_address_switched";
            this.textedit_arv_locate_address_switched.Properties.AutoHeight = false;
            this.textedit_arv_locate_address_switched.Properties.ReadOnly = true;
            this.textedit_arv_locate_address_switched.Size = new System.Drawing.Size(229, 22);
            this.textedit_arv_locate_address_switched.TabIndex = 165;
            // 
            // textedit_arv_locate_address
            // 
            this.textedit_arv_locate_address.EditValue = "";
            this.textedit_arv_locate_address.Location = new System.Drawing.Point(860, 124);
            this.textedit_arv_locate_address.Name = "textedit_arv_locate_address";
            this.textedit_arv_locate_address.Properties.AutoHeight = false;
            this.textedit_arv_locate_address.Properties.ReadOnly = true;
            this.textedit_arv_locate_address.Size = new System.Drawing.Size(52, 22);
            this.textedit_arv_locate_address.TabIndex = 164;
            this.textedit_arv_locate_address.Visible = false;
            // 
            // button_arv_address_switched
            // 
            this.button_arv_address_switched.AllowFocus = false;
            this.button_arv_address_switched.Location = new System.Drawing.Point(493, 53);
            this.button_arv_address_switched.Name = "button_arv_address_switched";
            this.button_arv_address_switched.Size = new System.Drawing.Size(72, 23);
            this.button_arv_address_switched.TabIndex = 163;
            this.button_arv_address_switched.TabStop = false;
            this.button_arv_address_switched.Text = "↔ 변환";
            this.button_arv_address_switched.Click += new System.EventHandler(this.button_arv_address_switched_Click);
            // 
            // textedit_shop_request_memo
            // 
            this.textedit_shop_request_memo.Location = new System.Drawing.Point(566, 219);
            this.textedit_shop_request_memo.Name = "textedit_shop_request_memo";
            this.textedit_shop_request_memo.Properties.AutoHeight = false;
            this.textedit_shop_request_memo.Size = new System.Drawing.Size(270, 23);
            this.textedit_shop_request_memo.TabIndex = 162;
            this.textedit_shop_request_memo.Enter += new System.EventHandler(this.textedit_shop_request_memo_Enter);
            // 
            // button_shop_request_memo_list
            // 
            this.button_shop_request_memo_list.AllowFocus = false;
            this.button_shop_request_memo_list.Location = new System.Drawing.Point(838, 219);
            this.button_shop_request_memo_list.Name = "button_shop_request_memo_list";
            this.button_shop_request_memo_list.Size = new System.Drawing.Size(74, 23);
            this.button_shop_request_memo_list.TabIndex = 161;
            this.button_shop_request_memo_list.TabStop = false;
            this.button_shop_request_memo_list.Text = "설정메모▼";
            this.button_shop_request_memo_list.Click += new System.EventHandler(this.button_shop_request_memo_list_Click);
            // 
            // listbox_shop_request_memo
            // 
            this.listbox_shop_request_memo.Location = new System.Drawing.Point(683, 243);
            this.listbox_shop_request_memo.Name = "listbox_shop_request_memo";
            this.listbox_shop_request_memo.Size = new System.Drawing.Size(229, 151);
            this.listbox_shop_request_memo.TabIndex = 160;
            this.listbox_shop_request_memo.Click += new System.EventHandler(this.listbox_shop_request_memo_Click);
            this.listbox_shop_request_memo.MouseLeave += new System.EventHandler(this.listbox_shop_request_memo_MouseLeave);
            // 
            // ctr_check_use_state_1
            // 
            this.ctr_check_use_state_1.Location = new System.Drawing.Point(759, 102);
            this.ctr_check_use_state_1.Name = "ctr_check_use_state_1";
            this.ctr_check_use_state_1.Properties.AutoHeight = false;
            this.ctr_check_use_state_1.Properties.Caption = "";
            this.ctr_check_use_state_1.Size = new System.Drawing.Size(17, 20);
            this.ctr_check_use_state_1.TabIndex = 159;
            this.ctr_check_use_state_1.CheckedChanged += new System.EventHandler(this.ctr_check_use_state_1_CheckedChanged);
            // 
            // ctr_dte_state_1
            // 
            this.ctr_dte_state_1.EditValue = null;
            this.ctr_dte_state_1.Location = new System.Drawing.Point(778, 102);
            this.ctr_dte_state_1.Name = "ctr_dte_state_1";
            this.ctr_dte_state_1.Properties.AutoHeight = false;
            this.ctr_dte_state_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctr_dte_state_1.Properties.DisplayFormat.FormatString = "t";
            this.ctr_dte_state_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ctr_dte_state_1.Properties.EditFormat.FormatString = "t";
            this.ctr_dte_state_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ctr_dte_state_1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.ctr_dte_state_1.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.ctr_dte_state_1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ctr_dte_state_1.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.ctr_dte_state_1.Properties.UseReadOnlyAppearance = false;
            this.ctr_dte_state_1.Size = new System.Drawing.Size(134, 20);
            this.ctr_dte_state_1.TabIndex = 158;
            this.ctr_dte_state_1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.ctr_dte_state_1_CustomDisplayText);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(683, 101);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 22);
            this.labelControl5.TabIndex = 157;
            this.labelControl5.Text = "접수예약";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl13.Location = new System.Drawing.Point(493, 243);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(72, 23);
            this.labelControl13.TabIndex = 156;
            this.labelControl13.Text = "조리옵션";
            // 
            // ctr_lbl_shop_cost_info
            // 
            this.ctr_lbl_shop_cost_info.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ctr_lbl_shop_cost_info.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.ctr_lbl_shop_cost_info.Appearance.Options.UseBorderColor = true;
            this.ctr_lbl_shop_cost_info.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_shop_cost_info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_shop_cost_info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_shop_cost_info.Location = new System.Drawing.Point(566, 148);
            this.ctr_lbl_shop_cost_info.Name = "ctr_lbl_shop_cost_info";
            this.ctr_lbl_shop_cost_info.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.ctr_lbl_shop_cost_info.Size = new System.Drawing.Size(346, 22);
            this.ctr_lbl_shop_cost_info.TabIndex = 155;
            // 
            // checkEdit_food_after
            // 
            this.checkEdit_food_after.Location = new System.Drawing.Point(567, 245);
            this.checkEdit_food_after.Name = "checkEdit_food_after";
            this.checkEdit_food_after.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkEdit_food_after.Properties.Appearance.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit_food_after.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_food_after.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_food_after.Properties.Caption = "운행 후 조리시작";
            this.checkEdit_food_after.Size = new System.Drawing.Size(111, 20);
            this.checkEdit_food_after.TabIndex = 152;
            this.checkEdit_food_after.TabStop = false;
            // 
            // textedit_shop_cost_tax_amount
            // 
            this.textedit_shop_cost_tax_amount.Location = new System.Drawing.Point(756, 124);
            this.textedit_shop_cost_tax_amount.Name = "textedit_shop_cost_tax_amount";
            this.textedit_shop_cost_tax_amount.Properties.AutoHeight = false;
            this.textedit_shop_cost_tax_amount.Properties.Mask.EditMask = "###,###,###";
            this.textedit_shop_cost_tax_amount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textedit_shop_cost_tax_amount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textedit_shop_cost_tax_amount.Properties.ReadOnly = true;
            this.textedit_shop_cost_tax_amount.Size = new System.Drawing.Size(102, 22);
            this.textedit_shop_cost_tax_amount.TabIndex = 150;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(683, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 22);
            this.labelControl3.TabIndex = 151;
            this.labelControl3.Text = "부가세";
            // 
            // button_min_hold
            // 
            this.button_min_hold.Location = new System.Drawing.Point(493, 521);
            this.button_min_hold.Name = "button_min_hold";
            this.button_min_hold.Size = new System.Drawing.Size(59, 37);
            this.button_min_hold.TabIndex = 149;
            this.button_min_hold.TabStop = false;
            this.button_min_hold.Text = "대기";
            // 
            // combobox_order_count
            // 
            this.combobox_order_count.Location = new System.Drawing.Point(760, 243);
            this.combobox_order_count.Name = "combobox_order_count";
            this.combobox_order_count.Properties.AutoHeight = false;
            this.combobox_order_count.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combobox_order_count.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combobox_order_count.Size = new System.Drawing.Size(76, 23);
            this.combobox_order_count.TabIndex = 13;
            // 
            // textedit_locate_distance
            // 
            this.textedit_locate_distance.Location = new System.Drawing.Point(566, 101);
            this.textedit_locate_distance.Name = "textedit_locate_distance";
            this.textedit_locate_distance.Properties.AutoHeight = false;
            this.textedit_locate_distance.Properties.ReadOnly = true;
            this.textedit_locate_distance.Size = new System.Drawing.Size(90, 22);
            this.textedit_locate_distance.TabIndex = 6;
            // 
            // button_min_order_upsert_n_self
            // 
            this.button_min_order_upsert_n_self.Location = new System.Drawing.Point(853, 597);
            this.button_min_order_upsert_n_self.Name = "button_min_order_upsert_n_self";
            this.button_min_order_upsert_n_self.Size = new System.Drawing.Size(59, 37);
            this.button_min_order_upsert_n_self.TabIndex = 28;
            this.button_min_order_upsert_n_self.TabStop = false;
            this.button_min_order_upsert_n_self.Text = "(자체)";
            // 
            // textedit_customer_cost
            // 
            this.textedit_customer_cost.EditValue = "";
            this.textedit_customer_cost.Location = new System.Drawing.Point(566, 171);
            this.textedit_customer_cost.Name = "textedit_customer_cost";
            this.textedit_customer_cost.Properties.AutoHeight = false;
            this.textedit_customer_cost.Properties.Mask.EditMask = "###,###,###";
            this.textedit_customer_cost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textedit_customer_cost.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textedit_customer_cost.Properties.NullText = "0";
            this.textedit_customer_cost.Size = new System.Drawing.Size(90, 23);
            this.textedit_customer_cost.TabIndex = 8;
            this.textedit_customer_cost.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textedit_input_numerics_Spin);
            this.textedit_customer_cost.Enter += new System.EventHandler(this.textedit_customer_cost_Enter);
            this.textedit_customer_cost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_cost_KeyDown);
            this.textedit_customer_cost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textedit_input_numerics_KeyPress);
            this.textedit_customer_cost.Leave += new System.EventHandler(this.textedit_customer_cost_Leave);
            // 
            // textedit_shop_cost
            // 
            this.textedit_shop_cost.Location = new System.Drawing.Point(566, 124);
            this.textedit_shop_cost.Name = "textedit_shop_cost";
            this.textedit_shop_cost.Properties.AutoHeight = false;
            this.textedit_shop_cost.Properties.Mask.EditMask = "###,###,###";
            this.textedit_shop_cost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textedit_shop_cost.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textedit_shop_cost.Properties.ReadOnly = true;
            this.textedit_shop_cost.Size = new System.Drawing.Size(90, 22);
            this.textedit_shop_cost.TabIndex = 7;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl7.Location = new System.Drawing.Point(653, 122);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(19, 25);
            this.labelControl7.TabIndex = 147;
            this.labelControl7.Text = "원";
            // 
            // textedit_arv_locate_memo
            // 
            this.textedit_arv_locate_memo.Location = new System.Drawing.Point(566, 77);
            this.textedit_arv_locate_memo.Name = "textedit_arv_locate_memo";
            this.textedit_arv_locate_memo.Properties.AutoHeight = false;
            this.textedit_arv_locate_memo.Size = new System.Drawing.Size(229, 23);
            this.textedit_arv_locate_memo.TabIndex = 5;
            this.textedit_arv_locate_memo.Enter += new System.EventHandler(this.textEdit_arv_locate_memo_Enter);
            this.textedit_arv_locate_memo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_arv_locate_memo_KeyDown);
            this.textedit_arv_locate_memo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textEdit_arv_locate_memo_MouseDown);
            // 
            // button_min_65
            // 
            this.button_min_65.Location = new System.Drawing.Point(493, 597);
            this.button_min_65.Name = "button_min_65";
            this.button_min_65.Size = new System.Drawing.Size(59, 37);
            this.button_min_65.TabIndex = 22;
            this.button_min_65.TabStop = false;
            this.button_min_65.Text = "65분 후";
            // 
            // button_min_90
            // 
            this.button_min_90.Location = new System.Drawing.Point(793, 597);
            this.button_min_90.Name = "button_min_90";
            this.button_min_90.Size = new System.Drawing.Size(59, 37);
            this.button_min_90.TabIndex = 27;
            this.button_min_90.TabStop = false;
            this.button_min_90.Text = "90분 후";
            // 
            // button_min_85
            // 
            this.button_min_85.Location = new System.Drawing.Point(733, 597);
            this.button_min_85.Name = "button_min_85";
            this.button_min_85.Size = new System.Drawing.Size(59, 37);
            this.button_min_85.TabIndex = 26;
            this.button_min_85.TabStop = false;
            this.button_min_85.Text = "85분 후";
            // 
            // button_min_80
            // 
            this.button_min_80.Location = new System.Drawing.Point(673, 597);
            this.button_min_80.Name = "button_min_80";
            this.button_min_80.Size = new System.Drawing.Size(59, 37);
            this.button_min_80.TabIndex = 25;
            this.button_min_80.TabStop = false;
            this.button_min_80.Text = "80분 후";
            // 
            // button_min_75
            // 
            this.button_min_75.Location = new System.Drawing.Point(613, 597);
            this.button_min_75.Name = "button_min_75";
            this.button_min_75.Size = new System.Drawing.Size(59, 37);
            this.button_min_75.TabIndex = 24;
            this.button_min_75.TabStop = false;
            this.button_min_75.Text = "75분 후";
            // 
            // button_min_70
            // 
            this.button_min_70.Location = new System.Drawing.Point(553, 597);
            this.button_min_70.Name = "button_min_70";
            this.button_min_70.Size = new System.Drawing.Size(59, 37);
            this.button_min_70.TabIndex = 23;
            this.button_min_70.TabStop = false;
            this.button_min_70.Text = "70분 후";
            // 
            // button_min_60
            // 
            this.button_min_60.Location = new System.Drawing.Point(853, 559);
            this.button_min_60.Name = "button_min_60";
            this.button_min_60.Size = new System.Drawing.Size(59, 37);
            this.button_min_60.TabIndex = 21;
            this.button_min_60.TabStop = false;
            this.button_min_60.Text = "60분 후";
            // 
            // button_min_55
            // 
            this.button_min_55.Location = new System.Drawing.Point(793, 559);
            this.button_min_55.Name = "button_min_55";
            this.button_min_55.Size = new System.Drawing.Size(59, 37);
            this.button_min_55.TabIndex = 20;
            this.button_min_55.TabStop = false;
            this.button_min_55.Text = "55분 후";
            // 
            // button_min_50
            // 
            this.button_min_50.Location = new System.Drawing.Point(733, 559);
            this.button_min_50.Name = "button_min_50";
            this.button_min_50.Size = new System.Drawing.Size(59, 37);
            this.button_min_50.TabIndex = 19;
            this.button_min_50.TabStop = false;
            this.button_min_50.Text = "50분 후";
            // 
            // button_min_45
            // 
            this.button_min_45.Location = new System.Drawing.Point(673, 559);
            this.button_min_45.Name = "button_min_45";
            this.button_min_45.Size = new System.Drawing.Size(59, 37);
            this.button_min_45.TabIndex = 18;
            this.button_min_45.TabStop = false;
            this.button_min_45.Text = "45분 후";
            // 
            // button_min_40
            // 
            this.button_min_40.Location = new System.Drawing.Point(613, 559);
            this.button_min_40.Name = "button_min_40";
            this.button_min_40.Size = new System.Drawing.Size(59, 37);
            this.button_min_40.TabIndex = 17;
            this.button_min_40.TabStop = false;
            this.button_min_40.Text = "40분 후";
            // 
            // button_min_35
            // 
            this.button_min_35.Location = new System.Drawing.Point(553, 559);
            this.button_min_35.Name = "button_min_35";
            this.button_min_35.Size = new System.Drawing.Size(59, 37);
            this.button_min_35.TabIndex = 16;
            this.button_min_35.TabStop = false;
            this.button_min_35.Text = "35분 후";
            // 
            // button_min_30
            // 
            this.button_min_30.Location = new System.Drawing.Point(493, 559);
            this.button_min_30.Name = "button_min_30";
            this.button_min_30.Size = new System.Drawing.Size(59, 37);
            this.button_min_30.TabIndex = 15;
            this.button_min_30.TabStop = false;
            this.button_min_30.Text = "30분 후";
            // 
            // button_min_25
            // 
            this.button_min_25.Location = new System.Drawing.Point(853, 521);
            this.button_min_25.Name = "button_min_25";
            this.button_min_25.Size = new System.Drawing.Size(59, 37);
            this.button_min_25.TabIndex = 14;
            this.button_min_25.TabStop = false;
            this.button_min_25.Text = "25분 후";
            // 
            // button_min_20
            // 
            this.button_min_20.Location = new System.Drawing.Point(793, 521);
            this.button_min_20.Name = "button_min_20";
            this.button_min_20.Size = new System.Drawing.Size(59, 37);
            this.button_min_20.TabIndex = 13;
            this.button_min_20.TabStop = false;
            this.button_min_20.Text = "20분 후";
            // 
            // button_min_15
            // 
            this.button_min_15.Location = new System.Drawing.Point(733, 521);
            this.button_min_15.Name = "button_min_15";
            this.button_min_15.Size = new System.Drawing.Size(59, 37);
            this.button_min_15.TabIndex = 12;
            this.button_min_15.TabStop = false;
            this.button_min_15.Text = "15분 후";
            // 
            // button_min_10
            // 
            this.button_min_10.Location = new System.Drawing.Point(673, 521);
            this.button_min_10.Name = "button_min_10";
            this.button_min_10.Size = new System.Drawing.Size(59, 37);
            this.button_min_10.TabIndex = 11;
            this.button_min_10.TabStop = false;
            this.button_min_10.Text = "10분 후";
            // 
            // button_min_5
            // 
            this.button_min_5.Location = new System.Drawing.Point(613, 521);
            this.button_min_5.Name = "button_min_5";
            this.button_min_5.Size = new System.Drawing.Size(59, 37);
            this.button_min_5.TabIndex = 10;
            this.button_min_5.TabStop = false;
            this.button_min_5.Text = "5분 후";
            // 
            // button_min_0
            // 
            this.button_min_0.Location = new System.Drawing.Point(553, 521);
            this.button_min_0.Name = "button_min_0";
            this.button_min_0.Size = new System.Drawing.Size(59, 37);
            this.button_min_0.TabIndex = 9;
            this.button_min_0.TabStop = false;
            this.button_min_0.Text = "즉시";
            // 
            // panel_addr
            // 
            this.panel_addr.Controls.Add(this.ucAddressJiBun);
            this.panel_addr.Location = new System.Drawing.Point(4, 3);
            this.panel_addr.Name = "panel_addr";
            this.panel_addr.Size = new System.Drawing.Size(482, 631);
            this.panel_addr.TabIndex = 146;
            // 
            // ucAddressJiBun
            // 
            this.ucAddressJiBun.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ucAddressJiBun.Appearance.Options.UseBackColor = true;
            this.ucAddressJiBun.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucAddressJiBun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddressJiBun.Location = new System.Drawing.Point(2, 2);
            this.ucAddressJiBun.Name = "ucAddressJiBun";
            this.ucAddressJiBun.Size = new System.Drawing.Size(478, 627);
            this.ucAddressJiBun.TabIndex = 0;
            this.ucAddressJiBun.TabStop = false;
            this.ucAddressJiBun.UCShowButtons = true;
            this.ucAddressJiBun.EventHandlerValueChanged += new BelleNor.ShopUserPc.UserControl.UCAddressJiBun.ValueChangedEventHandler(this.ucAddressJiBun_EventHandlerValueChanged);
            // 
            // checkEdit_prepay
            // 
            this.checkEdit_prepay.Location = new System.Drawing.Point(838, 172);
            this.checkEdit_prepay.Name = "checkEdit_prepay";
            this.checkEdit_prepay.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkEdit_prepay.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_prepay.Properties.Caption = "선결제";
            this.checkEdit_prepay.Properties.RadioGroupIndex = 0;
            this.checkEdit_prepay.Size = new System.Drawing.Size(74, 20);
            this.checkEdit_prepay.TabIndex = 11;
            this.checkEdit_prepay.TabStop = false;
            // 
            // checkEdit_card
            // 
            this.checkEdit_card.EditValue = true;
            this.checkEdit_card.Location = new System.Drawing.Point(683, 172);
            this.checkEdit_card.Name = "checkEdit_card";
            this.checkEdit_card.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.checkEdit_card.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_card.Properties.Caption = "카드";
            this.checkEdit_card.Properties.RadioGroupIndex = 0;
            this.checkEdit_card.Size = new System.Drawing.Size(74, 20);
            this.checkEdit_card.TabIndex = 9;
            // 
            // checkEdit_cash
            // 
            this.checkEdit_cash.Location = new System.Drawing.Point(760, 172);
            this.checkEdit_cash.Name = "checkEdit_cash";
            this.checkEdit_cash.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.checkEdit_cash.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_cash.Properties.Caption = "현금";
            this.checkEdit_cash.Properties.RadioGroupIndex = 0;
            this.checkEdit_cash.Size = new System.Drawing.Size(76, 20);
            this.checkEdit_cash.TabIndex = 10;
            this.checkEdit_cash.TabStop = false;
            // 
            // panel_change
            // 
            this.panel_change.Controls.Add(this.ucKeyboard);
            this.panel_change.Controls.Add(this.web_map);
            this.panel_change.Location = new System.Drawing.Point(493, 268);
            this.panel_change.Name = "panel_change";
            this.panel_change.Size = new System.Drawing.Size(419, 252);
            this.panel_change.TabIndex = 142;
            // 
            // ucKeyboard
            // 
            this.ucKeyboard.Location = new System.Drawing.Point(1, -4);
            this.ucKeyboard.Name = "ucKeyboard";
            this.ucKeyboard.Size = new System.Drawing.Size(418, 259);
            this.ucKeyboard.TabIndex = 0;
            this.ucKeyboard.TabStop = false;
            this.ucKeyboard.Visible = false;
            this.ucKeyboard.EventHandlerValueChanged += new BelleNor.ShopUserPc.UserControl.UCKeyboard.ValueChangedEventHandler(this.UCKeyboard_EventHandlerValueChanged);
            // 
            // web_map
            // 
            this.web_map.AccessibleDescription = "";
            this.web_map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web_map.IsWebBrowserContextMenuEnabled = false;
            this.web_map.Location = new System.Drawing.Point(2, 2);
            this.web_map.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_map.Name = "web_map";
            this.web_map.ScrollBarsEnabled = false;
            this.web_map.Size = new System.Drawing.Size(415, 248);
            this.web_map.TabIndex = 136;
            this.web_map.TabStop = false;
            this.web_map.Url = new System.Uri("", System.UriKind.Relative);
            this.web_map.WebBrowserShortcutsEnabled = false;
            // 
            // ctr_lbl_bundle_description
            // 
            this.ctr_lbl_bundle_description.Appearance.Font = new System.Drawing.Font("GulimChe", 9F);
            this.ctr_lbl_bundle_description.Appearance.Options.UseFont = true;
            this.ctr_lbl_bundle_description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_bundle_description.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctr_lbl_bundle_description.Location = new System.Drawing.Point(840, 241);
            this.ctr_lbl_bundle_description.Name = "ctr_lbl_bundle_description";
            this.ctr_lbl_bundle_description.Size = new System.Drawing.Size(72, 25);
            this.ctr_lbl_bundle_description.TabIndex = 140;
            this.ctr_lbl_bundle_description.Text = "※ 2건 이상";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("GulimChe", 9F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl11.Location = new System.Drawing.Point(799, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(114, 25);
            this.labelControl11.TabIndex = 139;
            this.labelControl11.Text = "※ 전화번호만 입력";
            // 
            // button_addr_search
            // 
            this.button_addr_search.AllowFocus = false;
            this.button_addr_search.Location = new System.Drawing.Point(798, 29);
            this.button_addr_search.Name = "button_addr_search";
            this.button_addr_search.Size = new System.Drawing.Size(115, 23);
            this.button_addr_search.TabIndex = 3;
            this.button_addr_search.TabStop = false;
            this.button_addr_search.Text = "주소 검색▼";
            this.button_addr_search.Click += new System.EventHandler(this.button_addr_search_Click);
            // 
            // button_phone_search
            // 
            this.button_phone_search.AllowFocus = false;
            this.button_phone_search.Location = new System.Drawing.Point(743, 4);
            this.button_phone_search.Name = "button_phone_search";
            this.button_phone_search.Size = new System.Drawing.Size(52, 23);
            this.button_phone_search.TabIndex = 1;
            this.button_phone_search.TabStop = false;
            this.button_phone_search.Text = "검색▼";
            this.button_phone_search.Click += new System.EventHandler(this.button_phone_search_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl10.Location = new System.Drawing.Point(653, 170);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(19, 25);
            this.labelControl10.TabIndex = 132;
            this.labelControl10.Text = "원";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl9.Location = new System.Drawing.Point(493, 102);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(72, 68);
            this.labelControl9.TabIndex = 130;
            this.labelControl9.Text = "배달료";
            // 
            // textedit_arv_locate_name
            // 
            this.textedit_arv_locate_name.Location = new System.Drawing.Point(566, 29);
            this.textedit_arv_locate_name.Name = "textedit_arv_locate_name";
            this.textedit_arv_locate_name.Properties.AutoHeight = false;
            this.textedit_arv_locate_name.Properties.NullValuePrompt = "검색어를 입력하세요";
            this.textedit_arv_locate_name.Properties.NullValuePromptShowForEmptyValue = true;
            this.textedit_arv_locate_name.Size = new System.Drawing.Size(229, 23);
            this.textedit_arv_locate_name.TabIndex = 2;
            this.textedit_arv_locate_name.Enter += new System.EventHandler(this.textedit_addr_Enter);
            this.textedit_arv_locate_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_addr_KeyDown);
            // 
            // textedit_customer_phone
            // 
            this.textedit_customer_phone.Location = new System.Drawing.Point(566, 4);
            this.textedit_customer_phone.Name = "textedit_customer_phone";
            this.textedit_customer_phone.Properties.AutoHeight = false;
            this.textedit_customer_phone.Size = new System.Drawing.Size(176, 23);
            this.textedit_customer_phone.TabIndex = 0;
            this.textedit_customer_phone.Enter += new System.EventHandler(this.textEdit_customer_phone_Enter);
            this.textedit_customer_phone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_phone_KeyDown);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(493, 219);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 23);
            this.labelControl6.TabIndex = 119;
            this.labelControl6.Text = "배달메모";
            // 
            // ctr_lbl_bundle
            // 
            this.ctr_lbl_bundle.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_bundle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_bundle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_bundle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_bundle.Location = new System.Drawing.Point(683, 243);
            this.ctr_lbl_bundle.Name = "ctr_lbl_bundle";
            this.ctr_lbl_bundle.Size = new System.Drawing.Size(72, 23);
            this.ctr_lbl_bundle.TabIndex = 118;
            this.ctr_lbl_bundle.Text = "묶음배송";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(493, 171);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 23);
            this.labelControl4.TabIndex = 117;
            this.labelControl4.Text = "상품금액";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(493, 77);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 23);
            this.labelControl2.TabIndex = 115;
            this.labelControl2.Text = "도착상세";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(493, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 23);
            this.labelControl1.TabIndex = 114;
            this.labelControl1.Text = "검색";
            // 
            // ctr_label_cur_pw
            // 
            this.ctr_label_cur_pw.Appearance.Options.UseTextOptions = true;
            this.ctr_label_cur_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_label_cur_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_label_cur_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_label_cur_pw.Location = new System.Drawing.Point(493, 4);
            this.ctr_label_cur_pw.Name = "ctr_label_cur_pw";
            this.ctr_label_cur_pw.Size = new System.Drawing.Size(72, 23);
            this.ctr_label_cur_pw.TabIndex = 113;
            this.ctr_label_cur_pw.Text = "고객전화";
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
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(920, 42);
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
            this.label_title.Size = new System.Drawing.Size(75, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "배달요청";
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
            this.btn_min_count.Location = new System.Drawing.Point(819, 13);
            this.btn_min_count.Name = "btn_min_count";
            this.btn_min_count.Size = new System.Drawing.Size(17, 16);
            this.btn_min_count.TabIndex = 140;
            this.btn_min_count.Text = "0";
            // 
            // btn_min
            // 
            this.btn_min.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.delivery_button_min;
            this.btn_min.Appearance.Options.UseImage = true;
            this.btn_min.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_min_over;
            this.btn_min.AppearanceHovered.Options.UseImage = true;
            this.btn_min.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_min_click;
            this.btn_min.AppearancePressed.Options.UseImage = true;
            this.btn_min.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_min.Location = new System.Drawing.Point(844, 7);
            this.btn_min.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(33, 29);
            this.btn_min.TabIndex = 1;
            this.btn_min.TabStop = false;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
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
            this.btn_close.Location = new System.Drawing.Point(883, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FormDlgDeliveryOrderAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(920, 684);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgDeliveryOrderAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgDeliveryOrderAdd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_chk_enable_customer_taxfree_cost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_taxfree_cost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address_switched.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_address.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_request_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listbox_shop_request_memo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_check_use_state_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_dte_state_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_food_after.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost_tax_amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combobox_order_count.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_locate_distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_shop_cost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_addr)).EndInit();
            this.panel_addr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_prepay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_change)).EndInit();
            this.panel_change.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
