/*
 * Collects the card details needed to charge the shop's cash balance and turns them into a card
 * payment request. The constructor fills the combo boxes and the prefilled amount, and the request
 * button runs the whole flow. That flow copies and checks the input in setDlgControlData, saves
 * the request with saveToDB to get a request ID, and passes that ID to the card payment web API
 * controller. On success it refreshes the main form's cash/point display and closes. The m_is_req
 * flag is true only while a request runs, so repeated clicks during that time do nothing.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing.Printing;
using DevExpress.Printing;
using Lanlabex.Utility;
using DevExpress.XtraLayout;

using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgChargeCashPointCardPayKicc : FormDlgBase
    {
        /// <summary>
        /// Agency code from the caller; it is copied into req_agency_cd and also sent to the API
        /// controller.
        /// </summary>
        private int m_shop_card_charge_agency_cd;   // 금액충전대행사 코드
        /// <summary>
        /// Initial amount text. It is written into the amount box, whose TextChanged handler then
        /// reformats it with thousands separators.
        /// </summary>
        private string m_shop_card_price = "0";     // 충전금액
        private object m_lock_req = new object();
        /// <summary>
        /// True only while requestCardPay is running; the click handler checks it first and returns
        /// early if it is set.
        /// </summary>
        private bool m_is_req;

        // ==========================================================================================================================
        // 기본 컨트럴
        // ==========================================================================================================================
        public FormDlgChargeCashPointCardPayKicc(int _shop_card_charge_agency_cd, string _shop_card_price)
        {
            // Must run before initDlgControl, which fills controls that only exist after this
            // call.
            InitializeComponent();

            // These fields are stored before initDlgControl because that method reads
            // m_shop_card_price into the amount box.
            this.m_shop_card_charge_agency_cd = _shop_card_charge_agency_cd;
            this.m_shop_card_price = _shop_card_price;

            initDlgControl();
        }

        // ==========================================================================================================================
        // 폼 제어 관련
        // ==========================================================================================================================
        /// <summary>
        /// 폼 초기화
        /// </summary>
        private void initDlgControl()
        {
            // The buyer name shown is the logged-in shop's name, not something the user types.
            this.ctr_lbl_req_user_nm.Text = AppCore.Instance.LoginUserObj.m_shop_name;

            // 카드사 목록을 셋업 한다 *************************************************************************
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "-1", "--카드사--");
            // Each item pairs a key with a display text; ComboBoxGetSelectedItemKey later reads
            // the key, so only the keys are sent with the request.
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "029", "신한");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "027", "현대");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "031", "삼성");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "008", "외환");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "026", "비씨");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "016", "국민");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "045", "롯데");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "018", "NH농협");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "006", "하나SK");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "022", "씨티");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "021", "우리");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "002", "광주");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "017", "수협");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "010", "전북");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "011", "제주");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "001", "조흥");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "058", "산업");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "050", "해외 VISA");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "028", "해외 JCB");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "048", "동양 다이너스");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "046", "동양 해외");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "049", "해외 MASTER");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_card_cd, "081", "은련");
            // The "-1" placeholder is selected first; setDlgControlData rejects a request while
            // the card company key is still "-1".
            KnDevexpressFunc.ComboBoxSetSelectByKey(this.ctr_cbx_req_card_cd, "-1", true);

            // 카드 유효일자 년도를 셋업 한다 *************************************************************************
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "-1", "선택");
            // Keys are two-digit years that become the first half of req_expire_date; for example,
            // "25" with month "03" gives "2503".
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "20", "2020 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "21", "2021 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "22", "2022 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "23", "2023 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "24", "2024 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "25", "2025 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "26", "2026 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "27", "2027 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "28", "2028 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "29", "2029 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "30", "2030 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "31", "2031 년");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_yy, "32", "2032 년");
            KnDevexpressFunc.ComboBoxSetSelectByKey(this.ctr_cbx_req_expire_yy, "-1", true);

            // 카드 유효일자 월을 셋업 한다 *************************************************************************
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "-1", "선택");
            // Month keys keep their leading zero so that year plus month always concatenate to a
            // YYMM string.
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "01", "01 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "02", "02 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "03", "03 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "04", "04 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "05", "05 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "06", "06 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "07", "07 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "08", "08 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "09", "09 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "10", "10 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "11", "11 월");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_expire_mm, "12", "12 월");
            KnDevexpressFunc.ComboBoxSetSelectByKey(this.ctr_cbx_req_expire_mm, "-1", true);

            // 구매자 구분 정보 초기화 *************************************************************************
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_user_type, "-1", "선택");
            // The selected key ("0", "1" or the "-1" placeholder) is copied into req_user_type
            // unchanged.
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_user_type, "0", "개인");
            KnDevexpressFunc.ComboBoxAddItem(this.ctr_cbx_req_user_type, "1", "법인");
            KnDevexpressFunc.ComboBoxSetSelectByKey(this.ctr_cbx_req_user_type, "-1", true);

            // 진행 금액 정보 초기화 *************************************************************************
            this.ctr_tbx_req_product_amt.Text = this.m_shop_card_price;
        }

        /// <summary>
        /// 결제 요청
        /// </summary>
        private void ctr_btn_request_Click(object sender, EventArgs e)
        {
            // Returns at once if a request is already running, so a second click cannot start a
            // second save and API call.
            if (this.m_is_req)
            {
                return;
            }
            // The flag is set and cleared inside the lock around one synchronous requestCardPay
            // call, which runs under a wait cursor.
            lock (m_lock_req)
            {
                this.m_is_req = true;
                using (KnFormWaitCursors wco = new KnFormWaitCursors(this))
                {
                    requestCardPay();
                }
                this.m_is_req = false;
            }
        }

        /// <summary>
        /// 취소 닫기
        /// </summary>
        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 다이얼로그 컨드롤의 값을 
        /// </summary>
        private string setDlgControlData(int _shop_card_charge_agency_cd, ObjPgCardPayRequestKicc _des)
        {
            // Fills every field of _des first and validates afterwards, so _des is filled even
            // when a message is returned; requestCardPay drops it in that case.
            _des.reg_user_type_cd = 2;
            _des.reg_user_id = AppCore.Instance.LoginUserObj.m_shop_id;

            _des.req_agency_cd = _shop_card_charge_agency_cd;
            _des.req_tr_cd = "00101000";
            // The amount box shows thousands separators from its TextChanged handler, so they are
            // removed here; for example, "12,000" becomes "12000". The same value is used as the
            // card amount.
            _des.req_product_amt = this.ctr_tbx_req_product_amt.Text.Trim().Replace(",", "");	    // 상품금액
            _des.req_card_amt = _des.req_product_amt;		                            // 결제금액
            _des.req_noint = "00";					                    // 일시불
            _des.req_card_cd = KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.ctr_cbx_req_card_cd);	// 카드사 코드
            // Hyphens are removed before the length check, so "1234-5678-9012-3456" counts as 16
            // digits.
            _des.req_card_no = this.ctr_tbx_req_card_no.Text.Replace("-", "").Trim();						// 카드번호
            _des.req_expire_date = string.Format("{0}{1}",
                                                 KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.ctr_cbx_req_expire_yy),
                                                 KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.ctr_cbx_req_expire_mm));	                // 카드유효일자
            _des.req_install_period = "00";			                    // 일시불
            _des.req_password = this.ctr_tbx_req_password.Text.Trim();					            // 카드비밀번호 앞 2자리
            _des.req_auth_value = this.ctr_tbx_req_auth_value.Text.Trim();					        // 인증번호

            _des.req_user_type = KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.ctr_cbx_req_user_type);	                // 구매자 구분

            // 비오피 거래요청 정보에서 사용
            _des.req_mgr_txtype = "";
            _des.req_org_cno = "";
            _des.req_mgr_amt = "";
            _des.req_mgr_msg = "";

            // Checks run in form order and return only the first message that applies; a null
            // return means every check passed. An amount of 12000 passes this first check.
            int req_card_amt = KnUtil.parseInt32(_des.req_card_amt);
            if (req_card_amt < 1000)
            {
                return "올바른 결제 금액을 입력 해 주십시오";
            }

            if (_des.req_card_cd.Equals("-1"))
            {
                return "카드사를 선택 해 주십시오";
            }

            if (15 > _des.req_card_no.Length)
            {
                return "올바른 카드번호를 입력 해 주십시오";
            }

            // req_expire_date is the year key followed by the month key, for example "2503"; any
            // other length is rejected.
            if (4 != _des.req_expire_date.Length)
            {
                return "카드의 유효일자를 선택 해 주십시오";
            }

            if (2 > _des.req_password.Length)
            {
                return "비밀번호 앞 2자리를 입력 해 주십시오";
            }

            if (6 > _des.req_auth_value.Length)
            {
                return "인증번호 값을 입력 해 주십시오";
            }
            // null tells requestCardPay that the request may be saved.
            return null;
        }

        /// <summary>
        /// 카드결제 요청
        /// </summary>
        private void requestCardPay()
        {
            // The request is saved to the database before any API call, and the API receives only
            // the saved ID plus the agency and transaction codes.
            ObjPgCardPayRequestKicc des = new ObjPgCardPayRequestKicc();
            if (des == null)
            {
                return;
            }

            // A non-empty message means validation failed; it is shown as a warning and nothing is
            // saved.
            string resultMessage = setDlgControlData(this.m_shop_card_charge_agency_cd, des);
            if (resultMessage != null && 0 < resultMessage.Length)
            {
                KnDevexpressFunc.showMessage(resultMessage, MessageBoxIcon.Warning);
                return;
            }

            // 카드결제 요청 정보 저장 *************************************************************************
            long cardPayReqID = 0;
            // ResultCode 1 means the save succeeded, and ResultValue holds the new request ID.
            // Otherwise the procedure's message is shown, or a generic retry message if it has
            // none.
            ObjProcedureResult po = des.saveToDB();
            if (po.ResultCode == 1)
            {
                cardPayReqID = po.ResultValue;
            }
            else
            {
                if (po.ResultMessage != null && 0 < po.ResultMessage.Length)
                {
                    KnDevexpressFunc.showMessage(po.ResultMessage, MessageBoxIcon.Warning);
                }
                else
                {
                    KnDevexpressFunc.showMessage("카드 결제요청을 시작하지 못했습니다. 잠시 후 다시 시도 해 주십시오", MessageBoxIcon.Warning);
                }
                return;
            }

            // 카드결제 요청 진행 *************************************************************************
            if (0 < cardPayReqID)
            {
                // 카드결제요청 API
                ControllerWebApiCardPayKicc cnt = new ControllerWebApiCardPayKicc();
                if (cnt != null)
                {
                    // The login key of the current session is sent as the pass key with the
                    // request ID.
                    string passkey = AppCore.Instance.LoginUserLoginKey;
                    // On success the main form's balance display is refreshed, the user is told to
                    // check the charge after about 30 seconds, and the dialog closes.
                    if (cnt.requestCardPay(passkey, cardPayReqID, des.req_agency_cd, des.req_tr_cd))
                    {
                        // 카드결제 이력 리스트 조회 및 캐쉬/포인트 잔액 현황 갱신 한다
                        AppCore.Instance.Mainform.setControlShopCashPoint();

                        KnDevexpressFunc.showMessage("카드결제 요청을 완료 하였습니다. 약 30초 후 캐쉬 충전금액을 확인 해 주십시오.", MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                    // On failure the controller's own message is shown and the dialog stays open,
                    // so the user can correct the input and try again.
                    KnDevexpressFunc.showMessage(cnt.getResultMessage(), MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 숫자만 입력가능
        /// </summary>
        private void ctr_tbx_req_product_amt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and backspace (character code 8); any other key is dropped
            // by marking it handled.
            if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        ///  1000단위 ',' 표시하기
        /// </summary>
        private void ctr_tbx_req_product_amt_TextChanged(object sender, EventArgs e)
        {
            // Removes the commas, parses the number and writes it back as formatted by
            // formatMoney; for example, "1,2345" becomes 12345 and is shown again with separators.
            string str_value = this.ctr_tbx_req_product_amt.Text.Replace(",", "");
            this.ctr_tbx_req_product_amt.Text = KnUtil.formatMoney(KnUtil.parseInt32(str_value));
            // Replacing Text moves the caret, so it is put back at the end to let the user keep
            // typing digits.
            this.ctr_tbx_req_product_amt.SelectionStart = this.ctr_tbx_req_product_amt.TextLength;
            this.ctr_tbx_req_product_amt.SelectionLength = 0;
        }
    }
}
