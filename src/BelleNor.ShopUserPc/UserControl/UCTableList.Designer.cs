namespace BelleNor.ShopUserPc.UserControl
{
    partial class UCTableList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemRichTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.display_index = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_display_index = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.order_num = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_order_num = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.caller_id = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_caller_id = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.dpt_locate_address = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_dpt_locate_address = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.arv_locate_memo = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_arv_locate_memo = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.customer_cost = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_customer_cost = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.customer_pay_type_cd = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_customer_cost_pay_type = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.driver_contact_num = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_driver_contact_num = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.shop_cost = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_shop_order_fee = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.state_cd = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_state_cd = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_display_index)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_order_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_caller_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_dpt_locate_address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_arv_locate_memo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customer_cost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customer_cost_pay_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_driver_contact_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_shop_order_fee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_state_cd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemRichTextEdit2,
            this.repositoryItemSpinEdit1});
            this.gridControl.Size = new System.Drawing.Size(150, 150);
            this.gridControl.TabIndex = 1;
            this.gridControl.TabStop = false;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.layoutView});
            // 
            // gridView
            // 
            this.gridView.DetailHeight = 379;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView_CustomDrawFooterCell);
            this.gridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView_CustomSummaryCalculate);
            this.gridView.Click += new System.EventHandler(this.gridView_Click);
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemRichTextEdit2
            // 
            this.repositoryItemRichTextEdit2.Name = "repositoryItemRichTextEdit2";
            this.repositoryItemRichTextEdit2.ShowCaretInReadOnly = false;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // layoutView
            // 
            this.layoutView.CardHorzInterval = 0;
            this.layoutView.CardMinSize = new System.Drawing.Size(315, 177);
            this.layoutView.CardVertInterval = 0;
            this.layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.display_index,
            this.order_num,
            this.caller_id,
            this.dpt_locate_address,
            this.arv_locate_memo,
            this.customer_cost,
            this.customer_pay_type_cd,
            this.driver_contact_num,
            this.shop_cost,
            this.state_cd});
            this.layoutView.GridControl = this.gridControl;
            this.layoutView.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_display_index});
            this.layoutView.Name = "layoutView";
            this.layoutView.OptionsView.AllowHotTrackFields = false;
            this.layoutView.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutView.OptionsView.ShowCardExpandButton = false;
            this.layoutView.OptionsView.ShowCardLines = false;
            this.layoutView.OptionsView.ShowFieldHints = false;
            this.layoutView.OptionsView.ShowHeaderPanel = false;
            this.layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
            this.layoutView.TemplateCard = this.layoutViewCard1;
            // 
            // display_index
            // 
            this.display_index.Caption = "순번";
            this.display_index.FieldName = "display_index";
            this.display_index.LayoutViewField = this.layoutViewField_display_index;
            this.display_index.Name = "display_index";
            // 
            // layoutViewField_display_index
            // 
            this.layoutViewField_display_index.EditorPreferredWidth = 10;
            this.layoutViewField_display_index.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_display_index.Name = "layoutViewField_display_index";
            this.layoutViewField_display_index.Size = new System.Drawing.Size(294, 159);
            this.layoutViewField_display_index.TextSize = new System.Drawing.Size(56, 13);
            // 
            // order_num
            // 
            this.order_num.AppearanceCell.Font = new System.Drawing.Font("굴림체", 11F);
            this.order_num.AppearanceCell.Options.UseFont = true;
            this.order_num.AppearanceCell.Options.UseTextOptions = true;
            this.order_num.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.order_num.Caption = "콜번호";
            this.order_num.FieldName = "order_num";
            this.order_num.LayoutViewField = this.layoutViewField_order_num;
            this.order_num.MinWidth = 23;
            this.order_num.Name = "order_num";
            this.order_num.OptionsColumn.AllowEdit = false;
            this.order_num.Width = 86;
            // 
            // layoutViewField_order_num
            // 
            this.layoutViewField_order_num.EditorPreferredWidth = 93;
            this.layoutViewField_order_num.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_order_num.Name = "layoutViewField_order_num";
            this.layoutViewField_order_num.Size = new System.Drawing.Size(158, 24);
            this.layoutViewField_order_num.TextSize = new System.Drawing.Size(56, 13);
            // 
            // caller_id
            // 
            this.caller_id.AppearanceCell.Options.UseTextOptions = true;
            this.caller_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.caller_id.Caption = "전화번호";
            this.caller_id.FieldName = "caller_id";
            this.caller_id.LayoutViewField = this.layoutViewField_caller_id;
            this.caller_id.MinWidth = 23;
            this.caller_id.Name = "caller_id";
            this.caller_id.OptionsColumn.AllowEdit = false;
            this.caller_id.Width = 86;
            // 
            // layoutViewField_caller_id
            // 
            this.layoutViewField_caller_id.EditorPreferredWidth = 93;
            this.layoutViewField_caller_id.Location = new System.Drawing.Point(0, 24);
            this.layoutViewField_caller_id.Name = "layoutViewField_caller_id";
            this.layoutViewField_caller_id.Size = new System.Drawing.Size(158, 24);
            this.layoutViewField_caller_id.TextSize = new System.Drawing.Size(56, 13);
            // 
            // dpt_locate_address
            // 
            this.dpt_locate_address.AppearanceCell.Options.UseTextOptions = true;
            this.dpt_locate_address.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dpt_locate_address.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dpt_locate_address.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.dpt_locate_address.Caption = "도착지";
            this.dpt_locate_address.ColumnEdit = this.repositoryItemMemoEdit1;
            this.dpt_locate_address.FieldName = "arv_locate_address";
            this.dpt_locate_address.LayoutViewField = this.layoutViewField_dpt_locate_address;
            this.dpt_locate_address.MinWidth = 23;
            this.dpt_locate_address.Name = "dpt_locate_address";
            this.dpt_locate_address.OptionsColumn.AllowEdit = false;
            this.dpt_locate_address.Width = 86;
            // 
            // layoutViewField_dpt_locate_address
            // 
            this.layoutViewField_dpt_locate_address.EditorPreferredWidth = 230;
            this.layoutViewField_dpt_locate_address.Location = new System.Drawing.Point(0, 48);
            this.layoutViewField_dpt_locate_address.Name = "layoutViewField_dpt_locate_address";
            this.layoutViewField_dpt_locate_address.Size = new System.Drawing.Size(295, 21);
            this.layoutViewField_dpt_locate_address.StartNewLine = true;
            this.layoutViewField_dpt_locate_address.TextSize = new System.Drawing.Size(56, 13);
            // 
            // arv_locate_memo
            // 
            this.arv_locate_memo.AppearanceCell.Options.UseTextOptions = true;
            this.arv_locate_memo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.arv_locate_memo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.arv_locate_memo.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.arv_locate_memo.Caption = "도착상세";
            this.arv_locate_memo.ColumnEdit = this.repositoryItemMemoEdit1;
            this.arv_locate_memo.FieldName = "arv_locate_memo";
            this.arv_locate_memo.LayoutViewField = this.layoutViewField_arv_locate_memo;
            this.arv_locate_memo.MinWidth = 23;
            this.arv_locate_memo.Name = "arv_locate_memo";
            this.arv_locate_memo.OptionsColumn.AllowEdit = false;
            this.arv_locate_memo.Width = 86;
            // 
            // layoutViewField_arv_locate_memo
            // 
            this.layoutViewField_arv_locate_memo.EditorPreferredWidth = 230;
            this.layoutViewField_arv_locate_memo.Location = new System.Drawing.Point(0, 69);
            this.layoutViewField_arv_locate_memo.Name = "layoutViewField_arv_locate_memo";
            this.layoutViewField_arv_locate_memo.Size = new System.Drawing.Size(295, 21);
            this.layoutViewField_arv_locate_memo.StartNewLine = true;
            this.layoutViewField_arv_locate_memo.TextSize = new System.Drawing.Size(56, 13);
            // 
            // customer_cost
            // 
            this.customer_cost.AppearanceCell.Options.UseTextOptions = true;
            this.customer_cost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.customer_cost.Caption = "결제금액";
            this.customer_cost.FieldName = "customer_cost";
            this.customer_cost.LayoutViewField = this.layoutViewField_customer_cost;
            this.customer_cost.MinWidth = 23;
            this.customer_cost.Name = "customer_cost";
            this.customer_cost.OptionsColumn.AllowEdit = false;
            this.customer_cost.Width = 86;
            // 
            // layoutViewField_customer_cost
            // 
            this.layoutViewField_customer_cost.EditorPreferredWidth = 93;
            this.layoutViewField_customer_cost.Location = new System.Drawing.Point(0, 114);
            this.layoutViewField_customer_cost.Name = "layoutViewField_customer_cost";
            this.layoutViewField_customer_cost.Size = new System.Drawing.Size(158, 24);
            this.layoutViewField_customer_cost.TextSize = new System.Drawing.Size(56, 13);
            // 
            // customer_pay_type_cd
            // 
            this.customer_pay_type_cd.AppearanceCell.Options.UseTextOptions = true;
            this.customer_pay_type_cd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.customer_pay_type_cd.Caption = "결제방법";
            this.customer_pay_type_cd.FieldName = "customer_pay_type_cd";
            this.customer_pay_type_cd.LayoutViewField = this.layoutViewField_customer_cost_pay_type;
            this.customer_pay_type_cd.MinWidth = 23;
            this.customer_pay_type_cd.Name = "customer_pay_type_cd";
            this.customer_pay_type_cd.OptionsColumn.AllowEdit = false;
            this.customer_pay_type_cd.Width = 86;
            // 
            // layoutViewField_customer_cost_pay_type
            // 
            this.layoutViewField_customer_cost_pay_type.EditorPreferredWidth = 72;
            this.layoutViewField_customer_cost_pay_type.Location = new System.Drawing.Point(158, 114);
            this.layoutViewField_customer_cost_pay_type.Name = "layoutViewField_customer_cost_pay_type";
            this.layoutViewField_customer_cost_pay_type.Size = new System.Drawing.Size(137, 24);
            this.layoutViewField_customer_cost_pay_type.TextSize = new System.Drawing.Size(56, 13);
            // 
            // driver_contact_num
            // 
            this.driver_contact_num.AppearanceCell.Options.UseTextOptions = true;
            this.driver_contact_num.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.driver_contact_num.Caption = "기사전화";
            this.driver_contact_num.FieldName = "driver_contact_num";
            this.driver_contact_num.LayoutViewField = this.layoutViewField_driver_contact_num;
            this.driver_contact_num.MinWidth = 23;
            this.driver_contact_num.Name = "driver_contact_num";
            this.driver_contact_num.OptionsColumn.AllowEdit = false;
            this.driver_contact_num.Width = 86;
            // 
            // layoutViewField_driver_contact_num
            // 
            this.layoutViewField_driver_contact_num.EditorPreferredWidth = 230;
            this.layoutViewField_driver_contact_num.Location = new System.Drawing.Point(0, 90);
            this.layoutViewField_driver_contact_num.Name = "layoutViewField_driver_contact_num";
            this.layoutViewField_driver_contact_num.Size = new System.Drawing.Size(295, 24);
            this.layoutViewField_driver_contact_num.TextSize = new System.Drawing.Size(56, 13);
            // 
            // shop_cost
            // 
            this.shop_cost.AppearanceCell.Options.UseTextOptions = true;
            this.shop_cost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.shop_cost.Caption = "배달요금";
            this.shop_cost.FieldName = "shop_cost";
            this.shop_cost.LayoutViewField = this.layoutViewField_shop_order_fee;
            this.shop_cost.MinWidth = 23;
            this.shop_cost.Name = "shop_cost";
            this.shop_cost.OptionsColumn.AllowEdit = false;
            this.shop_cost.Width = 86;
            // 
            // layoutViewField_shop_order_fee
            // 
            this.layoutViewField_shop_order_fee.EditorPreferredWidth = 72;
            this.layoutViewField_shop_order_fee.Location = new System.Drawing.Point(158, 24);
            this.layoutViewField_shop_order_fee.Name = "layoutViewField_shop_order_fee";
            this.layoutViewField_shop_order_fee.Size = new System.Drawing.Size(137, 24);
            this.layoutViewField_shop_order_fee.TextSize = new System.Drawing.Size(56, 13);
            // 
            // state_cd
            // 
            this.state_cd.AppearanceCell.Options.UseTextOptions = true;
            this.state_cd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.state_cd.Caption = "상태";
            this.state_cd.FieldName = "state_cd";
            this.state_cd.LayoutViewField = this.layoutViewField_state_cd;
            this.state_cd.MinWidth = 23;
            this.state_cd.Name = "state_cd";
            this.state_cd.OptionsColumn.AllowEdit = false;
            this.state_cd.Width = 86;
            // 
            // layoutViewField_state_cd
            // 
            this.layoutViewField_state_cd.EditorPreferredWidth = 72;
            this.layoutViewField_state_cd.Location = new System.Drawing.Point(158, 0);
            this.layoutViewField_state_cd.Name = "layoutViewField_state_cd";
            this.layoutViewField_state_cd.Size = new System.Drawing.Size(137, 24);
            this.layoutViewField_state_cd.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_order_num,
            this.layoutViewField_caller_id,
            this.layoutViewField_dpt_locate_address,
            this.layoutViewField_customer_cost,
            this.layoutViewField_state_cd,
            this.layoutViewField_shop_order_fee,
            this.layoutViewField_customer_cost_pay_type,
            this.layoutViewField_arv_locate_memo,
            this.layoutViewField_driver_contact_num});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Text = "TemplateCard";
            this.layoutViewCard1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // UCTableList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "UCTableList";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_display_index)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_order_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_caller_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_dpt_locate_address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_arv_locate_memo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customer_cost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_customer_cost_pay_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_driver_contact_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_shop_order_fee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_state_cd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn display_index;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_display_index;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn order_num;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_order_num;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn caller_id;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_caller_id;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn dpt_locate_address;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_dpt_locate_address;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn arv_locate_memo;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_arv_locate_memo;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn customer_cost;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_customer_cost;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn customer_pay_type_cd;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_customer_cost_pay_type;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn driver_contact_num;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_driver_contact_num;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn shop_cost;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_shop_order_fee;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn state_cd;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_state_cd;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    }
}
