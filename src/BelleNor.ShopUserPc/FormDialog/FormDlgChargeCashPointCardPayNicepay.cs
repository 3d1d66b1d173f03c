/*
 * Shows a card-payment web page in an embedded WebBrowser to charge cash points for a given
 * amount. On load it picks the payment URL, appends the login key, shop id and amount as a query
 * string, and navigates there. Page script can reach this form's public members, such as
 * CloseFrom, which refreshes the main form's cash point display and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;


namespace BelleNor.ShopUserPc.FormDialog
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class FormDlgChargeCashPointCardPayNicepay : FormDlgBase
    {
        /// <summary>
        /// Set by the constructor and sent unchanged as the Amt query value.
        /// </summary>
        private long _charge_cash_amount;

        public FormDlgChargeCashPointCardPayNicepay(long charge_cash_amount)
        {
            InitializeComponent();
            _charge_cash_amount = charge_cash_amount;
        }

        public void CloseFrom()
        {
            try
            {
                // If anything here throws, the error goes to AppCore.detectException and the
                // dialog stays open.
                AppCore.Instance.Mainform.setControlShopCashPoint();
                this.Close();
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
        }

        private string getChargeCashReqUrl()
        {
            string configured = System.Configuration.ConfigurationManager.AppSettings["cardPayNicepayUrl"];
            // A non-blank cardPayNicepayUrl app setting overrides the process-based choice.
            if (!string.IsNullOrWhiteSpace(configured)) return configured.Trim();
            var current_process = AppCore.Instance.CurrentProcess;
            if (current_process == "dev" || current_process == "qa" || current_process == "stage")
            {
                return string.Format("https://{0}-api.delivery.example/pg/nicepay/", current_process);
            }
            else
            {
                // Any other process value, including null, uses the production host.
                return "https://api.delivery.example/pg/nicepay/";
            }
        }

        private void FormDlgChargeCashPointCardPayNicepay_Load(object sender, EventArgs e)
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
            // Pairs are joined as key=value with '&', e.g. ShopId 12 and amount 5000 give
            // ...&ShopId=12&Amt=5000.
            string queryStr = string.Join("&", queryList.Select(d => d.Key + "=" + d.Value));
            webBrowser.Navigate(reqUrl + "?" + queryStr);
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.WebBrowserShortcutsEnabled = false;
            // Lets page script call this form through window.external, which relies on the class's
            // ComVisible attribute.
            webBrowser.ObjectForScripting = this;
        }
    }
}
