namespace BelleNor.ShopUserPc.FormView
{
    partial class FormViewNotice
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_font_unread != null))
            {
                m_font_unread.Dispose();
                m_font_unread = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.ctr_btn_detail = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_refresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel_top)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.ctr_btn_detail);
            this.panel_top.Controls.Add(this.ctr_btn_refresh);
            this.panel_top.Controls.Add(this.labelControl1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1035, 44);
            this.panel_top.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "공지사항 (더블클릭하면 상세내용을 볼 수 있습니다)";
            // 
            // ctr_btn_refresh
            // 
            this.ctr_btn_refresh.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.refresh_16x16;
            this.ctr_btn_refresh.Location = new System.Drawing.Point(330, 9);
            this.ctr_btn_refresh.Name = "ctr_btn_refresh";
            this.ctr_btn_refresh.Size = new System.Drawing.Size(90, 26);
            this.ctr_btn_refresh.TabIndex = 1;
            this.ctr_btn_refresh.Text = "새로고침";
            this.ctr_btn_refresh.Click += new System.EventHandler(this.ctr_btn_refresh_Click);
            // 
            // ctr_btn_detail
            // 
            this.ctr_btn_detail.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.shop_notice_board_16x16;
            this.ctr_btn_detail.Location = new System.Drawing.Point(426, 9);
            this.ctr_btn_detail.Name = "ctr_btn_detail";
            this.ctr_btn_detail.Size = new System.Drawing.Size(110, 26);
            this.ctr_btn_detail.TabIndex = 2;
            this.ctr_btn_detail.Text = "상세보기";
            this.ctr_btn_detail.Click += new System.EventHandler(this.ctr_btn_detail_Click);
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 44);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1035, 451);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // FormViewNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1035, 495);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panel_top);
            this.Name = "FormViewNotice";
            this.Text = "공지사항";
            ((System.ComponentModel.ISupportInitialize)(this.panel_top)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_top;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_refresh;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_detail;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    }
}
