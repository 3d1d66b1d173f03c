using BelleNor.ShopUserPc.AppMain;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 카드충전 안내 : 카드결제 전에 온라인 안내 페이지를 보여준다.
    /// [충전하기] (또는 페이지의 window.external.ConfirmCharge()) = DialogResult.OK → 카드결제 진행, [닫기] = 취소.
    /// </summary>
    [ComVisible(true)]
    public partial class FormDlgCardChargeGuide : FormDlgBase
    {
        /// <summary>
        /// Never null, so Load can test Length directly; an empty URL leaves the page blank, but
        /// both buttons still work.
        /// </summary>
        private readonly string m_guide_url;

        public FormDlgCardChargeGuide(string _guide_url)
        {
            InitializeComponent();
            setBaseFormData(AppCore.Instance.Mainform, null, DLG_TYPE.TYPE_NORMAL);

            m_guide_url = _guide_url ?? "";
        }

        private void FormDlgCardChargeGuide_Load(object sender, EventArgs e)
        {
            try
            {
                webBrowser.AllowWebBrowserDrop = false;
                webBrowser.IsWebBrowserContextMenuEnabled = false;
                webBrowser.WebBrowserShortcutsEnabled = false;
                // The page reaches ConfirmCharge and CloseFrom through window.external, which
                // needs this object and the class's ComVisible attribute.
                webBrowser.ObjectForScripting = this;
                if (0 < m_guide_url.Length)
                {
                    webBrowser.Navigate(m_guide_url);
                }
            }
            catch (Exception ex)
            {
                // 안내 페이지를 못 보여줘도 충전은 [충전하기] 로 진행할 수 있다
                AppCore.detectException(ex.Message, false, false);
            }
        }

        /// <summary>
        /// 안내 페이지의 "충전하기" 버튼이 부른다.
        /// </summary>
        public void ConfirmCharge()
        {
            // A call from another thread is re-posted to the UI thread; BeginInvoke does not wait,
            // so the caller returns before the dialog closes.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ConfirmCharge));
                return;
            }
            // Set before Close so the ShowDialog caller reads OK and goes on to the card payment.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 안내 페이지의 "닫기" 버튼이 부른다.
        /// </summary>
        public void CloseFrom()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CloseFrom));
                return;
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ctr_btn_charge_Click(object sender, EventArgs e)
        {
            ConfirmCharge();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            CloseFrom();
        }
    }
}
