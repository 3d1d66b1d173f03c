namespace BelleNor.ShopUserPc.FormPopup
{
    partial class FormPopupTableName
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
            this.label_table_name = new DevExpress.XtraEditors.LabelControl();
            this.textedit_table_name = new DevExpress.XtraEditors.TextEdit();
            this.button_save = new DevExpress.XtraEditors.SimpleButton();
            this.button_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_table_name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_table_name
            // 
            this.label_table_name.Location = new System.Drawing.Point(12, 15);
            this.label_table_name.Name = "label_table_name";
            this.label_table_name.Size = new System.Drawing.Size(60, 14);
            this.label_table_name.TabIndex = 0;
            this.label_table_name.Text = "테이블 이름";
            // 
            // textedit_table_name
            // 
            this.textedit_table_name.Location = new System.Drawing.Point(84, 12);
            this.textedit_table_name.Name = "textedit_table_name";
            this.textedit_table_name.Properties.MaxLength = 20;
            this.textedit_table_name.Size = new System.Drawing.Size(170, 20);
            this.textedit_table_name.TabIndex = 1;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(84, 42);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(82, 28);
            this.button_save.TabIndex = 2;
            this.button_save.Text = "저장";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(172, 42);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(82, 28);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "취소";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FormPopupTableName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(266, 80);
            this.Controls.Add(this.label_table_name);
            this.Controls.Add(this.textedit_table_name);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupTableName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "테이블 이름 변경";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPopupTableName_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.textedit_table_name.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_table_name;
        private DevExpress.XtraEditors.TextEdit textedit_table_name;
        private DevExpress.XtraEditors.SimpleButton button_save;
        private DevExpress.XtraEditors.SimpleButton button_cancel;
    }
}
