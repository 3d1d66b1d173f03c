/*
 * Shows one VAN company agreement request with the shop's business details and an agreement text
 * built from them. It saves consent when the box is ticked and the agree button is pressed. A
 * successful save marks the passed object as agreed and returns OK, so the caller sees the change.
 * The other buttons and failure paths return Cancel or leave the dialog open.
 */
using System;
using System.Windows.Forms;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 결제 VAN사 이용 동의.
    //        시작시 csp_ShopPaymentVanCompanyAgreement_List 의 미동의(shop_agreement_flag 0) 요청마다 표시되며,
    //        "동의" 를 누르면 ObjShopPaymentVanCompanyAgreement.saveAggrementToDB 로 저장한다.
    //-------------------------------------------------------------
    public partial class FormDlgShopPaymentVanCompanyAgreement : FormDlgBase
    {
        private ObjShopPaymentVanCompanyAgreement m_obj_agreement = null;

        public FormDlgShopPaymentVanCompanyAgreement(Form _parent, ObjShopPaymentVanCompanyAgreement _obj_agreement)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);

            m_obj_agreement = _obj_agreement;

            // Called in the constructor, so the controls are filled before the dialog is shown; a
            // null object leaves them at their designer defaults.
            setDlgControlData();
        }

        private void setDlgControlData()
        {
            if (null == m_obj_agreement)
                return;

            ctr_tbx_van_company_name.Text = m_obj_agreement.van_company_name;
            ctr_tbx_shop_name.Text = m_obj_agreement.shop_name;
            ctr_tbx_biz_name.Text = m_obj_agreement.biz_name;
            ctr_tbx_biz_num.Text = m_obj_agreement.biz_num;
            ctr_tbx_biz_ceo_name.Text = m_obj_agreement.biz_ceo_name;

            // Placeholders 0 to 2 are the business name, number and CEO name; {3}, the VAN company
            // name, appears four times.
            ctr_tbx_agreement.Text = string.Format(
                "{0}(사업자번호 {1}, 대표자 {2})은(는) 배달 주문의 카드 결제 처리를 위하여 " +
                "결제 VAN사 [{3}]을(를) 이용하는 것에 동의합니다.\r\n\r\n" +
                "1. 카드 결제 승인 및 취소는 [{3}]을(를) 통하여 처리됩니다.\r\n" +
                "2. 결제 처리를 위해 가맹점의 사업자 정보(상호, 사업자번호, 대표자명)가 [{3}]에 제공됩니다.\r\n" +
                "3. 결제 대금의 정산은 [{3}]의 정산 기준에 따릅니다.\r\n\r\n" +
                "동의하지 않으시면 다음 로그인 때 다시 안내됩니다.",
                m_obj_agreement.biz_name, m_obj_agreement.biz_num, m_obj_agreement.biz_ceo_name, m_obj_agreement.van_company_name);
        }

        private void ctr_btn_agree_Click(object sender, EventArgs e)
        {
            // Without an object, or with a req_id of zero or less, there is nothing to save, so
            // the dialog closes as Cancel without calling the database.
            if (null == m_obj_agreement || 0 >= m_obj_agreement.req_id)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // The box must be ticked; otherwise a hint is shown and the dialog stays open.
            if (!ctr_chk_agree.Checked)
            {
                KnDevexpressFunc.showMessage("동의 내용을 확인하고 '동의합니다' 를 선택해 주세요.", MessageBoxIcon.Information);
                return;
            }

            ObjProcedureResult result = m_obj_agreement.saveAggrementToDB();
            // Only a ResultCode of exactly 1 counts as success; a null result or any other code
            // keeps the dialog open.
            if (null == result || 1 != result.ResultCode)
            {
                // Uses a generic error text when there is no result or its message is empty.
                string message = (null == result || string.IsNullOrEmpty(result.ResultMessage)) ? "저장 중 오류가 발생했습니다." : result.ResultMessage;
                KnDevexpressFunc.showMessage(message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Changes the in-memory object only; agree_datetime takes this PC's local clock, not a
            // value from the save result.
            m_obj_agreement.shop_agreement_flag = 1;
            m_obj_agreement.agree_datetime = DateTime.Now;

            KnDevexpressFunc.showMessage("결제 VAN사 이용 동의가 저장되었습니다.", MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
