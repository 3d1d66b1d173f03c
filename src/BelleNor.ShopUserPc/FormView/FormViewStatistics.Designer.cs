namespace BelleNor.ShopUserPc.FormView
{
    partial class FormViewStatistics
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
            this.ctr_lbl_summary = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_month = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_week = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_today = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_date_to = new System.Windows.Forms.DateTimePicker();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_date_from = new System.Windows.Forms.DateTimePicker();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tab_statistics = new DevExpress.XtraTab.XtraTabControl();
            this.ctr_tab_page_daily = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_daily = new DevExpress.XtraGrid.GridControl();
            this.gridView_daily = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ctr_tab_page_crm = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_crm = new DevExpress.XtraGrid.GridControl();
            this.gridView_crm = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel_top)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tab_statistics)).BeginInit();
            this.ctr_tab_statistics.SuspendLayout();
            this.ctr_tab_page_daily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_daily)).BeginInit();
            this.ctr_tab_page_crm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_crm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_crm)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.ctr_lbl_summary);
            this.panel_top.Controls.Add(this.ctr_btn_search);
            this.panel_top.Controls.Add(this.ctr_btn_month);
            this.panel_top.Controls.Add(this.ctr_btn_week);
            this.panel_top.Controls.Add(this.ctr_btn_today);
            this.panel_top.Controls.Add(this.ctr_date_to);
            this.panel_top.Controls.Add(this.labelControl2);
            this.panel_top.Controls.Add(this.ctr_date_from);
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
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "조회기간";
            // 
            // ctr_date_from
            // 
            this.ctr_date_from.CustomFormat = "yyyy-MM-dd";
            this.ctr_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ctr_date_from.Location = new System.Drawing.Point(70, 11);
            this.ctr_date_from.Name = "ctr_date_from";
            this.ctr_date_from.Size = new System.Drawing.Size(110, 22);
            this.ctr_date_from.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(187, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(10, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "~";
            // 
            // ctr_date_to
            // 
            this.ctr_date_to.CustomFormat = "yyyy-MM-dd";
            this.ctr_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ctr_date_to.Location = new System.Drawing.Point(203, 11);
            this.ctr_date_to.Name = "ctr_date_to";
            this.ctr_date_to.Size = new System.Drawing.Size(110, 22);
            this.ctr_date_to.TabIndex = 3;
            // 
            // ctr_btn_today
            // 
            this.ctr_btn_today.Location = new System.Drawing.Point(325, 9);
            this.ctr_btn_today.Name = "ctr_btn_today";
            this.ctr_btn_today.Size = new System.Drawing.Size(60, 26);
            this.ctr_btn_today.TabIndex = 4;
            this.ctr_btn_today.Text = "오늘";
            this.ctr_btn_today.Click += new System.EventHandler(this.ctr_btn_today_Click);
            // 
            // ctr_btn_week
            // 
            this.ctr_btn_week.Location = new System.Drawing.Point(389, 9);
            this.ctr_btn_week.Name = "ctr_btn_week";
            this.ctr_btn_week.Size = new System.Drawing.Size(60, 26);
            this.ctr_btn_week.TabIndex = 5;
            this.ctr_btn_week.Text = "7일";
            this.ctr_btn_week.Click += new System.EventHandler(this.ctr_btn_week_Click);
            // 
            // ctr_btn_month
            // 
            this.ctr_btn_month.Location = new System.Drawing.Point(453, 9);
            this.ctr_btn_month.Name = "ctr_btn_month";
            this.ctr_btn_month.Size = new System.Drawing.Size(60, 26);
            this.ctr_btn_month.TabIndex = 6;
            this.ctr_btn_month.Text = "이번달";
            this.ctr_btn_month.Click += new System.EventHandler(this.ctr_btn_month_Click);
            // 
            // ctr_btn_search
            // 
            this.ctr_btn_search.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.refresh_16x16;
            this.ctr_btn_search.Location = new System.Drawing.Point(525, 9);
            this.ctr_btn_search.Name = "ctr_btn_search";
            this.ctr_btn_search.Size = new System.Drawing.Size(90, 26);
            this.ctr_btn_search.TabIndex = 7;
            this.ctr_btn_search.Text = "조회";
            this.ctr_btn_search.Click += new System.EventHandler(this.ctr_btn_search_Click);
            // 
            // ctr_lbl_summary
            // 
            this.ctr_lbl_summary.Location = new System.Drawing.Point(630, 15);
            this.ctr_lbl_summary.Name = "ctr_lbl_summary";
            this.ctr_lbl_summary.Size = new System.Drawing.Size(0, 14);
            this.ctr_lbl_summary.TabIndex = 8;
            // 
            // ctr_tab_statistics
            // 
            this.ctr_tab_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_tab_statistics.Location = new System.Drawing.Point(0, 44);
            this.ctr_tab_statistics.Name = "ctr_tab_statistics";
            this.ctr_tab_statistics.SelectedTabPage = this.ctr_tab_page_daily;
            this.ctr_tab_statistics.Size = new System.Drawing.Size(1035, 451);
            this.ctr_tab_statistics.TabIndex = 1;
            this.ctr_tab_statistics.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ctr_tab_page_daily,
            this.ctr_tab_page_crm});
            this.ctr_tab_statistics.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.ctr_tab_statistics_SelectedPageChanged);
            // 
            // ctr_tab_page_daily
            // 
            this.ctr_tab_page_daily.Controls.Add(this.gridControl_daily);
            this.ctr_tab_page_daily.Name = "ctr_tab_page_daily";
            this.ctr_tab_page_daily.Size = new System.Drawing.Size(1033, 422);
            this.ctr_tab_page_daily.Text = "일자별 매출";
            // 
            // gridControl_daily
            // 
            this.gridControl_daily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_daily.Location = new System.Drawing.Point(0, 0);
            this.gridControl_daily.MainView = this.gridView_daily;
            this.gridControl_daily.Name = "gridControl_daily";
            this.gridControl_daily.Size = new System.Drawing.Size(1033, 422);
            this.gridControl_daily.TabIndex = 0;
            this.gridControl_daily.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_daily});
            // 
            // gridView_daily
            // 
            this.gridView_daily.GridControl = this.gridControl_daily;
            this.gridView_daily.Name = "gridView_daily";
            this.gridView_daily.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // ctr_tab_page_crm
            // 
            this.ctr_tab_page_crm.Controls.Add(this.gridControl_crm);
            this.ctr_tab_page_crm.Name = "ctr_tab_page_crm";
            this.ctr_tab_page_crm.Size = new System.Drawing.Size(1033, 422);
            this.ctr_tab_page_crm.Text = "고객별 주문 (CRM)";
            // 
            // gridControl_crm
            // 
            this.gridControl_crm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_crm.Location = new System.Drawing.Point(0, 0);
            this.gridControl_crm.MainView = this.gridView_crm;
            this.gridControl_crm.Name = "gridControl_crm";
            this.gridControl_crm.Size = new System.Drawing.Size(1033, 422);
            this.gridControl_crm.TabIndex = 0;
            this.gridControl_crm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_crm});
            // 
            // gridView_crm
            // 
            this.gridView_crm.GridControl = this.gridControl_crm;
            this.gridView_crm.Name = "gridView_crm";
            this.gridView_crm.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // FormViewStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1035, 495);
            this.Controls.Add(this.ctr_tab_statistics);
            this.Controls.Add(this.panel_top);
            this.Name = "FormViewStatistics";
            this.Text = "매출통계";
            this.VisibleChanged += new System.EventHandler(this.FormViewStatistics_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panel_top)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tab_statistics)).EndInit();
            this.ctr_tab_statistics.ResumeLayout(false);
            this.ctr_tab_page_daily.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_daily)).EndInit();
            this.ctr_tab_page_crm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_crm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_crm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_top;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_summary;
        private System.Windows.Forms.DateTimePicker ctr_date_from;
        private System.Windows.Forms.DateTimePicker ctr_date_to;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_today;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_week;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_month;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_search;
        private DevExpress.XtraTab.XtraTabControl ctr_tab_statistics;
        private DevExpress.XtraTab.XtraTabPage ctr_tab_page_daily;
        private DevExpress.XtraTab.XtraTabPage ctr_tab_page_crm;
        private DevExpress.XtraGrid.GridControl gridControl_daily;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_daily;
        private DevExpress.XtraGrid.GridControl gridControl_crm;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_crm;
    }
}
