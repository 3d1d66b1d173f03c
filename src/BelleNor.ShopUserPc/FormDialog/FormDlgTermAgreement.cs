/*
 * Shows one user term's web page in an embedded browser and titles the dialog as mandatory or
 * optional from the term object. Agreeing saves the agreement through the term object and closes
 * with OK. Any other close of a mandatory term asks for confirmation in OnClosing and can be
 * vetoed there. Optional terms close without a prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelleNor.ShopUserPc.Object;
using DevExpress.XtraEditors;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgTermAgreement : FormDlgBase
    {
        private readonly ObjUserTerm TermObj;
        /// <summary>
        /// This is rebuilt from the browser control's current width and height on each read, so
        /// later reads reflect any resize.
        /// </summary>
        private Size WebBrowserControlSize => new Size(CtrlWeb_TermBrowser.Width, CtrlWeb_TermBrowser.Height);

        private System.ComponentModel.IContainer components = null;
        private SimpleButton CtrlBtn_Confirm;
        private SimpleButton CtrlBtn_Cancel;
        private System.Windows.Forms.WebBrowser CtrlWeb_TermBrowser;

        public FormDlgTermAgreement(Form _parent, ObjUserTerm termObj)
        {
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);

            InitializeComponent();

            KnUtil.setDlgLocationParentCenter(_parent, this);

            TermObj = termObj;
            // IsMedetary chooses the "(필수)" or "(선택)" prefix placed before terms_title.
            this.Text = TermObj.IsMedetary ? $"(필수){TermObj.terms_title}" : $"(선택){TermObj.terms_title}";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Initialize();
        }

        private void Initialize()
        {
            string targetUrl = TermObj.terms_url;

            // A new GUID on every open makes each request URL distinct, so the browser cannot
            // serve a cached copy of the terms page.
            targetUrl += $"?nocache={Guid.NewGuid()}";

            CtrlWeb_TermBrowser.ClientSize = WebBrowserControlSize;

            // Disables dropping elements onto the web page.
            this.CtrlWeb_TermBrowser.AllowWebBrowserDrop = false;
            // Disables the display of an tables shortcut menu.
            this.CtrlWeb_TermBrowser.IsWebBrowserContextMenuEnabled = false;
            // Disables navigation tables shortcut keys.
            this.CtrlWeb_TermBrowser.WebBrowserShortcutsEnabled = false;
            // Navigation starts here in OnLoad, after the shortcut and context-menu settings above
            // are applied.
            CtrlWeb_TermBrowser.Navigate(new Uri(targetUrl));
        }

        #region ▩ 이벤트
        private void CtrlBtn_Confirm_Click(object sender, EventArgs e)
        {
            UserAgreed();

            // The save runs first. If SaveAgreementToDB throws, the following lines do not run, so
            // the dialog neither returns OK nor closes.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so OnClosing sees a non-OK result and, for a mandatory
            // term, asks the user to confirm.
            Close();
        }
        #endregion

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Optional terms, or a close after agreement, skip the warning prompt.
            if (!TermObj.IsMedetary || DialogResult == DialogResult.OK)
                return;

            if(KnDevexpressFunc.showMessage("필수 약관에 동의하지 않는 경우 프로그램 이용이 불가합니다.\r\n그래도 진행하시겠습니까?", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                // Setting e.Cancel keeps the dialog open, so the user returns to the terms page.
                e.Cancel = true;
                return;
            }
            else
            {
                // An explicit Cancel lets the caller tell a confirmed refusal of a mandatory term
                // apart from agreement.
                DialogResult = DialogResult.Cancel;
                base.OnClosing(e);
            }
        }

        private void CtrlWeb_TermBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Each time a page finishes loading, the document window is resized to match the
            // control.
            CtrlWeb_TermBrowser.Document.Window.Size = WebBrowserControlSize;
        }

        #region ▩ 약관 동의 처리
        private void UserAgreed()
        {
            // Persistence is left entirely to the term object; this dialog keeps no agreement
            // state of its own.
            TermObj.SaveAgreementToDB();
        }
        #endregion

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
            this.CtrlBtn_Confirm = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlWeb_TermBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // CtrlBtn_Confirm
            // 
            this.CtrlBtn_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CtrlBtn_Confirm.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
            this.CtrlBtn_Confirm.Location = new System.Drawing.Point(356, 546);
            this.CtrlBtn_Confirm.Name = "CtrlBtn_Confirm";
            this.CtrlBtn_Confirm.Size = new System.Drawing.Size(106, 42);
            this.CtrlBtn_Confirm.TabIndex = 15;
            this.CtrlBtn_Confirm.Text = "동의";
            this.CtrlBtn_Confirm.Click += new System.EventHandler(this.CtrlBtn_Confirm_Click);
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CtrlBtn_Cancel.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.cancel_32x32;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(468, 546);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(106, 42);
            this.CtrlBtn_Cancel.TabIndex = 16;
            this.CtrlBtn_Cancel.Text = "비동의";
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlWeb_TermBrowser
            // 
            this.CtrlWeb_TermBrowser.Location = new System.Drawing.Point(12, 12);
            this.CtrlWeb_TermBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.CtrlWeb_TermBrowser.Name = "CtrlWeb_TermBrowser";
            this.CtrlWeb_TermBrowser.Size = new System.Drawing.Size(562, 528);
            this.CtrlWeb_TermBrowser.TabIndex = 17;
            this.CtrlWeb_TermBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.CtrlWeb_TermBrowser_DocumentCompleted);
            // 
            // FormDlgTermAgreement
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(586, 600);
            this.Controls.Add(this.CtrlWeb_TermBrowser);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlBtn_Confirm);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.Name = "FormDlgTermAgreement";
            this.Text = "약관동의";
            this.ResumeLayout(false);
        }
    }
}
