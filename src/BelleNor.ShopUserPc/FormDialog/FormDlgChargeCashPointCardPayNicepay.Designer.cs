namespace BelleNor.ShopUserPc.FormDialog
{
    partial class FormDlgChargeCashPointCardPayNicepay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(784, 861);
            this.webBrowser.TabIndex = 0;
            // 
            // FormDlgChargeCashPointCardPayNicepay
            // 
            this.ClientSize = new System.Drawing.Size(784, 861);
            this.ControlBox = true;
            this.Controls.Add(this.webBrowser);
            this.Name = "FormDlgChargeCashPointCardPayNicepay";
            this.Text = "배달비용 결제 - 카드결제 (Nicepay)";
            this.Load += new System.EventHandler(this.FormDlgChargeCashPointCardPayNicepay_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser;
    }
}
