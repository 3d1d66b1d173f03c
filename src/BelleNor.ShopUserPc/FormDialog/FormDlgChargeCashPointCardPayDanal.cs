/*
 * Opens a card payment web page in an embedded browser to charge a given amount and closes when
 * page script calls back. The load handler picks the page URL, appends login, shop and amount as
 * escaped query parameters, and exposes the form to page script; CloseFrom refreshes the main
 * form's cash point display and then closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 적립금 카드충전 - 다날 (웹 결제창). 결제창이 끝나면 window.external.CloseFrom() 을 부른다.
    /// 결제창 주소 : App.config 의 cardPayDanalUrl, 없으면 https://[dev-|qa-|stage-]api.delivery.example/pg/danal/
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class FormDlgChargeCashPointCardPayDanal : FormDlgBase
    {
        /// <summary>
        /// Set once in the constructor and sent unchanged as the Amt query value.
        /// </summary>
        private long _charge_cash_amount;

        public FormDlgChargeCashPointCardPayDanal(long charge_cash_amount)
        {
            InitializeComponent();
            _charge_cash_amount = charge_cash_amount;
        }

        /// <summary>
        /// Page script may call this off the UI thread, so it re-posts itself with BeginInvoke and
        /// returns, and the refresh and Close run on the UI thread.
        /// </summary>
        public void CloseFrom()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CloseFrom));
                return;
            }
            try
            {
                AppCore.Instance.Mainform.setControlShopCashPoint();
                this.Close();
            }
            catch (Exception ex)
            {
                // Errors in the refresh or close go to detectException instead of back into the
                // script call.
                AppCore.detectException(ex.Message, false, false);
            }
        }

        private string getChargeCashReqUrl()
        {
            string configured = ConfigurationManager.AppSettings["cardPayDanalUrl"];
            if (!string.IsNullOrWhiteSpace(configured))
            {
                // A non-blank configured value wins, with outer whitespace trimmed.
                return configured.Trim();
            }

            var current_process = AppCore.Instance.CurrentProcess;
            // Any other process name, null included, falls through to the production host.
            if (current_process == "dev" || current_process == "qa" || current_process == "stage")
            {
                return string.Format("https://{0}-api.delivery.example/pg/danal/", current_process);
            }
            else
            {
                return "https://api.delivery.example/pg/danal/";
            }
        }

        private void FormDlgChargeCashPointCardPayDanal_Load(object sender, EventArgs e)
        {
            string reqUrl = this.getChargeCashReqUrl();
            ObjLoginUser objUser = AppCore.Instance.LoginUserObj;
            var queryList = new Dictionary<string, string>
            {
                { "LoginKey", objUser.m_login_unique_key },
                { "LoginType", "0" },
                { "ShopId", $"{objUser.m_shop_id}" },
                { "Amt", $"{_charge_cash_amount}" },
            };
            // Values are percent-escaped and null becomes empty; keys are not escaped. Example:
            // ShopId 12 and Amt 5000 give "ShopId=12&Amt=5000" at the end.
            string queryStr = string.Join("&", queryList.Select(d => d.Key + "=" + Uri.EscapeDataString(d.Value ?? "")));
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.WebBrowserShortcutsEnabled = false;
            // Lets page script reach this ComVisible form as window.external.
            webBrowser.ObjectForScripting = this;
            // Joins with "&" if the base URL already has a query, otherwise "?".
            webBrowser.Navigate(reqUrl + (reqUrl.Contains("?") ? "&" : "?") + queryStr);
        }
    }
}
