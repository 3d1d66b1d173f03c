namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgDeliveryOneclickOrderSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.button_min_hold = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_90 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_85 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_80 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_75 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_70 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_65 = new DevExpress.XtraEditors.SimpleButton();
            this.button_min_self = new DevExpress.XtraEditors.SimpleButton();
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ctr_lbl_shop_cost_tax_amount = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_shop_cost = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_shop_cost_memo = new DevExpress.XtraEditors.LabelControl();
            this.ctr_lbl_onclick_locate_name = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_food_after = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_arv_locate_memo_2 = new DevExpress.XtraEditors.TextEdit();
            this.textedit_arv_locate_memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_advance = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_card = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_cash = new DevExpress.XtraEditors.CheckEdit();
            this.textedit_delivery_memo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_customer_phone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textedit_customer_cost = new DevExpress.XtraEditors.TextEdit();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_food_after.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_advance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_delivery_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(225)))), ((int)(((byte)(229)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.button_min_hold);
            this.panel_body.Controls.Add(this.button_min_90);
            this.panel_body.Controls.Add(this.button_min_85);
            this.panel_body.Controls.Add(this.button_min_80);
            this.panel_body.Controls.Add(this.button_min_75);
            this.panel_body.Controls.Add(this.button_min_70);
            this.panel_body.Controls.Add(this.button_min_65);
            this.panel_body.Controls.Add(this.button_min_self);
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
            this.panel_body.Controls.Add(this.groupControl1);
            this.panel_body.Controls.Add(this.groupControl4);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(469, 549);
            this.panel_body.TabIndex = 10;
            // 
            // button_min_hold
            // 
            this.button_min_hold.Location = new System.Drawing.Point(7, 417);
            this.button_min_hold.Name = "button_min_hold";
            this.button_min_hold.Size = new System.Drawing.Size(63, 40);
            this.button_min_hold.TabIndex = 0;
            this.button_min_hold.TabStop = false;
            this.button_min_hold.Text = "대기";
            // 
            // button_min_90
            // 
            this.button_min_90.Location = new System.Drawing.Point(334, 503);
            this.button_min_90.Name = "button_min_90";
            this.button_min_90.Size = new System.Drawing.Size(63, 40);
            this.button_min_90.TabIndex = 19;
            this.button_min_90.Text = "90분후";
            // 
            // button_min_85
            // 
            this.button_min_85.Location = new System.Drawing.Point(269, 503);
            this.button_min_85.Name = "button_min_85";
            this.button_min_85.Size = new System.Drawing.Size(63, 40);
            this.button_min_85.TabIndex = 18;
            this.button_min_85.Text = "85분후";
            // 
            // button_min_80
            // 
            this.button_min_80.Location = new System.Drawing.Point(204, 503);
            this.button_min_80.Name = "button_min_80";
            this.button_min_80.Size = new System.Drawing.Size(63, 40);
            this.button_min_80.TabIndex = 17;
            this.button_min_80.Text = "80분후";
            // 
            // button_min_75
            // 
            this.button_min_75.Location = new System.Drawing.Point(139, 503);
            this.button_min_75.Name = "button_min_75";
            this.button_min_75.Size = new System.Drawing.Size(63, 40);
            this.button_min_75.TabIndex = 16;
            this.button_min_75.Text = "75분후";
            // 
            // button_min_70
            // 
            this.button_min_70.Location = new System.Drawing.Point(73, 503);
            this.button_min_70.Name = "button_min_70";
            this.button_min_70.Size = new System.Drawing.Size(63, 40);
            this.button_min_70.TabIndex = 15;
            this.button_min_70.Text = "70분후";
            // 
            // button_min_65
            // 
            this.button_min_65.Location = new System.Drawing.Point(7, 503);
            this.button_min_65.Name = "button_min_65";
            this.button_min_65.Size = new System.Drawing.Size(63, 40);
            this.button_min_65.TabIndex = 14;
            this.button_min_65.Text = "65분후";
            // 
            // button_min_self
            // 
            this.button_min_self.Location = new System.Drawing.Point(399, 503);
            this.button_min_self.Name = "button_min_self";
            this.button_min_self.Size = new System.Drawing.Size(63, 40);
            this.button_min_self.TabIndex = 20;
            this.button_min_self.Text = "자체\r\n배달";
            // 
            // button_min_60
            // 
            this.button_min_60.Location = new System.Drawing.Point(399, 460);
            this.button_min_60.Name = "button_min_60";
            this.button_min_60.Size = new System.Drawing.Size(63, 40);
            this.button_min_60.TabIndex = 13;
            this.button_min_60.Text = "60분후";
            // 
            // button_min_55
            // 
            this.button_min_55.Location = new System.Drawing.Point(334, 460);
            this.button_min_55.Name = "button_min_55";
            this.button_min_55.Size = new System.Drawing.Size(63, 40);
            this.button_min_55.TabIndex = 12;
            this.button_min_55.Text = "55분후";
            // 
            // button_min_50
            // 
            this.button_min_50.Location = new System.Drawing.Point(269, 460);
            this.button_min_50.Name = "button_min_50";
            this.button_min_50.Size = new System.Drawing.Size(63, 40);
            this.button_min_50.TabIndex = 11;
            this.button_min_50.Text = "50분후";
            // 
            // button_min_45
            // 
            this.button_min_45.Location = new System.Drawing.Point(204, 460);
            this.button_min_45.Name = "button_min_45";
            this.button_min_45.Size = new System.Drawing.Size(63, 40);
            this.button_min_45.TabIndex = 10;
            this.button_min_45.Text = "45분후";
            // 
            // button_min_40
            // 
            this.button_min_40.Location = new System.Drawing.Point(139, 460);
            this.button_min_40.Name = "button_min_40";
            this.button_min_40.Size = new System.Drawing.Size(63, 40);
            this.button_min_40.TabIndex = 9;
            this.button_min_40.Text = "40분후";
            // 
            // button_min_35
            // 
            this.button_min_35.Location = new System.Drawing.Point(73, 460);
            this.button_min_35.Name = "button_min_35";
            this.button_min_35.Size = new System.Drawing.Size(63, 40);
            this.button_min_35.TabIndex = 8;
            this.button_min_35.Text = "35분후";
            // 
            // button_min_30
            // 
            this.button_min_30.Location = new System.Drawing.Point(7, 460);
            this.button_min_30.Name = "button_min_30";
            this.button_min_30.Size = new System.Drawing.Size(63, 40);
            this.button_min_30.TabIndex = 7;
            this.button_min_30.Text = "30분후";
            // 
            // button_min_25
            // 
            this.button_min_25.Location = new System.Drawing.Point(399, 417);
            this.button_min_25.Name = "button_min_25";
            this.button_min_25.Size = new System.Drawing.Size(63, 40);
            this.button_min_25.TabIndex = 6;
            this.button_min_25.Text = "25분후";
            // 
            // button_min_20
            // 
            this.button_min_20.Location = new System.Drawing.Point(334, 417);
            this.button_min_20.Name = "button_min_20";
            this.button_min_20.Size = new System.Drawing.Size(63, 40);
            this.button_min_20.TabIndex = 5;
            this.button_min_20.Text = "20분후";
            // 
            // button_min_15
            // 
            this.button_min_15.Location = new System.Drawing.Point(269, 417);
            this.button_min_15.Name = "button_min_15";
            this.button_min_15.Size = new System.Drawing.Size(63, 40);
            this.button_min_15.TabIndex = 4;
            this.button_min_15.Text = "15분후";
            // 
            // button_min_10
            // 
            this.button_min_10.Location = new System.Drawing.Point(204, 417);
            this.button_min_10.Name = "button_min_10";
            this.button_min_10.Size = new System.Drawing.Size(63, 40);
            this.button_min_10.TabIndex = 3;
            this.button_min_10.Text = "10분후";
            // 
            // button_min_5
            // 
            this.button_min_5.Location = new System.Drawing.Point(139, 417);
            this.button_min_5.Name = "button_min_5";
            this.button_min_5.Size = new System.Drawing.Size(63, 40);
            this.button_min_5.TabIndex = 2;
            this.button_min_5.Text = "5분후";
            // 
            // button_min_0
            // 
            this.button_min_0.Location = new System.Drawing.Point(73, 417);
            this.button_min_0.Name = "button_min_0";
            this.button_min_0.Size = new System.Drawing.Size(63, 40);
            this.button_min_0.TabIndex = 1;
            this.button_min_0.Text = "즉시";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.ctr_lbl_shop_cost_tax_amount);
            this.groupControl1.Controls.Add(this.ctr_lbl_shop_cost);
            this.groupControl1.Controls.Add(this.ctr_lbl_shop_cost_memo);
            this.groupControl1.Controls.Add(this.ctr_lbl_onclick_locate_name);
            this.groupControl1.Location = new System.Drawing.Point(7, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(455, 112);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "선택지명";
            // 
            // ctr_lbl_shop_cost_tax_amount
            // 
            this.ctr_lbl_shop_cost_tax_amount.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_shop_cost_tax_amount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctr_lbl_shop_cost_tax_amount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_shop_cost_tax_amount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ctr_lbl_shop_cost_tax_amount.Location = new System.Drawing.Point(235, 57);
            this.ctr_lbl_shop_cost_tax_amount.Name = "ctr_lbl_shop_cost_tax_amount";
            this.ctr_lbl_shop_cost_tax_amount.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctr_lbl_shop_cost_tax_amount.Size = new System.Drawing.Size(210, 24);
            this.ctr_lbl_shop_cost_tax_amount.TabIndex = 3;
            // 
            // ctr_lbl_shop_cost
            // 
            this.ctr_lbl_shop_cost.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_shop_cost.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctr_lbl_shop_cost.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_shop_cost.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ctr_lbl_shop_cost.Location = new System.Drawing.Point(12, 57);
            this.ctr_lbl_shop_cost.Name = "ctr_lbl_shop_cost";
            this.ctr_lbl_shop_cost.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctr_lbl_shop_cost.Size = new System.Drawing.Size(222, 24);
            this.ctr_lbl_shop_cost.TabIndex = 2;
            // 
            // ctr_lbl_shop_cost_memo
            // 
            this.ctr_lbl_shop_cost_memo.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.ctr_lbl_shop_cost_memo.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_shop_cost_memo.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_shop_cost_memo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctr_lbl_shop_cost_memo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_shop_cost_memo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ctr_lbl_shop_cost_memo.Location = new System.Drawing.Point(12, 84);
            this.ctr_lbl_shop_cost_memo.Name = "ctr_lbl_shop_cost_memo";
            this.ctr_lbl_shop_cost_memo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctr_lbl_shop_cost_memo.Size = new System.Drawing.Size(433, 24);
            this.ctr_lbl_shop_cost_memo.TabIndex = 1;
            // 
            // ctr_lbl_onclick_locate_name
            // 
            this.ctr_lbl_onclick_locate_name.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_onclick_locate_name.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctr_lbl_onclick_locate_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_onclick_locate_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ctr_lbl_onclick_locate_name.Location = new System.Drawing.Point(12, 30);
            this.ctr_lbl_onclick_locate_name.Name = "ctr_lbl_onclick_locate_name";
            this.ctr_lbl_onclick_locate_name.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctr_lbl_onclick_locate_name.Size = new System.Drawing.Size(433, 24);
            this.ctr_lbl_onclick_locate_name.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Controls.Add(this.checkEdit_food_after);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Controls.Add(this.textedit_arv_locate_memo_2);
            this.groupControl4.Controls.Add(this.textedit_arv_locate_memo);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.checkEdit_advance);
            this.groupControl4.Controls.Add(this.checkEdit_card);
            this.groupControl4.Controls.Add(this.checkEdit_cash);
            this.groupControl4.Controls.Add(this.textedit_delivery_memo);
            this.groupControl4.Controls.Add(this.labelControl4);
            this.groupControl4.Controls.Add(this.textedit_customer_phone);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.labelControl7);
            this.groupControl4.Controls.Add(this.textedit_customer_cost);
            this.groupControl4.Location = new System.Drawing.Point(7, 122);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(455, 292);
            this.groupControl4.TabIndex = 15;
            this.groupControl4.Text = "배달설정";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl9.Location = new System.Drawing.Point(12, 259);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(120, 27);
            this.labelControl9.TabIndex = 156;
            this.labelControl9.Text = "조리옵션";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl8.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelControl8.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseBorderColor = true;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.food_after_15;
            this.labelControl8.Location = new System.Drawing.Point(136, 262);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(21, 21);
            this.labelControl8.TabIndex = 155;
            // 
            // checkEdit_food_after
            // 
            this.checkEdit_food_after.Location = new System.Drawing.Point(159, 263);
            this.checkEdit_food_after.Name = "checkEdit_food_after";
            this.checkEdit_food_after.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkEdit_food_after.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_food_after.Properties.Caption = "운행 후 조리시작";
            this.checkEdit_food_after.Size = new System.Drawing.Size(151, 20);
            this.checkEdit_food_after.TabIndex = 154;
            this.checkEdit_food_after.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(12, 77);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(120, 27);
            this.labelControl6.TabIndex = 64;
            this.labelControl6.Text = "도착상세 추가";
            // 
            // textedit_arv_locate_memo_2
            // 
            this.textedit_arv_locate_memo_2.Location = new System.Drawing.Point(135, 77);
            this.textedit_arv_locate_memo_2.Name = "textedit_arv_locate_memo_2";
            this.textedit_arv_locate_memo_2.Properties.AutoHeight = false;
            this.textedit_arv_locate_memo_2.Size = new System.Drawing.Size(309, 27);
            this.textedit_arv_locate_memo_2.TabIndex = 0;
            // 
            // textedit_arv_locate_memo
            // 
            this.textedit_arv_locate_memo.Location = new System.Drawing.Point(140, 35);
            this.textedit_arv_locate_memo.Name = "textedit_arv_locate_memo";
            this.textedit_arv_locate_memo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textedit_arv_locate_memo.Size = new System.Drawing.Size(299, 33);
            this.textedit_arv_locate_memo.TabIndex = 7;
            this.textedit_arv_locate_memo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_arv_locate_memo_KeyDown);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(135, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(309, 44);
            this.labelControl5.TabIndex = 62;
            this.labelControl5.Text = "도착지명 상세";
            // 
            // checkEdit_advance
            // 
            this.checkEdit_advance.Location = new System.Drawing.Point(295, 173);
            this.checkEdit_advance.Name = "checkEdit_advance";
            this.checkEdit_advance.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkEdit_advance.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_advance.Properties.Caption = "선결제";
            this.checkEdit_advance.Properties.RadioGroupIndex = 0;
            this.checkEdit_advance.Size = new System.Drawing.Size(76, 20);
            this.checkEdit_advance.TabIndex = 4;
            this.checkEdit_advance.TabStop = false;
            // 
            // checkEdit_card
            // 
            this.checkEdit_card.EditValue = true;
            this.checkEdit_card.Location = new System.Drawing.Point(136, 173);
            this.checkEdit_card.Name = "checkEdit_card";
            this.checkEdit_card.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.checkEdit_card.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_card.Properties.Caption = "카드";
            this.checkEdit_card.Properties.RadioGroupIndex = 0;
            this.checkEdit_card.Size = new System.Drawing.Size(76, 20);
            this.checkEdit_card.TabIndex = 2;
            // 
            // checkEdit_cash
            // 
            this.checkEdit_cash.Location = new System.Drawing.Point(216, 173);
            this.checkEdit_cash.Name = "checkEdit_cash";
            this.checkEdit_cash.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.checkEdit_cash.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_cash.Properties.Caption = "현금";
            this.checkEdit_cash.Properties.RadioGroupIndex = 0;
            this.checkEdit_cash.Size = new System.Drawing.Size(76, 20);
            this.checkEdit_cash.TabIndex = 3;
            this.checkEdit_cash.TabStop = false;
            // 
            // textedit_delivery_memo
            // 
            this.textedit_delivery_memo.Location = new System.Drawing.Point(135, 229);
            this.textedit_delivery_memo.Name = "textedit_delivery_memo";
            this.textedit_delivery_memo.Properties.AutoHeight = false;
            this.textedit_delivery_memo.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textedit_delivery_memo.Size = new System.Drawing.Size(309, 27);
            this.textedit_delivery_memo.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(12, 229);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(120, 27);
            this.labelControl4.TabIndex = 61;
            this.labelControl4.Text = "배달메모";
            // 
            // textedit_customer_phone
            // 
            this.textedit_customer_phone.Location = new System.Drawing.Point(135, 199);
            this.textedit_customer_phone.Name = "textedit_customer_phone";
            this.textedit_customer_phone.Properties.AutoHeight = false;
            this.textedit_customer_phone.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textedit_customer_phone.Size = new System.Drawing.Size(309, 27);
            this.textedit_customer_phone.TabIndex = 5;
            this.textedit_customer_phone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_phone_KeyDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(12, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(120, 44);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "도착상세 내용";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(12, 199);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(120, 27);
            this.labelControl3.TabIndex = 58;
            this.labelControl3.Text = "고객연락처";
            // 
            // labelControl11
            // 
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl11.Location = new System.Drawing.Point(16, 137);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(425, 30);
            this.labelControl11.TabIndex = 53;
            this.labelControl11.Text = "※ [ 상품금액 ]은 배달할 음식의 가격을 입력해주세요.\r\n    카드결제인 경우, 결제방법에서 카드를 꼭 선택해주세요.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(12, 169);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 27);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "결제방법";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Location = new System.Drawing.Point(12, 107);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(120, 27);
            this.labelControl7.TabIndex = 51;
            this.labelControl7.Text = "고객 상품금액";
            // 
            // textedit_customer_cost
            // 
            this.textedit_customer_cost.Location = new System.Drawing.Point(135, 107);
            this.textedit_customer_cost.Name = "textedit_customer_cost";
            this.textedit_customer_cost.Properties.AutoHeight = false;
            this.textedit_customer_cost.Properties.Mask.EditMask = "###,###,###";
            this.textedit_customer_cost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textedit_customer_cost.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textedit_customer_cost.Size = new System.Drawing.Size(309, 27);
            this.textedit_customer_cost.TabIndex = 1;
            this.textedit_customer_cost.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textedit_customer_cost_Spin);
            this.textedit_customer_cost.Enter += new System.EventHandler(this.textedit_customer_cost_Enter);
            this.textedit_customer_cost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textedit_customer_cost_KeyDown);
            this.textedit_customer_cost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textedit_customer_cost_KeyPress);
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Appearance.Options.UseBorderColor = true;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(469, 42);
            this.panel_caption.TabIndex = 9;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(76, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "배달설정";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.DeliverySetting_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(432, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FormDlgDeliveryOneclickOrderSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(469, 591);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgDeliveryOneclickOrderSetting";
            this.Text = "배달설정";
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_food_after.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_arv_locate_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_advance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_card.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_delivery_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_customer_cost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textedit_customer_phone;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.MemoEdit textedit_arv_locate_memo;
        private DevExpress.XtraEditors.TextEdit textedit_delivery_memo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_advance;
        private DevExpress.XtraEditors.CheckEdit checkEdit_card;
        private DevExpress.XtraEditors.CheckEdit checkEdit_cash;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_shop_cost_memo;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_onclick_locate_name;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_shop_cost;
        private DevExpress.XtraEditors.SimpleButton button_min_90;
        private DevExpress.XtraEditors.SimpleButton button_min_85;
        private DevExpress.XtraEditors.SimpleButton button_min_80;
        private DevExpress.XtraEditors.SimpleButton button_min_75;
        private DevExpress.XtraEditors.SimpleButton button_min_70;
        private DevExpress.XtraEditors.SimpleButton button_min_65;
        private DevExpress.XtraEditors.SimpleButton button_min_self;
        private DevExpress.XtraEditors.SimpleButton button_min_60;
        private DevExpress.XtraEditors.SimpleButton button_min_55;
        private DevExpress.XtraEditors.SimpleButton button_min_50;
        private DevExpress.XtraEditors.SimpleButton button_min_45;
        private DevExpress.XtraEditors.SimpleButton button_min_40;
        private DevExpress.XtraEditors.SimpleButton button_min_35;
        private DevExpress.XtraEditors.SimpleButton button_min_30;
        private DevExpress.XtraEditors.SimpleButton button_min_25;
        private DevExpress.XtraEditors.SimpleButton button_min_20;
        private DevExpress.XtraEditors.SimpleButton button_min_15;
        private DevExpress.XtraEditors.SimpleButton button_min_10;
        private DevExpress.XtraEditors.SimpleButton button_min_5;
        private DevExpress.XtraEditors.SimpleButton button_min_0;
        private DevExpress.XtraEditors.TextEdit textedit_customer_cost;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton button_min_hold;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_shop_cost_tax_amount;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textedit_arv_locate_memo_2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.CheckEdit checkEdit_food_after;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.Label label_title;
    }
}
