namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlg_AppAutoStart_AUTO_EX_OrderInput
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
            this.groupControl_auto_start = new DevExpress.XtraEditors.GroupControl();
            this.label_explain = new DevExpress.XtraEditors.LabelControl();
            this.radio_use_auto_start = new DevExpress.XtraEditors.CheckEdit();
            this.radio_non_use_auto_start = new DevExpress.XtraEditors.CheckEdit();
            this.button_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_auto_start)).BeginInit();
            this.groupControl_auto_start.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radio_use_auto_start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_non_use_auto_start.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_auto_start
            // 
            this.groupControl_auto_start.Controls.Add(this.label_explain);
            this.groupControl_auto_start.Controls.Add(this.radio_use_auto_start);
            this.groupControl_auto_start.Controls.Add(this.radio_non_use_auto_start);
            this.groupControl_auto_start.Controls.Add(this.button_close);
            this.groupControl_auto_start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_auto_start.Location = new System.Drawing.Point(0, 0);
            this.groupControl_auto_start.Name = "groupControl_auto_start";
            this.groupControl_auto_start.Size = new System.Drawing.Size(360, 190);
            this.groupControl_auto_start.TabIndex = 0;
            this.groupControl_auto_start.Text = "[ 주문연동 자동시작 ]";
            // 
            // label_explain
            // 
            this.label_explain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_explain.Location = new System.Drawing.Point(20, 36);
            this.label_explain.Name = "label_explain";
            this.label_explain.Size = new System.Drawing.Size(320, 36);
            this.label_explain.TabIndex = 0;
            this.label_explain.Text = "프로그램을 시작할 때 외부주문 연동(주문연동)을\r\n자동으로 시작할지 선택해 주십시오.";
            // 
            // radio_use_auto_start
            // 
            this.radio_use_auto_start.Location = new System.Drawing.Point(40, 84);
            this.radio_use_auto_start.Name = "radio_use_auto_start";
            this.radio_use_auto_start.Properties.Caption = "자동시작 사용";
            this.radio_use_auto_start.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_use_auto_start.Size = new System.Drawing.Size(130, 22);
            this.radio_use_auto_start.TabIndex = 1;
            this.radio_use_auto_start.CheckedChanged += new System.EventHandler(this.radio_use_auto_start_CheckedChanged);
            // 
            // radio_non_use_auto_start
            // 
            this.radio_non_use_auto_start.Location = new System.Drawing.Point(190, 84);
            this.radio_non_use_auto_start.Name = "radio_non_use_auto_start";
            this.radio_non_use_auto_start.Properties.Caption = "사용안함";
            this.radio_non_use_auto_start.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio_non_use_auto_start.Size = new System.Drawing.Size(130, 22);
            this.radio_non_use_auto_start.TabIndex = 2;
            this.radio_non_use_auto_start.CheckedChanged += new System.EventHandler(this.radio_non_use_auto_start_CheckedChanged);
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close.Location = new System.Drawing.Point(125, 130);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(111, 42);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "닫기";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FormDlg_AppAutoStart_AUTO_EX_OrderInput
            // 
            this.AcceptButton = this.button_close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.groupControl_auto_start);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlg_AppAutoStart_AUTO_EX_OrderInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주문연동 자동시작";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_auto_start)).EndInit();
            this.groupControl_auto_start.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radio_use_auto_start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_non_use_auto_start.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_auto_start;
        private DevExpress.XtraEditors.LabelControl label_explain;
        private DevExpress.XtraEditors.CheckEdit radio_use_auto_start;
        private DevExpress.XtraEditors.CheckEdit radio_non_use_auto_start;
        private DevExpress.XtraEditors.SimpleButton button_close;
    }
}
