namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgShopDenyDriverAdd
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
            this.groupControl_driver = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_company_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_driver_num = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_driver_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_driver_tel_num = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_memo = new DevExpress.XtraEditors.GroupControl();
            this.ctr_tbx_deny_memo = new DevExpress.XtraEditors.MemoEdit();
            this.ctr_btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_driver)).BeginInit();
            this.groupControl_driver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_tel_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_memo)).BeginInit();
            this.groupControl_memo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_deny_memo.Properties)).BeginInit();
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
            this.panel_caption.Size = new System.Drawing.Size(398, 42);
            this.panel_caption.TabIndex = 0;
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
            this.label_title.Text = "배차거부 기사등록";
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
            this.btn_close.Location = new System.Drawing.Point(360, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.groupControl_driver);
            this.panel_body.Controls.Add(this.groupControl_memo);
            this.panel_body.Controls.Add(this.ctr_btn_save);
            this.panel_body.Controls.Add(this.ctr_btn_close);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(400, 318);
            this.panel_body.TabIndex = 1;
            // 
            // groupControl_driver
            // 
            this.groupControl_driver.Controls.Add(this.labelControl1);
            this.groupControl_driver.Controls.Add(this.ctr_tbx_company_name);
            this.groupControl_driver.Controls.Add(this.labelControl2);
            this.groupControl_driver.Controls.Add(this.ctr_tbx_driver_num);
            this.groupControl_driver.Controls.Add(this.labelControl3);
            this.groupControl_driver.Controls.Add(this.ctr_tbx_driver_name);
            this.groupControl_driver.Controls.Add(this.labelControl4);
            this.groupControl_driver.Controls.Add(this.ctr_tbx_driver_tel_num);
            this.groupControl_driver.Location = new System.Drawing.Point(6, 6);
            this.groupControl_driver.Name = "groupControl_driver";
            this.groupControl_driver.Size = new System.Drawing.Size(388, 132);
            this.groupControl_driver.TabIndex = 0;
            this.groupControl_driver.Text = "기사 정보";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(5, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 20);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "소속대리점";
            // 
            // ctr_tbx_company_name
            // 
            this.ctr_tbx_company_name.Location = new System.Drawing.Point(102, 26);
            this.ctr_tbx_company_name.Name = "ctr_tbx_company_name";
            this.ctr_tbx_company_name.Properties.AutoHeight = false;
            this.ctr_tbx_company_name.Properties.ReadOnly = true;
            this.ctr_tbx_company_name.Size = new System.Drawing.Size(281, 20);
            this.ctr_tbx_company_name.TabIndex = 11;
            this.ctr_tbx_company_name.TabStop = false;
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
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "기사번호";
            // 
            // ctr_tbx_driver_num
            // 
            this.ctr_tbx_driver_num.Location = new System.Drawing.Point(102, 52);
            this.ctr_tbx_driver_num.Name = "ctr_tbx_driver_num";
            this.ctr_tbx_driver_num.Properties.AutoHeight = false;
            this.ctr_tbx_driver_num.Properties.ReadOnly = true;
            this.ctr_tbx_driver_num.Size = new System.Drawing.Size(281, 20);
            this.ctr_tbx_driver_num.TabIndex = 13;
            this.ctr_tbx_driver_num.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(5, 78);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(95, 20);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "기사명";
            // 
            // ctr_tbx_driver_name
            // 
            this.ctr_tbx_driver_name.Location = new System.Drawing.Point(102, 78);
            this.ctr_tbx_driver_name.Name = "ctr_tbx_driver_name";
            this.ctr_tbx_driver_name.Properties.AutoHeight = false;
            this.ctr_tbx_driver_name.Properties.ReadOnly = true;
            this.ctr_tbx_driver_name.Size = new System.Drawing.Size(281, 20);
            this.ctr_tbx_driver_name.TabIndex = 15;
            this.ctr_tbx_driver_name.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(5, 104);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(95, 20);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "연락처";
            // 
            // ctr_tbx_driver_tel_num
            // 
            this.ctr_tbx_driver_tel_num.Location = new System.Drawing.Point(102, 104);
            this.ctr_tbx_driver_tel_num.Name = "ctr_tbx_driver_tel_num";
            this.ctr_tbx_driver_tel_num.Properties.AutoHeight = false;
            this.ctr_tbx_driver_tel_num.Properties.ReadOnly = true;
            this.ctr_tbx_driver_tel_num.Size = new System.Drawing.Size(281, 20);
            this.ctr_tbx_driver_tel_num.TabIndex = 17;
            this.ctr_tbx_driver_tel_num.TabStop = false;
            // 
            // groupControl_memo
            // 
            this.groupControl_memo.Controls.Add(this.ctr_tbx_deny_memo);
            this.groupControl_memo.Location = new System.Drawing.Point(6, 144);
            this.groupControl_memo.Name = "groupControl_memo";
            this.groupControl_memo.Size = new System.Drawing.Size(388, 118);
            this.groupControl_memo.TabIndex = 1;
            this.groupControl_memo.Text = "배차거부 사유 (0/200)";
            // 
            // ctr_tbx_deny_memo
            // 
            this.ctr_tbx_deny_memo.Location = new System.Drawing.Point(5, 24);
            this.ctr_tbx_deny_memo.Name = "ctr_tbx_deny_memo";
            this.ctr_tbx_deny_memo.Size = new System.Drawing.Size(378, 88);
            this.ctr_tbx_deny_memo.TabIndex = 0;
            this.ctr_tbx_deny_memo.EditValueChanged += new System.EventHandler(this.ctr_tbx_deny_memo_EditValueChanged);
            // 
            // ctr_btn_save
            // 
            this.ctr_btn_save.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_save.Appearance.Options.UseFont = true;
            this.ctr_btn_save.Location = new System.Drawing.Point(214, 270);
            this.ctr_btn_save.Name = "ctr_btn_save";
            this.ctr_btn_save.Size = new System.Drawing.Size(88, 40);
            this.ctr_btn_save.TabIndex = 2;
            this.ctr_btn_save.Text = "등록";
            this.ctr_btn_save.Click += new System.EventHandler(this.ctr_btn_save_Click);
            // 
            // ctr_btn_close
            // 
            this.ctr_btn_close.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.ctr_btn_close.Appearance.Options.UseFont = true;
            this.ctr_btn_close.Location = new System.Drawing.Point(306, 270);
            this.ctr_btn_close.Name = "ctr_btn_close";
            this.ctr_btn_close.Size = new System.Drawing.Size(88, 40);
            this.ctr_btn_close.TabIndex = 3;
            this.ctr_btn_close.Text = "닫기";
            this.ctr_btn_close.Click += new System.EventHandler(this.ctr_btn_close_Click);
            // 
            // FormDlgShopDenyDriverAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgShopDenyDriverAdd";
            this.ShowInTaskbar = false;
            this.Text = "배차거부 기사등록";
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_driver_tel_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_driver)).EndInit();
            this.groupControl_driver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_deny_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_memo)).EndInit();
            this.groupControl_memo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.GroupControl groupControl_driver;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_company_name;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_num;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_name;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_driver_tel_num;
        private DevExpress.XtraEditors.GroupControl groupControl_memo;
        private DevExpress.XtraEditors.MemoEdit ctr_tbx_deny_memo;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_save;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
    }
}
