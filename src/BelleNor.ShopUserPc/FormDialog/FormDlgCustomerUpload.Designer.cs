namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgCustomerUpload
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDlgCustomerUpload));
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.progressBarDoing = new System.Windows.Forms.ProgressBar();
            this.ctr_btn_copy_to_customer_table = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_upload_to_db_temp_table = new DevExpress.XtraEditors.SimpleButton();
            this.ctr_btn_set_locate_xy = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.timerProc = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_caption.Controls.Add(this.progressBarDoing);
            this.panel_caption.Controls.Add(this.ctr_btn_copy_to_customer_table);
            this.panel_caption.Controls.Add(this.ctr_btn_upload_to_db_temp_table);
            this.panel_caption.Controls.Add(this.ctr_btn_set_locate_xy);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_caption.Location = new System.Drawing.Point(0, 393);
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(804, 68);
            this.panel_caption.TabIndex = 9;
            // 
            // progressBarDoing
            // 
            this.progressBarDoing.Location = new System.Drawing.Point(5, 41);
            this.progressBarDoing.Name = "progressBarDoing";
            this.progressBarDoing.Size = new System.Drawing.Size(794, 23);
            this.progressBarDoing.TabIndex = 70;
            // 
            // ctr_btn_copy_to_customer_table
            // 
            this.ctr_btn_copy_to_customer_table.Location = new System.Drawing.Point(537, 4);
            this.ctr_btn_copy_to_customer_table.Name = "ctr_btn_copy_to_customer_table";
            this.ctr_btn_copy_to_customer_table.Size = new System.Drawing.Size(262, 34);
            this.ctr_btn_copy_to_customer_table.TabIndex = 69;
            this.ctr_btn_copy_to_customer_table.Text = "DB 고객업로드 임시 -> 운영 고객테이블";
            this.ctr_btn_copy_to_customer_table.Click += new System.EventHandler(this.ctr_btn_copy_to_customer_table_Click);
            // 
            // ctr_btn_upload_to_db_temp_table
            // 
            this.ctr_btn_upload_to_db_temp_table.Location = new System.Drawing.Point(271, 4);
            this.ctr_btn_upload_to_db_temp_table.Name = "ctr_btn_upload_to_db_temp_table";
            this.ctr_btn_upload_to_db_temp_table.Size = new System.Drawing.Size(262, 34);
            this.ctr_btn_upload_to_db_temp_table.TabIndex = 68;
            this.ctr_btn_upload_to_db_temp_table.Text = "로컬 -> DB 고객업로드 임시 테이블";
            this.ctr_btn_upload_to_db_temp_table.Click += new System.EventHandler(this.ctr_btn_upload_to_db_temp_table_Click);
            // 
            // ctr_btn_set_locate_xy
            // 
            this.ctr_btn_set_locate_xy.Location = new System.Drawing.Point(5, 4);
            this.ctr_btn_set_locate_xy.Name = "ctr_btn_set_locate_xy";
            this.ctr_btn_set_locate_xy.Size = new System.Drawing.Size(262, 34);
            this.ctr_btn_set_locate_xy.TabIndex = 67;
            this.ctr_btn_set_locate_xy.Text = "로컬에서 좌표생성";
            this.ctr_btn_set_locate_xy.Click += new System.EventHandler(this.ctr_btn_set_locate_xy_Click);
            // 
            // panel_body
            // 
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.spreadsheetControl);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(804, 393);
            this.panel_body.TabIndex = 10;
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl.Location = new System.Drawing.Point(0, 0);
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Options.Import.Csv.Encoding = System.Text.Encoding.Default;
            this.spreadsheetControl.Options.Import.Txt.Encoding = System.Text.Encoding.Default;
            this.spreadsheetControl.Size = new System.Drawing.Size(804, 393);
            this.spreadsheetControl.TabIndex = 0;
            this.spreadsheetControl.Text = "spreadsheetControl";
            // 
            // FormDlgCustomerUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 461);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.Name = "FormDlgCustomerUpload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "고객정보 엑셀업로드";
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_set_locate_xy;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_upload_to_db_temp_table;
        private DevExpress.XtraEditors.SimpleButton ctr_btn_copy_to_customer_table;
        private System.Windows.Forms.ProgressBar progressBarDoing;
        private System.Windows.Forms.Timer timerProc;
    }
}
