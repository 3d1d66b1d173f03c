namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgMenuSetting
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
            this.components = new System.ComponentModel.Container();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.Button_GroupCopy = new DevExpress.XtraEditors.SimpleButton();
            this.Button_ProductGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.combo_minor_search = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Button_down = new DevExpress.XtraEditors.SimpleButton();
            this.combo_major_search = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_sidemenu = new DevExpress.XtraEditors.CheckEdit();
            this.Button_up = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_basicmanu = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_option = new DevExpress.XtraGrid.GridControl();
            this.gridView_option = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Button_option_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_option_update = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.Button_option_delete = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_memo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_option_price = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_option_name = new DevExpress.XtraEditors.TextEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.combo_minor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.combo_major = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Button_menu_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_menu_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_menu_update = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_product_memo = new DevExpress.XtraEditors.TextEdit();
            this.colorPickEdit_product_color = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Sidemanu = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_product_price = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_product_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_sidemenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_basicmanu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_option)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_option)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_option_price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_option_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_product_color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sidemanu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 50, 90);
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.Button_GroupCopy);
            this.panel_caption.Controls.Add(this.Button_ProductGroup);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(948, 42);
            this.panel_caption.TabIndex = 10;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(204, 255, 51);
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(76, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "메뉴설정";
            // 
            // Button_GroupCopy
            // 
            this.Button_GroupCopy.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_copy;
            this.Button_GroupCopy.Appearance.Options.UseImage = true;
            this.Button_GroupCopy.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_copy_over;
            this.Button_GroupCopy.AppearanceHovered.Options.UseImage = true;
            this.Button_GroupCopy.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_copy_click;
            this.Button_GroupCopy.AppearancePressed.Options.UseImage = true;
            this.Button_GroupCopy.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_GroupCopy.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.Button_GroupCopy.Location = new System.Drawing.Point(630, 7);
            this.Button_GroupCopy.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Button_GroupCopy.Name = "Button_GroupCopy";
            this.Button_GroupCopy.Size = new System.Drawing.Size(87, 29);
            this.Button_GroupCopy.TabIndex = 55;
            this.Button_GroupCopy.Visible = false;
            // 
            // Button_ProductGroup
            // 
            this.Button_ProductGroup.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_group;
            this.Button_ProductGroup.Appearance.Options.UseImage = true;
            this.Button_ProductGroup.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_group_over;
            this.Button_ProductGroup.AppearanceHovered.Options.UseImage = true;
            this.Button_ProductGroup.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.menusetting_group_click;
            this.Button_ProductGroup.AppearancePressed.Options.UseImage = true;
            this.Button_ProductGroup.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_ProductGroup.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.Button_ProductGroup.Location = new System.Drawing.Point(816, 7);
            this.Button_ProductGroup.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Button_ProductGroup.Name = "Button_ProductGroup";
            this.Button_ProductGroup.Size = new System.Drawing.Size(87, 29);
            this.Button_ProductGroup.TabIndex = 54;
            this.Button_ProductGroup.Click += new System.EventHandler(this.Button_ProductGroup_Click);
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
            this.btn_close.Location = new System.Drawing.Point(909, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 235, 228);
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.combo_minor_search);
            this.panel_body.Controls.Add(this.Button_down);
            this.panel_body.Controls.Add(this.combo_major_search);
            this.panel_body.Controls.Add(this.checkEdit_sidemenu);
            this.panel_body.Controls.Add(this.Button_up);
            this.panel_body.Controls.Add(this.checkEdit_basicmanu);
            this.panel_body.Controls.Add(this.gridControl);
            this.panel_body.Controls.Add(this.groupControl1);
            this.panel_body.Controls.Add(this.groupControl4);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(948, 406);
            this.panel_body.TabIndex = 11;
            // 
            // combo_minor_search
            // 
            this.combo_minor_search.Location = new System.Drawing.Point(154, 17);
            this.combo_minor_search.Name = "combo_minor_search";
            this.combo_minor_search.Properties.AutoHeight = false;
            this.combo_minor_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_minor_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_minor_search.Size = new System.Drawing.Size(135, 20);
            this.combo_minor_search.TabIndex = 137;
            this.combo_minor_search.EditValueChanged += new System.EventHandler(this.combo_minor_search_EditValueChanged);
            // 
            // Button_down
            // 
            this.Button_down.Location = new System.Drawing.Point(581, 15);
            this.Button_down.Name = "Button_down";
            this.Button_down.Size = new System.Drawing.Size(52, 24);
            this.Button_down.TabIndex = 55;
            this.Button_down.Text = "순번▼";
            this.Button_down.Click += new System.EventHandler(this.Button_down_Click);
            // 
            // combo_major_search
            // 
            this.combo_major_search.Location = new System.Drawing.Point(10, 17);
            this.combo_major_search.Name = "combo_major_search";
            this.combo_major_search.Properties.AutoHeight = false;
            this.combo_major_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_major_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_major_search.Size = new System.Drawing.Size(135, 20);
            this.combo_major_search.TabIndex = 136;
            this.combo_major_search.EditValueChanged += new System.EventHandler(this.combo_major_search_EditValueChanged);
            // 
            // checkEdit_sidemenu
            // 
            this.checkEdit_sidemenu.EditValue = true;
            this.checkEdit_sidemenu.Location = new System.Drawing.Point(395, 18);
            this.checkEdit_sidemenu.Name = "checkEdit_sidemenu";
            this.checkEdit_sidemenu.Properties.Caption = "사이드메뉴";
            this.checkEdit_sidemenu.Size = new System.Drawing.Size(97, 20);
            this.checkEdit_sidemenu.TabIndex = 58;
            this.checkEdit_sidemenu.CheckedChanged += new System.EventHandler(this.checkEdit_sidemenu_CheckedChanged);
            // 
            // Button_up
            // 
            this.Button_up.Location = new System.Drawing.Point(523, 15);
            this.Button_up.Name = "Button_up";
            this.Button_up.Size = new System.Drawing.Size(52, 24);
            this.Button_up.TabIndex = 54;
            this.Button_up.Text = "순번▲";
            this.Button_up.Click += new System.EventHandler(this.Button_up_Click);
            // 
            // checkEdit_basicmanu
            // 
            this.checkEdit_basicmanu.EditValue = true;
            this.checkEdit_basicmanu.Location = new System.Drawing.Point(302, 18);
            this.checkEdit_basicmanu.Name = "checkEdit_basicmanu";
            this.checkEdit_basicmanu.Properties.Caption = "기본메뉴";
            this.checkEdit_basicmanu.Size = new System.Drawing.Size(87, 20);
            this.checkEdit_basicmanu.TabIndex = 57;
            this.checkEdit_basicmanu.CheckedChanged += new System.EventHandler(this.checkEdit_basicmanu_CheckedChanged);
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(10, 42);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(623, 352);
            this.gridControl.TabIndex = 55;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControl_option);
            this.groupControl1.Controls.Add(this.Button_option_save);
            this.groupControl1.Controls.Add(this.Button_option_update);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.Button_option_delete);
            this.groupControl1.Controls.Add(this.textEdit_memo);
            this.groupControl1.Controls.Add(this.textEdit_option_price);
            this.groupControl1.Controls.Add(this.textEdit_option_name);
            this.groupControl1.Location = new System.Drawing.Point(639, 198);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(297, 205);
            this.groupControl1.TabIndex = 54;
            this.groupControl1.Text = "메뉴옵션설정";
            // 
            // gridControl_option
            // 
            this.gridControl_option.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl_option.Location = new System.Drawing.Point(2, 27);
            this.gridControl_option.MainView = this.gridView_option;
            this.gridControl_option.Name = "gridControl_option";
            this.gridControl_option.Size = new System.Drawing.Size(293, 95);
            this.gridControl_option.TabIndex = 144;
            this.gridControl_option.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_option});
            // 
            // gridView_option
            // 
            this.gridView_option.GridControl = this.gridControl_option;
            this.gridView_option.Name = "gridView_option";
            this.gridView_option.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_option_RowClick);
            this.gridView_option.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_option_CustomDrawCell);
            this.gridView_option.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_option_FocusedRowChanged);
            // 
            // Button_option_save
            // 
            this.Button_option_save.Location = new System.Drawing.Point(230, 124);
            this.Button_option_save.Name = "Button_option_save";
            this.Button_option_save.Size = new System.Drawing.Size(62, 20);
            this.Button_option_save.TabIndex = 143;
            this.Button_option_save.Text = "옵션추가";
            this.Button_option_save.Click += new System.EventHandler(this.Button_option_save_Click);
            // 
            // Button_option_update
            // 
            this.Button_option_update.Location = new System.Drawing.Point(230, 148);
            this.Button_option_update.Name = "Button_option_update";
            this.Button_option_update.Size = new System.Drawing.Size(62, 24);
            this.Button_option_update.TabIndex = 142;
            this.Button_option_update.Text = "옵션수정";
            this.Button_option_update.Click += new System.EventHandler(this.Button_option_update_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl12.Location = new System.Drawing.Point(111, 150);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(112, 20);
            this.labelControl12.TabIndex = 141;
            this.labelControl12.Text = "※0원은 기본금액";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(0, 176);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 20);
            this.labelControl5.TabIndex = 116;
            this.labelControl5.Text = "메모";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(0, 150);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 20);
            this.labelControl4.TabIndex = 115;
            this.labelControl4.Text = "추가금액";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl11.Location = new System.Drawing.Point(0, 124);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(62, 20);
            this.labelControl11.TabIndex = 114;
            this.labelControl11.Text = "옵션명";
            // 
            // Button_option_delete
            // 
            this.Button_option_delete.Location = new System.Drawing.Point(230, 175);
            this.Button_option_delete.Name = "Button_option_delete";
            this.Button_option_delete.Size = new System.Drawing.Size(62, 24);
            this.Button_option_delete.TabIndex = 46;
            this.Button_option_delete.Text = "옵션삭제";
            this.Button_option_delete.Click += new System.EventHandler(this.Button_option_delete_Click);
            // 
            // textEdit_memo
            // 
            this.textEdit_memo.Location = new System.Drawing.Point(65, 176);
            this.textEdit_memo.Name = "textEdit_memo";
            this.textEdit_memo.Properties.AutoHeight = false;
            this.textEdit_memo.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_memo.Size = new System.Drawing.Size(158, 20);
            this.textEdit_memo.TabIndex = 50;
            // 
            // textEdit_option_price
            // 
            this.textEdit_option_price.Location = new System.Drawing.Point(65, 150);
            this.textEdit_option_price.Name = "textEdit_option_price";
            this.textEdit_option_price.Properties.AutoHeight = false;
            this.textEdit_option_price.Properties.Mask.EditMask = "###,###,##0";
            this.textEdit_option_price.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_option_price.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_option_price.Properties.NullText = "0";
            this.textEdit_option_price.Size = new System.Drawing.Size(45, 20);
            this.textEdit_option_price.TabIndex = 41;
            // 
            // textEdit_option_name
            // 
            this.textEdit_option_name.Location = new System.Drawing.Point(65, 124);
            this.textEdit_option_name.Name = "textEdit_option_name";
            this.textEdit_option_name.Properties.AutoHeight = false;
            this.textEdit_option_name.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_option_name.Size = new System.Drawing.Size(158, 20);
            this.textEdit_option_name.TabIndex = 40;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.combo_minor);
            this.groupControl4.Controls.Add(this.combo_major);
            this.groupControl4.Controls.Add(this.Button_menu_save);
            this.groupControl4.Controls.Add(this.Button_menu_delete);
            this.groupControl4.Controls.Add(this.Button_menu_update);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Controls.Add(this.textEdit_product_memo);
            this.groupControl4.Controls.Add(this.colorPickEdit_product_color);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.checkEdit_Sidemanu);
            this.groupControl4.Controls.Add(this.labelControl18);
            this.groupControl4.Controls.Add(this.textEdit_product_price);
            this.groupControl4.Controls.Add(this.textEdit_product_name);
            this.groupControl4.Controls.Add(this.labelControl17);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Location = new System.Drawing.Point(639, 18);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(297, 174);
            this.groupControl4.TabIndex = 14;
            this.groupControl4.Text = "메뉴설정";
            // 
            // combo_minor
            // 
            this.combo_minor.Location = new System.Drawing.Point(149, 116);
            this.combo_minor.Name = "combo_minor";
            this.combo_minor.Properties.AutoHeight = false;
            this.combo_minor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_minor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_minor.Size = new System.Drawing.Size(135, 20);
            this.combo_minor.TabIndex = 135;
            // 
            // combo_major
            // 
            this.combo_major.Location = new System.Drawing.Point(5, 116);
            this.combo_major.Name = "combo_major";
            this.combo_major.Properties.AutoHeight = false;
            this.combo_major.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_major.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_major.Size = new System.Drawing.Size(135, 20);
            this.combo_major.TabIndex = 134;
            this.combo_major.EditValueChanged += new System.EventHandler(this.combo_major_EditValueChanged);
            // 
            // Button_menu_save
            // 
            this.Button_menu_save.Location = new System.Drawing.Point(6, 141);
            this.Button_menu_save.Name = "Button_menu_save";
            this.Button_menu_save.Size = new System.Drawing.Size(87, 24);
            this.Button_menu_save.TabIndex = 52;
            this.Button_menu_save.Text = "메뉴추가";
            this.Button_menu_save.Click += new System.EventHandler(this.Button_menu_save_Click);
            // 
            // Button_menu_delete
            // 
            this.Button_menu_delete.Location = new System.Drawing.Point(192, 141);
            this.Button_menu_delete.Name = "Button_menu_delete";
            this.Button_menu_delete.Size = new System.Drawing.Size(87, 24);
            this.Button_menu_delete.TabIndex = 53;
            this.Button_menu_delete.Text = "메뉴삭제";
            this.Button_menu_delete.Click += new System.EventHandler(this.Button_menu_delete_Click);
            // 
            // Button_menu_update
            // 
            this.Button_menu_update.Location = new System.Drawing.Point(99, 141);
            this.Button_menu_update.Name = "Button_menu_update";
            this.Button_menu_update.Size = new System.Drawing.Size(87, 24);
            this.Button_menu_update.TabIndex = 46;
            this.Button_menu_update.Text = "메뉴수정";
            this.Button_menu_update.Click += new System.EventHandler(this.Button_menu_update_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Location = new System.Drawing.Point(149, 96);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(78, 19);
            this.labelControl3.TabIndex = 51;
            this.labelControl3.Text = "상품 소분류:";
            // 
            // textEdit_product_memo
            // 
            this.textEdit_product_memo.Location = new System.Drawing.Point(44, 71);
            this.textEdit_product_memo.Name = "textEdit_product_memo";
            this.textEdit_product_memo.Properties.AutoHeight = false;
            this.textEdit_product_memo.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_product_memo.Size = new System.Drawing.Size(245, 20);
            this.textEdit_product_memo.TabIndex = 50;
            // 
            // colorPickEdit_product_color
            // 
            this.colorPickEdit_product_color.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_product_color.Location = new System.Drawing.Point(201, 45);
            this.colorPickEdit_product_color.Name = "colorPickEdit_product_color";
            this.colorPickEdit_product_color.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_product_color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_product_color.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colorPickEdit_product_color.Size = new System.Drawing.Size(88, 20);
            this.colorPickEdit_product_color.TabIndex = 49;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(160, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 43;
            this.labelControl2.Text = "색상:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 75);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "메모:";
            // 
            // checkEdit_Sidemanu
            // 
            this.checkEdit_Sidemanu.Location = new System.Drawing.Point(203, 21);
            this.checkEdit_Sidemanu.Name = "checkEdit_Sidemanu";
            this.checkEdit_Sidemanu.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 9F);
            this.checkEdit_Sidemanu.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Sidemanu.Properties.Caption = "사이드메뉴";
            this.checkEdit_Sidemanu.Size = new System.Drawing.Size(80, 20);
            this.checkEdit_Sidemanu.TabIndex = 11;
            // 
            // labelControl18
            // 
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl18.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl18.Location = new System.Drawing.Point(7, 96);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(78, 19);
            this.labelControl18.TabIndex = 18;
            this.labelControl18.Text = "상품 대분류:";
            // 
            // textEdit_product_price
            // 
            this.textEdit_product_price.Location = new System.Drawing.Point(44, 45);
            this.textEdit_product_price.Name = "textEdit_product_price";
            this.textEdit_product_price.Properties.AutoHeight = false;
            this.textEdit_product_price.Properties.Mask.EditMask = "###,###,###";
            this.textEdit_product_price.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_product_price.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_product_price.Size = new System.Drawing.Size(99, 20);
            this.textEdit_product_price.TabIndex = 41;
            // 
            // textEdit_product_name
            // 
            this.textEdit_product_name.Location = new System.Drawing.Point(44, 21);
            this.textEdit_product_name.Name = "textEdit_product_name";
            this.textEdit_product_name.Properties.AutoHeight = false;
            this.textEdit_product_name.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_product_name.Size = new System.Drawing.Size(156, 20);
            this.textEdit_product_name.TabIndex = 40;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(7, 48);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(30, 13);
            this.labelControl17.TabIndex = 19;
            this.labelControl17.Text = "단가:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(7, 24);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(30, 13);
            this.labelControl16.TabIndex = 18;
            this.labelControl16.Text = "품명:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // FormDlgMenuSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(948, 448);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgMenuSetting";
            this.Text = "메뉴설정";
            this.Load += new System.EventHandler(this.FormDlgMenuSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_sidemenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_basicmanu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_option)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_option)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_option_price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_option_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_product_color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sidemanu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_product_name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.SimpleButton Button_menu_update;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit_product_price;
        private DevExpress.XtraEditors.TextEdit textEdit_product_name;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sidemanu;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_product_color;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_option_delete;
        private DevExpress.XtraEditors.TextEdit textEdit_memo;
        private DevExpress.XtraEditors.TextEdit textEdit_option_price;
        private DevExpress.XtraEditors.TextEdit textEdit_option_name;
        private DevExpress.XtraEditors.SimpleButton Button_menu_delete;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_product_memo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.CheckEdit checkEdit_sidemenu;
        private DevExpress.XtraEditors.CheckEdit checkEdit_basicmanu;
        private DevExpress.XtraEditors.SimpleButton Button_GroupCopy;
        private DevExpress.XtraEditors.SimpleButton Button_ProductGroup;
        private DevExpress.XtraEditors.SimpleButton Button_down;
        private DevExpress.XtraEditors.SimpleButton Button_up;
        private DevExpress.XtraEditors.SimpleButton Button_menu_save;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGrid.GridControl gridControl_option;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_option;
        private DevExpress.XtraEditors.SimpleButton Button_option_save;
        private DevExpress.XtraEditors.SimpleButton Button_option_update;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.ComboBoxEdit combo_major;
        private DevExpress.XtraEditors.ComboBoxEdit combo_minor;
        private DevExpress.XtraEditors.ComboBoxEdit combo_minor_search;
        private DevExpress.XtraEditors.ComboBoxEdit combo_major_search;
        private System.Windows.Forms.Label label_title;
    }
}
