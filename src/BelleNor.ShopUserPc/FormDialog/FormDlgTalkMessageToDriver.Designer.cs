namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgTalkMessageToDriver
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.button_save = new DevExpress.XtraEditors.SimpleButton();
            this.button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_message = new DevExpress.XtraEditors.GroupControl();
            this.ctr_tbx_message = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.ctr_tbx_driver_company_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_driver_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_driver_tel_num = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_recv_message = new DevExpress.XtraEditors.GroupControl();
            this.ctr_tbx_recv_message = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.button_new_message = new DevExpress.XtraEditors.SimpleButton();
            this.combo_message = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_message)).BeginInit();
            this.groupControl_message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_message.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_tel_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_recv_message)).BeginInit();
            this.groupControl_recv_message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_recv_message.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_message.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToDriver_button_send;
            this.button_save.Appearance.Options.UseImage = true;
            this.button_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToDriver_button_send;
            this.button_save.AppearanceHovered.Options.UseImage = true;
            this.button_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToDriver_button_send;
            this.button_save.AppearancePressed.Options.UseImage = true;
            this.button_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_save.Location = new System.Drawing.Point(440, 405);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(111, 42);
            this.button_save.TabIndex = 49;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToDriver_button_close;
            this.button_close.Appearance.Options.UseImage = true;
            this.button_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_over;
            this.button_close.AppearanceHovered.Options.UseImage = true;
            this.button_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_click;
            this.button_close.AppearancePressed.Options.UseImage = true;
            this.button_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_close.Location = new System.Drawing.Point(557, 405);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(111, 42);
            this.button_close.TabIndex = 50;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // groupControl_message
            // 
            this.groupControl_message.Controls.Add(this.ctr_tbx_message);
            this.groupControl_message.Location = new System.Drawing.Point(3, 276);
            this.groupControl_message.Name = "groupControl_message";
            this.groupControl_message.Size = new System.Drawing.Size(270, 122);
            this.groupControl_message.TabIndex = 52;
            this.groupControl_message.Text = "발신 메세지 (0/200)";
            // 
            // ctr_tbx_message
            // 
            this.ctr_tbx_message.Location = new System.Drawing.Point(5, 24);
            this.ctr_tbx_message.Name = "ctr_tbx_message";
            this.ctr_tbx_message.Size = new System.Drawing.Size(258, 90);
            this.ctr_tbx_message.TabIndex = 0;
            this.ctr_tbx_message.EditValueChanged += new System.EventHandler(this.ctr_tbx_message_EditValueChanged);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.ctr_tbx_driver_company_name);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.ctr_tbx_driver_name);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.ctr_tbx_driver_tel_num);
            this.groupControl4.Location = new System.Drawing.Point(3, 6);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(270, 107);
            this.groupControl4.TabIndex = 51;
            this.groupControl4.Text = "수신 기사 정보";
            // 
            // ctr_tbx_driver_company_name
            // 
            this.ctr_tbx_driver_company_name.Location = new System.Drawing.Point(102, 52);
            this.ctr_tbx_driver_company_name.Name = "ctr_tbx_driver_company_name";
            this.ctr_tbx_driver_company_name.Properties.AutoHeight = false;
            this.ctr_tbx_driver_company_name.Properties.ReadOnly = true;
            this.ctr_tbx_driver_company_name.Size = new System.Drawing.Size(161, 20);
            this.ctr_tbx_driver_company_name.TabIndex = 56;
            this.ctr_tbx_driver_company_name.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(5, 52);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 20);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "소속대리점";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(5, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(95, 20);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "기사명";
            // 
            // ctr_tbx_driver_name
            // 
            this.ctr_tbx_driver_name.Location = new System.Drawing.Point(102, 26);
            this.ctr_tbx_driver_name.Name = "ctr_tbx_driver_name";
            this.ctr_tbx_driver_name.Properties.AutoHeight = false;
            this.ctr_tbx_driver_name.Properties.ReadOnly = true;
            this.ctr_tbx_driver_name.Size = new System.Drawing.Size(161, 20);
            this.ctr_tbx_driver_name.TabIndex = 29;
            this.ctr_tbx_driver_name.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(5, 78);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 20);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "전화번호";
            // 
            // ctr_tbx_driver_tel_num
            // 
            this.ctr_tbx_driver_tel_num.Location = new System.Drawing.Point(102, 78);
            this.ctr_tbx_driver_tel_num.Name = "ctr_tbx_driver_tel_num";
            this.ctr_tbx_driver_tel_num.Properties.AutoHeight = false;
            this.ctr_tbx_driver_tel_num.Properties.ReadOnly = true;
            this.ctr_tbx_driver_tel_num.Size = new System.Drawing.Size(161, 20);
            this.ctr_tbx_driver_tel_num.TabIndex = 33;
            this.ctr_tbx_driver_tel_num.TabStop = false;
            // 
            // groupControl_recv_message
            // 
            this.groupControl_recv_message.Controls.Add(this.ctr_tbx_recv_message);
            this.groupControl_recv_message.Location = new System.Drawing.Point(3, 122);
            this.groupControl_recv_message.Name = "groupControl_recv_message";
            this.groupControl_recv_message.Size = new System.Drawing.Size(270, 122);
            this.groupControl_recv_message.TabIndex = 53;
            this.groupControl_recv_message.Text = "수신 메세지 (0/200)";
            // 
            // ctr_tbx_recv_message
            // 
            this.ctr_tbx_recv_message.Location = new System.Drawing.Point(5, 24);
            this.ctr_tbx_recv_message.Name = "ctr_tbx_recv_message";
            this.ctr_tbx_recv_message.Properties.ReadOnly = true;
            this.ctr_tbx_recv_message.Size = new System.Drawing.Size(258, 90);
            this.ctr_tbx_recv_message.TabIndex = 0;
            this.ctr_tbx_recv_message.EditValueChanged += new System.EventHandler(this.ctr_tbx_recv_message_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl);
            this.groupControl2.Location = new System.Drawing.Point(276, 6);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(395, 392);
            this.groupControl2.TabIndex = 54;
            this.groupControl2.Text = "메세지 내역";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(2, 27);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(391, 363);
            this.gridControl.TabIndex = 53;
            this.gridControl.TabStop = false;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_caption.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(672, 42);
            this.panel_caption.TabIndex = 55;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(11, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(162, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "기사 메세지 보기";
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(634, 6);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.button_new_message);
            this.panel_body.Controls.Add(this.combo_message);
            this.panel_body.Controls.Add(this.groupControl4);
            this.panel_body.Controls.Add(this.groupControl_message);
            this.panel_body.Controls.Add(this.groupControl2);
            this.panel_body.Controls.Add(this.button_close);
            this.panel_body.Controls.Add(this.groupControl_recv_message);
            this.panel_body.Controls.Add(this.button_save);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(674, 453);
            this.panel_body.TabIndex = 56;
            // 
            // button_new_message
            // 
            this.button_new_message.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_new_message.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.button_new_message.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_new_message.Appearance.ForeColor = System.Drawing.Color.White;
            this.button_new_message.Appearance.Options.UseBackColor = true;
            this.button_new_message.Appearance.Options.UseFont = true;
            this.button_new_message.Appearance.Options.UseForeColor = true;
            this.button_new_message.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_new_message.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_new_message.Location = new System.Drawing.Point(3, 405);
            this.button_new_message.Name = "button_new_message";
            this.button_new_message.Size = new System.Drawing.Size(111, 42);
            this.button_new_message.TabIndex = 56;
            this.button_new_message.Text = "새 메세지";
            this.button_new_message.Click += new System.EventHandler(this.button_new_message_Click);
            // 
            // combo_message
            // 
            this.combo_message.EditValue = "상용구";
            this.combo_message.Location = new System.Drawing.Point(3, 250);
            this.combo_message.Name = "combo_message";
            this.combo_message.Properties.Appearance.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_message.Properties.Appearance.Options.UseFont = true;
            this.combo_message.Properties.Appearance.Options.UseTextOptions = true;
            this.combo_message.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.combo_message.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_message.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_message.Size = new System.Drawing.Size(270, 20);
            this.combo_message.TabIndex = 55;
            this.combo_message.SelectedIndexChanged += new System.EventHandler(this.combo_message_SelectedIndexChanged);
            // 
            // FormDlgTalkMessageToDriver
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(674, 493);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgTalkMessageToDriver";
            this.Text = "기사 메세지";
            this.Load += new System.EventHandler(this.FormDlgTalkMessageToDriver_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_message)).EndInit();
            this.groupControl_message.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_message.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_tel_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_recv_message)).EndInit();
            this.groupControl_recv_message.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_recv_message.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_message.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton button_close;
        private DevExpress.XtraEditors.GroupControl groupControl_message;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_name;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_tel_num;
        private DevExpress.XtraEditors.GroupControl groupControl_recv_message;
        private DevExpress.XtraEditors.MemoEdit ctr_tbx_recv_message;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        public DevExpress.XtraEditors.SimpleButton button_save;
        public DevExpress.XtraEditors.MemoEdit ctr_tbx_message;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.ComboBoxEdit combo_message;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_company_name;
        public DevExpress.XtraEditors.SimpleButton button_new_message;
    }
}
