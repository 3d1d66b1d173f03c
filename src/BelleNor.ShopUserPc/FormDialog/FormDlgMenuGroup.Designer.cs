namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgMenuGroup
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
            this.groupControl_major = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_major = new DevExpress.XtraGrid.GridControl();
            this.gridView_major = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ctr_lbl_major_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_major_name = new DevExpress.XtraEditors.TextEdit();
            this.ctr_btn_major_add = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_major_rename = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_major_delete = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_minor = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_minor = new DevExpress.XtraGrid.GridControl();
            this.gridView_minor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ctr_lbl_minor_name = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_minor_name = new DevExpress.XtraEditors.TextEdit();
            this.ctr_btn_minor_add = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_minor_rename = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_minor_delete = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_lbl_notice = new DevExpress.XtraEditors.LabelControl();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_major)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_major)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_major)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_major_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_minor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_minor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_minor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_minor_name.Properties)).BeginInit();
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
            this.panel_caption.Size = new System.Drawing.Size(638, 42);
            this.panel_caption.TabIndex = 0;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            this.panel_caption.Name = "panel_caption";
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "상품 그룹 설정";
            this.label_title.Name = "label_title";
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
            this.btn_close.Location = new System.Drawing.Point(602, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            this.btn_close.Name = "btn_close";
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.groupControl_major);
            this.panel_body.Controls.Add(this.groupControl_minor);
            this.panel_body.Controls.Add(this.ctr_lbl_notice);
            this.panel_body.Controls.Add(this.ctr_btn_close);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Size = new System.Drawing.Size(640, 428);
            this.panel_body.TabIndex = 1;
            this.panel_body.Name = "panel_body";
            // 
            // groupControl_major
            // 
            this.groupControl_major.Controls.Add(this.gridControl_major);
            this.groupControl_major.Controls.Add(this.ctr_lbl_major_name);
            this.groupControl_major.Controls.Add(this.ctr_tbx_major_name);
            this.groupControl_major.Controls.Add(this.ctr_btn_major_add);
            this.groupControl_major.Controls.Add(this.ctr_btn_major_rename);
            this.groupControl_major.Controls.Add(this.ctr_btn_major_delete);
            this.groupControl_major.Location = new System.Drawing.Point(6, 6);
            this.groupControl_major.Size = new System.Drawing.Size(312, 370);
            this.groupControl_major.TabIndex = 0;
            this.groupControl_major.Text = "대분류";
            this.groupControl_major.Name = "groupControl_major";
            // 
            // gridControl_major
            // 
            this.gridControl_major.Location = new System.Drawing.Point(5, 26);
            this.gridControl_major.MainView = this.gridView_major;
            this.gridControl_major.Size = new System.Drawing.Size(302, 250);
            this.gridControl_major.TabIndex = 0;
            this.gridControl_major.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_major });
            this.gridControl_major.Name = "gridControl_major";
            // 
            // gridView_major
            // 
            this.gridView_major.GridControl = this.gridControl_major;
            this.gridView_major.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_major_FocusedRowChanged);
            this.gridView_major.Name = "gridView_major";
            // 
            // ctr_lbl_major_name
            // 
            this.ctr_lbl_major_name.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_major_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_major_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_major_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_major_name.Location = new System.Drawing.Point(5, 284);
            this.ctr_lbl_major_name.Size = new System.Drawing.Size(70, 22);
            this.ctr_lbl_major_name.Text = "그룹명";
            this.ctr_lbl_major_name.Name = "ctr_lbl_major_name";
            // 
            // ctr_tbx_major_name
            // 
            this.ctr_tbx_major_name.Location = new System.Drawing.Point(77, 284);
            this.ctr_tbx_major_name.Properties.AutoHeight = false;
            this.ctr_tbx_major_name.Size = new System.Drawing.Size(230, 22);
            this.ctr_tbx_major_name.TabIndex = 1;
            this.ctr_tbx_major_name.Name = "ctr_tbx_major_name";
            // 
            // ctr_btn_major_add
            // 
            this.ctr_btn_major_add.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_major_add.Appearance.Options.UseFont = true;
            this.ctr_btn_major_add.Location = new System.Drawing.Point(5, 316);
            this.ctr_btn_major_add.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_major_add.TabIndex = 2;
            this.ctr_btn_major_add.Text = "추가";
            this.ctr_btn_major_add.Click += new System.EventHandler(this.ctr_btn_major_add_Click);
            this.ctr_btn_major_add.Name = "ctr_btn_major_add";
            // 
            // ctr_btn_major_rename
            // 
            this.ctr_btn_major_rename.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_major_rename.Appearance.Options.UseFont = true;
            this.ctr_btn_major_rename.Location = new System.Drawing.Point(107, 316);
            this.ctr_btn_major_rename.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_major_rename.TabIndex = 3;
            this.ctr_btn_major_rename.Text = "이름변경";
            this.ctr_btn_major_rename.Click += new System.EventHandler(this.ctr_btn_major_rename_Click);
            this.ctr_btn_major_rename.Name = "ctr_btn_major_rename";
            // 
            // ctr_btn_major_delete
            // 
            this.ctr_btn_major_delete.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_major_delete.Appearance.Options.UseFont = true;
            this.ctr_btn_major_delete.Location = new System.Drawing.Point(209, 316);
            this.ctr_btn_major_delete.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_major_delete.TabIndex = 4;
            this.ctr_btn_major_delete.Text = "삭제";
            this.ctr_btn_major_delete.Click += new System.EventHandler(this.ctr_btn_major_delete_Click);
            this.ctr_btn_major_delete.Name = "ctr_btn_major_delete";
            // 
            // groupControl_minor
            // 
            this.groupControl_minor.Controls.Add(this.gridControl_minor);
            this.groupControl_minor.Controls.Add(this.ctr_lbl_minor_name);
            this.groupControl_minor.Controls.Add(this.ctr_tbx_minor_name);
            this.groupControl_minor.Controls.Add(this.ctr_btn_minor_add);
            this.groupControl_minor.Controls.Add(this.ctr_btn_minor_rename);
            this.groupControl_minor.Controls.Add(this.ctr_btn_minor_delete);
            this.groupControl_minor.Location = new System.Drawing.Point(322, 6);
            this.groupControl_minor.Size = new System.Drawing.Size(312, 370);
            this.groupControl_minor.TabIndex = 0;
            this.groupControl_minor.Text = "소분류";
            this.groupControl_minor.Name = "groupControl_minor";
            // 
            // gridControl_minor
            // 
            this.gridControl_minor.Location = new System.Drawing.Point(5, 26);
            this.gridControl_minor.MainView = this.gridView_minor;
            this.gridControl_minor.Size = new System.Drawing.Size(302, 250);
            this.gridControl_minor.TabIndex = 0;
            this.gridControl_minor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_minor });
            this.gridControl_minor.Name = "gridControl_minor";
            // 
            // gridView_minor
            // 
            this.gridView_minor.GridControl = this.gridControl_minor;
            this.gridView_minor.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_minor_FocusedRowChanged);
            this.gridView_minor.Name = "gridView_minor";
            // 
            // ctr_lbl_minor_name
            // 
            this.ctr_lbl_minor_name.Appearance.Options.UseTextOptions = true;
            this.ctr_lbl_minor_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctr_lbl_minor_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctr_lbl_minor_name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ctr_lbl_minor_name.Location = new System.Drawing.Point(5, 284);
            this.ctr_lbl_minor_name.Size = new System.Drawing.Size(70, 22);
            this.ctr_lbl_minor_name.Text = "그룹명";
            this.ctr_lbl_minor_name.Name = "ctr_lbl_minor_name";
            // 
            // ctr_tbx_minor_name
            // 
            this.ctr_tbx_minor_name.Location = new System.Drawing.Point(77, 284);
            this.ctr_tbx_minor_name.Properties.AutoHeight = false;
            this.ctr_tbx_minor_name.Size = new System.Drawing.Size(230, 22);
            this.ctr_tbx_minor_name.TabIndex = 1;
            this.ctr_tbx_minor_name.Name = "ctr_tbx_minor_name";
            // 
            // ctr_btn_minor_add
            // 
            this.ctr_btn_minor_add.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_minor_add.Appearance.Options.UseFont = true;
            this.ctr_btn_minor_add.Location = new System.Drawing.Point(5, 316);
            this.ctr_btn_minor_add.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_minor_add.TabIndex = 2;
            this.ctr_btn_minor_add.Text = "추가";
            this.ctr_btn_minor_add.Click += new System.EventHandler(this.ctr_btn_minor_add_Click);
            this.ctr_btn_minor_add.Name = "ctr_btn_minor_add";
            // 
            // ctr_btn_minor_rename
            // 
            this.ctr_btn_minor_rename.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_minor_rename.Appearance.Options.UseFont = true;
            this.ctr_btn_minor_rename.Location = new System.Drawing.Point(107, 316);
            this.ctr_btn_minor_rename.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_minor_rename.TabIndex = 3;
            this.ctr_btn_minor_rename.Text = "이름변경";
            this.ctr_btn_minor_rename.Click += new System.EventHandler(this.ctr_btn_minor_rename_Click);
            this.ctr_btn_minor_rename.Name = "ctr_btn_minor_rename";
            // 
            // ctr_btn_minor_delete
            // 
            this.ctr_btn_minor_delete.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_minor_delete.Appearance.Options.UseFont = true;
            this.ctr_btn_minor_delete.Location = new System.Drawing.Point(209, 316);
            this.ctr_btn_minor_delete.Size = new System.Drawing.Size(98, 44);
            this.ctr_btn_minor_delete.TabIndex = 4;
            this.ctr_btn_minor_delete.Text = "삭제";
            this.ctr_btn_minor_delete.Click += new System.EventHandler(this.ctr_btn_minor_delete_Click);
            this.ctr_btn_minor_delete.Name = "ctr_btn_minor_delete";
            // 
            // ctr_lbl_notice
            // 
            this.ctr_lbl_notice.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.ctr_lbl_notice.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_notice.Location = new System.Drawing.Point(8, 392);
            this.ctr_lbl_notice.Text = "※ 하위 그룹이나 상품이 있는 그룹은 삭제할 수 없습니다.";
            this.ctr_lbl_notice.Name = "ctr_lbl_notice";
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Appearance.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_close.Appearance.Options.UseFont = true;
            this.ctr_btn_close.Location = new System.Drawing.Point(530, 382);
            this.ctr_btn_close.Size = new System.Drawing.Size(100, 40);
            this.ctr_btn_close.TabIndex = 9;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            this.ctr_btn_close.Name = "ctr_btn_close";
            // 
            // FormDlgMenuGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 470);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Text = "상품 그룹 설정";
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.Name = "FormDlgMenuGroup";
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_major)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_major)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_major)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_major_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_minor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_minor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_minor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_minor_name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.GroupControl groupControl_major;
        private DevExpress.XtraGrid.GridControl gridControl_major;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_major;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_major_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_major_name;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_major_add;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_major_rename;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_major_delete;
        private DevExpress.XtraEditors.GroupControl groupControl_minor;
        private DevExpress.XtraGrid.GridControl gridControl_minor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_minor;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_minor_name;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_minor_name;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_minor_add;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_minor_rename;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_minor_delete;
        private DevExpress.XtraEditors.LabelControl ctr_lbl_notice;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}

