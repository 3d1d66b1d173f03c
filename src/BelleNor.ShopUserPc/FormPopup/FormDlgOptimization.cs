/*
 * Shows a borderless popup, centred on a parent form, that refuses to close until its owner calls
 * setClose. The constructor replaces null text arguments with defaults and applies the base
 * dialog's borderless setup for the OPTIMIZATION type before centring on the parent. While the
 * flag is unset, the closing handler cancels every close request, whatever its reason.
 */
using System.Windows.Forms;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.FormPopup
{
    public partial class FormDlgOptimization : BelleNor.ShopUserPc.FormDialog.FormDlgBase
    {
        private bool m_is_close = false;
        private string m_title;

        private string m_message;

        private string m_description;

        public FormDlgOptimization(Form _parent, string _title, string _message, string _description = "Loading...")
        {
            InitializeComponent();

            this.Icon = BelleNor.ShopUserPc.AppMain.AppCore.Instance.AppBrandIcon;

            m_title = (_title == null) ? "배달대행 시스템" : _title;
            m_message = (_message == null) ? "" : _message;
            m_description = (_description == null) ? "Loading..." : _description;

            this.setBaseFormBorderNone(_parent, null, BelleNor.ShopUserPc.FormDialog.FormDlgBase.DLG_TYPE.OPTIMIZATION);


            KnUtil.setDlgLocationParentCenter(_parent, this);

        }

        private void FormPopupLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (false == m_is_close)
            {
                e.Cancel = true;
                return;
            }
        }
        public void setClose()
        {
            // The flag must be set before Close, or FormClosing cancels this request like any
            // other.
            m_is_close = true;
            this.Close();

        }
    }
}
