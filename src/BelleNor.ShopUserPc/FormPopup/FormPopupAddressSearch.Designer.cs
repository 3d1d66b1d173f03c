namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormPopupAddressSearch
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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label_result = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(485, 180);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            // 
            // label_result
            // 
            this.label_result.Appearance.Font = new System.Drawing.Font("GulimChe", 9F);
            this.label_result.Appearance.Options.UseFont = true;
            this.label_result.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_result.Location = new System.Drawing.Point(0, 180);
            this.label_result.Name = "label_result";
            this.label_result.Size = new System.Drawing.Size(485, 20);
            this.label_result.TabIndex = 1;
            this.label_result.Text = "";
            // 
            // FormPopupAddressSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(485, 200);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.label_result);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupAddressSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주소 검색";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPopupAddressSearch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPopupAddressSearch_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.LabelControl label_result;
    }
}
