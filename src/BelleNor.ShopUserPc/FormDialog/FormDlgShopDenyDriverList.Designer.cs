namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgShopDenyDriverList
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
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ctr_btn_remove = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(863, 42);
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
            this.label_title.Size = new System.Drawing.Size(153, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "배차거부 기사보기";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(826, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.panel_body.Controls.Add(this.gridControl);
            this.panel_body.Controls.Add(this.ctr_btn_remove);
            this.panel_body.Controls.Add(this.ctr_btn_close);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(865, 558);
            this.panel_body.TabIndex = 10;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(865, 513);
            this.gridControl.TabIndex = 62;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            // 
            // ctr_btn_remove
            // 
            this.ctr_btn_remove.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.ShopDenyDriverList_body_button_remove_click;
            this.ctr_btn_remove.AppearancePressed.Options.UseImage = true;
            this.ctr_btn_remove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.ctr_btn_remove.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.ShopDenyDriverList_body_button_remove;
            this.ctr_btn_remove.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_remove.Location = new System.Drawing.Point(679, 514);
            this.ctr_btn_remove.Name = "ctr_btn_remove";
            this.ctr_btn_remove.Size = new System.Drawing.Size(84, 42);
            this.ctr_btn_remove.TabIndex = 60;
            this.ctr_btn_remove.Click += new System.EventHandler(this.ctr_btn_remove_Click);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.ctr_btn_close.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToDriver_button_close;
            this.ctr_btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ctr_btn_close.Location = new System.Drawing.Point(769, 518);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(84, 34);
            this.ctr_btn_close.TabIndex = 61;
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // FormDlgShopDenyDriverList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 600);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgShopDenyDriverList";
            this.Text = "배차거부 기사보기";
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_remove;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    }
}
