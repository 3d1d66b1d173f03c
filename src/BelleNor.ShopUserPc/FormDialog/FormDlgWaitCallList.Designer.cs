namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgWaitCallList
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
            this.components = new System.ComponentModel.Container();
            this.panel_bottom = new DevExpress.XtraEditors.PanelControl();
            this.ctr_lbl_count = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.timer_refresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.ctr_lbl_count);
            this.panel_bottom.Controls.Add(this.ctr_btn_refresh);
            this.panel_bottom.Controls.Add(this.ctr_btn_close);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 356);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(660, 44);
            this.panel_bottom.TabIndex = 1;
            // 
            // ctr_lbl_count
            // 
            this.ctr_lbl_count.Location = new System.Drawing.Point(12, 15);
            this.ctr_lbl_count.Name = "ctr_lbl_count";
            this.ctr_lbl_count.Size = new System.Drawing.Size(0, 14);
            this.ctr_lbl_count.TabIndex = 0;
            // 
            // ctr_btn_refresh
            // 
            this.ctr_btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_refresh.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.refresh_16x16;
            this.ctr_btn_refresh.Location = new System.Drawing.Point(454, 9);
            this.ctr_btn_refresh.Name = "ctr_btn_refresh";
            this.ctr_btn_refresh.Size = new System.Drawing.Size(95, 26);
            this.ctr_btn_refresh.TabIndex = 1;
            this.ctr_btn_refresh.Text = "새로고침";
            this.ctr_btn_refresh.Click += new System.EventHandler(this.ctr_btn_refresh_Click);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctr_btn_close.Location = new System.Drawing.Point(555, 9);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(95, 26);
            this.ctr_btn_close.TabIndex = 2;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(660, 356);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // timer_refresh
            // 
            this.timer_refresh.Tick += new System.EventHandler(this.timer_refresh_Tick);
            // 
            // FormDlgWaitCallList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panel_bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormDlgWaitCallList";
            this.ShowInTaskbar = false;
            this.Text = "실시간 배차 현황";
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_bottom;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_count;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_refresh;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.Timer timer_refresh;
    }
}
