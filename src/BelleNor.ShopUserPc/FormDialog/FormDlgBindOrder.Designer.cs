namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgBindOrder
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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.CtrlBtn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.CtrlBtn_SaveAsState0 = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_SaveAsState2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(0, 48);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(865, 346);
            this.gridControl.TabIndex = 7;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.CtrlBtn_Close);
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(863, 42);
            this.panel_caption.TabIndex = 8;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("GulimChe", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(11, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(393, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "묶음배송 등록 (대기 상태의 주문만 가능합니다)";
            // 
            // CtrlBtn_Close
            // 
            this.CtrlBtn_Close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.notice_close;
            this.CtrlBtn_Close.Appearance.Options.UseImage = true;
            this.CtrlBtn_Close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.CtrlBtn_Close.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.CtrlBtn_Close.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.CtrlBtn_Close.Location = new System.Drawing.Point(825, 7);
            this.CtrlBtn_Close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new System.Drawing.Size(33, 29);
            this.CtrlBtn_Close.TabIndex = 0;
            this.CtrlBtn_Close.TabStop = false;
            this.CtrlBtn_Close.Click += new System.EventHandler(this.CtrlBtn_Close_Click);
            // 
            // panel_body
            // 
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.CtrlBtn_SaveAsState0);
            this.panel_body.Controls.Add(this.gridControl);
            this.panel_body.Controls.Add(this.CtrlBtn_Cancel);
            this.panel_body.Controls.Add(this.CtrlBtn_SaveAsState2);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(865, 455);
            this.panel_body.TabIndex = 9;
            // 
            // CtrlBtn_SaveAsState0
            // 
            this.CtrlBtn_SaveAsState0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_SaveAsState0.Enabled = false;
            this.CtrlBtn_SaveAsState0.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.order_state_0;
            this.CtrlBtn_SaveAsState0.Location = new System.Drawing.Point(447, 403);
            this.CtrlBtn_SaveAsState0.Name = "CtrlBtn_SaveAsState0";
            this.CtrlBtn_SaveAsState0.Size = new System.Drawing.Size(133, 41);
            this.CtrlBtn_SaveAsState0.TabIndex = 10;
            this.CtrlBtn_SaveAsState0.Text = "대기로 등록";
            this.CtrlBtn_SaveAsState0.Visible = false;
            this.CtrlBtn_SaveAsState0.Click += new System.EventHandler(this.CtrlBtn_SaveAsState0_Click);
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Cancel.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.cancel_32x32;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(725, 402);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(133, 41);
            this.CtrlBtn_Cancel.TabIndex = 9;
            this.CtrlBtn_Cancel.Text = "닫기";
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlBtn_SaveAsState2
            // 
            this.CtrlBtn_SaveAsState2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_SaveAsState2.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.bind_order_32x32;
            this.CtrlBtn_SaveAsState2.Location = new System.Drawing.Point(586, 403);
            this.CtrlBtn_SaveAsState2.Name = "CtrlBtn_SaveAsState2";
            this.CtrlBtn_SaveAsState2.Size = new System.Drawing.Size(133, 41);
            this.CtrlBtn_SaveAsState2.TabIndex = 8;
            this.CtrlBtn_SaveAsState2.Text = "접수로 등록";
            this.CtrlBtn_SaveAsState2.Click += new System.EventHandler(this.CtrlBtn_SaveAsState2_Click);
            // 
            // FormDlgBindOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(865, 455);
            this.Controls.Add(this.panel_caption);
            this.Controls.Add(this.panel_body);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgBindOrder";
            this.Text = "묶음배송 등록";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Cancel;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_SaveAsState2;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_SaveAsState0;
    }
}
