/*
 * Shows a read-only copy of the direct-management agreement for the given login key, taken from
 * the first row a stored procedure returns. The constructor only stores the key and loading runs
 * in OnLoad. If nothing can be loaded, the dialog tells the user and closes itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 직영(다이렉트 매니지먼트) 계약서 확인.
    //        리본 "직영계약서 확인" (직영 계약에 동의한 가맹점에만 보임) 에서 연다.
    //        로그인 키의 가맹점 계약 당사자, 계약 내용, 동의 일시를 보여준다.
    //-------------------------------------------------------------
    public partial class FormDlgShopDirectManagementAgreement : FormDlgBase
    {
        /// <summary>
        /// Sent as the login_key parameter; the constructor turns a null argument into an empty
        /// string.
        /// </summary>
        private string m_login_key = "";

        public FormDlgShopDirectManagementAgreement(Form _parent, string _login_key)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);

            m_login_key = _login_key ?? "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // False covers a failed connection, a null or empty table and a caught exception
            // alike, so each gives the same not-found message.
            if (!loadAgreement())
            {
                KnDevexpressFunc.showMessage("직영 계약 정보를 찾을 수 없습니다.", MessageBoxIcon.Information);
                // Close is queued with BeginInvoke so it runs after OnLoad has returned, not from
                // inside the form's own load handling.
                this.BeginInvoke(new MethodInvoker(delegate () { this.Close(); }));
            }
        }

        private bool loadAgreement()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                        return false;

                    conn.addParameter("login_key", m_login_key);
                    DataTable dt = conn.execDatatableProcedure("csp_Shop_DirectManagementAgreement_ObjLoad");
                    if (null == dt || 0 == dt.Rows.Count)
                        return false;

                    // Only the first row is read; further rows are ignored.
                    DataRow row = dt.Rows[0];
                    ctr_tbx_company_name.Text = KnUtil.getDataRowString(row, "company_name");
                    ctr_tbx_shop_name.Text = KnUtil.getDataRowString(row, "shop_name");
                    ctr_tbx_biz_name.Text = KnUtil.getDataRowString(row, "biz_name");
                    ctr_tbx_biz_num.Text = KnUtil.getDataRowString(row, "biz_num");
                    ctr_tbx_biz_ceo_name.Text = KnUtil.getDataRowString(row, "biz_ceo_name");

                    DateTime agree_datetime = KnUtil.getDataRowDateTime(row, "agree_datetime");
                    // A MinValue date shows as a dash; any other uses a 24-hour clock without
                    // seconds, e.g. 2:05 PM becomes 14:05.
                    ctr_tbx_agree_datetime.Text = (DateTime.MinValue == agree_datetime) ? "-" : agree_datetime.ToString("yyyy-MM-dd HH:mm");

                    label_title.Text = KnUtil.getDataRowString(row, "contract_title");
                    ctr_tbx_contract.Text = KnUtil.getDataRowString(row, "contract_body");
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the message is passed on; control then reaches the final return false.
                AppCore.detectException(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the early returns inside the using block, so the
                // wait cursor is always reset.
                this.Cursor = Cursors.Default;
            }
            return false;
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
