using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgShopTaxManagementAgreeement : FormDlgBase
    {
        /// <summary>
        /// Values sent as is_confirm to csp_ShopTaxManagmentAgreement_ObjSave for the current login
        /// key.
        /// </summary>
        private const int Agree = 1; // 동의
        private const int Disagree = 0; // 비동의
        private readonly string ShopTaxManagementAgreementUrl = "https://in-api-01.terms-host.example/taxmanagment/terms.html";

        public FormDlgShopTaxManagementAgreeement()
        {
            InitializeComponent();

            setDlgControlData();
        }

        private void setDlgControlData()
        {
            ctr_webBrowser.Url = new Uri(ShopTaxManagementAgreementUrl);
        }

        #region 이벤트
        /// <summary>
        /// The dialog closes as OK only when the procedure returns ResultCode 1. A failed
        /// connection or any other code shows an error and keeps the dialog open.
        /// </summary>
        private void ctr_btn_save_Click(object sender, EventArgs e)
        {
            ObjProcedureResult lvObjProcedureResult = new ObjProcedureResult(0, 0L, "");
            using (ModelDBServer.MyDbConnection dbConn = ModelDBServer.getConnection())
            {
                if (dbConn.openDB())
                {
                    dbConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbConn.addParameter("is_confirm", Agree);

                    DataTable dt = dbConn.execDatatableProcedure("csp_ShopTaxManagmentAgreement_ObjSave");
                    lvObjProcedureResult.setResult(dt);

                    if (lvObjProcedureResult.ResultCode != 1)
                    {
                        // ?? replaces only a null message; an empty one is shown as is.
                        KnDevexpressFunc.showMessage(lvObjProcedureResult.ResultMessage ?? "저장 중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    KnDevexpressFunc.showMessage("저장 중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            // Cancel in the prompt keeps the dialog open and records nothing.
            if (KnDevexpressFunc.showMessage("현재 창을 종료하시면 동의하지 않은 것으로 처리됩니다.", "알림", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK) return;

            ObjProcedureResult lvObjProcedureResult = new ObjProcedureResult(0, 0L, "");
            using (ModelDBServer.MyDbConnection dbConn = ModelDBServer.getConnection())
            {
                // If the connection cannot be opened, nothing is recorded and the dialog still
                // closes as Cancel.
                if (dbConn.openDB())
                {
                    dbConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbConn.addParameter("is_confirm", Disagree);

                    DataTable dt = dbConn.execDatatableProcedure("csp_ShopTaxManagmentAgreement_ObjSave");
                    lvObjProcedureResult.setResult(dt);
                    if (lvObjProcedureResult.ResultCode != 1)
                    {
                        KnDevexpressFunc.showMessage(lvObjProcedureResult.ResultMessage ?? "저장 중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is consumed so it cannot dismiss the dialog past the two buttons that record
            // a choice.
            if (keyData == Keys.Escape) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
