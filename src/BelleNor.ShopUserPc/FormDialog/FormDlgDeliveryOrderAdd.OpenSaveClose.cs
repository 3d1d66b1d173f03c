/*
 * Opens, saves and closes the delivery order entry dialog, which the main form keeps in a pool and
 * reuses instead of disposing. setDialogBasicData resets the order and call objects, then loads or
 * builds the order according to where the dialog was opened from, and fills the controls and map.
 * saveObject copies the screen into m_obj_order, validates it, saves it once per bundle count and
 * notifies the parent through m_dlg_callback. closeDialog hides the form off-screen, updates the
 * main form's open-dialog counters and clears the fields; a user close is cancelled and routed
 * there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 배달접수 다이얼로그 : 열기(주문/복사/전화주문/외부주문), 저장, 최소화, 닫기(창 풀에 숨김)
    /// </summary>
    public partial class FormDlgDeliveryOrderAdd : FormDlgBase
    {
        #region 델리게이트 / 열거형
        /// <summary>
        /// 다이얼로그를 연 곳
        /// </summary>
        public enum ADD_FROM_TYPE
        {
            ORDER = 0,      // 신규 접수 (0) 또는 주문 수정 (order_id)
            CALL,           // 전화주문에서 배달요청 (call_id)
            COPY,           // 주문 복사 (재접수, order_id)
            OTHER,          // 외부(연동) 주문 : 빈 주문 후 setDlgControlDataFromOrderNew
        }

        /// <summary>
        /// 부모(FormMain)에 알리는 콜백 종류
        /// </summary>
        public enum CALLBACK_TYPE
        {
            CHANGE_OBJ = 0,         // 주문 저장됨 (key = order_id)
            MOVE_MAP_POS,
            SEARCH_MAP,
            CALL_ORDER_CHANGE,      // 전화주문이 배달요청으로 바뀜 (key = call_id)
            MIN_LIST,               // 최소화 (key = 창 번호)
        }

        public delegate void DlgOrderCallbackFunc(CALLBACK_TYPE _type, long _key);
        #endregion

        /// <summary>
        /// Set on every open and reset to ORDER by closeDialog.
        /// </summary>
        private ADD_FROM_TYPE m_add_from_type = ADD_FROM_TYPE.ORDER;

        #region setDialogBasicData 다이얼로그 열기
        /// <summary>
        /// 창 풀에서 꺼낸 다이얼로그에 데이터를 채운다.
        /// </summary>
        /// <param name="_key">ORDER/COPY : order_id (0 = 신규), CALL : call_id, OTHER : 사용 안함</param>
        /// <param name="_from_type">다이얼로그를 연 곳</param>
        public void setDialogBasicData(long _key, ADD_FROM_TYPE _from_type)
        {
            m_add_from_type = _from_type;

            // Reset first because a pooled form still holds the previous order and call objects.
            resetOrderState();

            switch (_from_type)
            {
                case ADD_FROM_TYPE.ORDER:
                    // A positive key loads an existing order for editing. If the load fails, a
                    // warning is shown and the object is reinitialised, so the dialog continues as
                    // a new order. Key 0 keeps the empty order from the reset.
                    if (0 < _key && false == m_obj_order.loadFromDB(_key))
                    {
                        KnDevexpressFunc.showMessage("주문 정보를 불러올 수 없습니다.", MessageBoxIcon.Warning);
                        m_obj_order.initObj();
                    }
                    break;

                case ADD_FROM_TYPE.COPY:
                    if (0 < _key)
                    {
                        ObjOrder _src = new ObjOrder();
                        // When the source order cannot be loaded, the empty order from the reset
                        // is kept.
                        if (_src.loadFromDB(_key))
                        {
                            setOrderCopyData(_src);
                        }
                    }
                    break;

                case ADD_FROM_TYPE.CALL:
                    // The order is filled from the call only when the call loads. Otherwise the
                    // dialog opens as an empty new order.
                    if (0 < _key && m_obj_call.loadFromDB(_key))
                    {
                        setOrderFromCallData();
                    }
                    break;

                case ADD_FROM_TYPE.OTHER:
                default:
                    break;
            }

            // Anything not yet in the database takes its company and shop from the login. Its call
            // time defaults to now unless the copy or call branch already set one.
            if (0 >= m_obj_order.order_id)
            {
                m_obj_order.company_id = AppCore.Instance.LoginUserCompanyID;
                m_obj_order.shop_id = AppCore.Instance.LoginUserShopID;
                if (DateTime.MinValue == m_obj_order.call_datetime)
                {
                    m_obj_order.call_datetime = AppCore.Instance.LocalDateTime;
                }
            }

            // 전화주문/복사 : 좌표가 있으면 배달료를 다시 구함
            if (0 >= m_obj_order.order_id && 0 != m_obj_order.arv_locate_crypt_x && 0 != m_obj_order.arv_locate_crypt_y)
            {
                // Runs only for new orders with both coordinates non-zero. Edited orders keep
                // their stored cost.
                setobject_cost(true);
            }

            // A positive order_id means editing, so the title reads 배달수정; otherwise it reads 배달요청.
            label_title.Text = (0 < m_obj_order.order_id) ? "배달수정" : "배달요청";

            // 예약 시간 초기화 (setDlgControlData 가 주문에 맞게 다시 설정)
            ctr_check_use_state_1.Checked = false;
            ctr_dte_state_1.Time = DateTime.MinValue;
            listbox_shop_request_memo.Visible = false;
            show_ucKeyboard(false);

            // Runs after the object is fully prepared so the controls show the loaded, copied or
            // call-derived values.
            setDialogData();

            // Placed after the order is ready because the map is centred on the order's
            // coordinates.
            setDlgMap();
            ucAddressJiBun.initViewControl();

            textedit_customer_phone.Focus();
            textedit_customer_phone.SelectAll();
        }

        /// <summary>
        /// 주문 복사 : 고객/도착지/금액 정보만 새 주문으로 가져온다.
        /// </summary>
        private void setOrderCopyData(ObjOrder _src)
        {
            // initObj followed by setObj starts from a clean object before the source fields are
            // taken. The resets below strip identity, state, timestamps, driver and payment
            // progress so the save creates a fresh order.
            m_obj_order.initObj();
            m_obj_order.setObj(_src);

            // order_id 0 makes saveObject treat this as new, so the bundle count applies and the
            // title shows 배달요청.
            m_obj_order.order_id = 0;
            m_obj_order.order_num = "";
            m_obj_order.order_biz_date = 0;
            m_obj_order.state_cd = 0;
            m_obj_order.edit_lock = 0;
            m_obj_order.bind_order_id = 0;
            m_obj_order.order_flag = 0;
            m_obj_order.extern_code = "";
            m_obj_order.extern_data_string = "";
            m_obj_order.order_proc_report_info = "";
            m_obj_order.setExtraFlagImage(ObjOrder.EXTRA_FLAG_FOOD_READY, false);

            m_obj_order.call_datetime = AppCore.Instance.LocalDateTime;
            m_obj_order.date_0 = DateTime.MinValue;
            m_obj_order.date_1 = DateTime.MinValue;
            m_obj_order.date_2 = DateTime.MinValue;
            m_obj_order.date_3 = DateTime.MinValue;
            m_obj_order.date_4 = DateTime.MinValue;
            m_obj_order.date_5 = DateTime.MinValue;
            m_obj_order.date_6 = DateTime.MinValue;
            m_obj_order.date_7 = DateTime.MinValue;

            m_obj_order.driver_id = 0;
            m_obj_order.driver_name = "";
            m_obj_order.driver_contact_num = "";
            m_obj_order.driver_company_name = "";
            m_obj_order.driver_message = "";
            m_obj_order.driver_order_flag = 0;
            m_obj_order.cancel_user_login_id = "";
            m_obj_order.cancel_reason = "";
            m_obj_order.customer_pay_card_amount = 0;
            m_obj_order.customer_pay_cash_amount = 0;
            m_obj_order.customer_pay_step = 0;
            m_obj_order.order_payment_state = 0;
            // The copy's original and current payment types start out equal.
            m_obj_order.original_customer_pay_type_cd = m_obj_order.customer_pay_type_cd;

            m_obj_order.company_id = AppCore.Instance.LoginUserCompanyID;
            m_obj_order.shop_id = AppCore.Instance.LoginUserShopID;
        }

        /// <summary>
        /// 전화주문(ObjShopCall) → 배달요청 주문
        /// </summary>
        private void setOrderFromCallData()
        {
            // The caller number serves as both the caller id and the arrival phone.
            m_obj_order.caller_id = m_obj_call.m_caller_id;
            m_obj_order.arv_person_tel_num = m_obj_call.m_caller_id;
            m_obj_order.arv_locate_name = m_obj_call.m_arv_locate_name;
            m_obj_order.arv_locate_address = m_obj_call.m_arv_locate_address;
            m_obj_order.arv_locate_alternative_address = m_obj_call.m_arv_locate_alternative_address;
            m_obj_order.arv_locate_memo = m_obj_call.m_arv_locate_memo;
            m_obj_order.arv_locate_crypt_x = m_obj_call.m_arv_locate_crypt_x;
            m_obj_order.arv_locate_crypt_y = m_obj_call.m_arv_locate_crypt_y;
            m_obj_order.shop_request_memo = m_obj_call.m_customer_request_memo;
            m_obj_order.customer_cost = m_obj_call.m_customer_cost;
            m_obj_order.customer_additional_cost = m_obj_call.m_customer_additional_cost;

            // 전화주문에서 이미 계산완료(결제)된 주문은 선결제
            if (1 == m_obj_call.m_customer_pay_step_cd)
            {
                m_obj_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.PRE_PAYMENT;
            }
            else
            {
                m_obj_order.customer_pay_type_cd = m_obj_call.m_customer_pay_type_cd;
            }
            // The original payment type is set after the pre-payment decision above, so both
            // fields hold the same value.
            m_obj_order.original_customer_pay_type_cd = m_obj_order.customer_pay_type_cd;
            // A call without a recorded time gets the current local time.
            m_obj_order.call_datetime = (DateTime.MinValue == m_obj_call.m_call_datetime) ? AppCore.Instance.LocalDateTime : m_obj_call.m_call_datetime;

            // 저장 버튼에서 전화주문을 '배달요청' 상태로 바꾼다 (btn_save_Click)
            m_obj_call.m_call_state_flag = 1;
        }
        #endregion

        #region 화면 보조
        /// <summary>
        /// 묶음배송 (화물건수) 입력을 보이거나 숨긴다.
        /// </summary>
        public void ctr_group_bundle_Visible(bool _is_visible)
        {
            ctr_lbl_bundle.Visible = _is_visible;
            ctr_lbl_bundle_description.Visible = _is_visible;
            combobox_order_count.Visible = _is_visible;

            if (!_is_visible)
            {
                // Resetting to key "1" means the bundle count starts at a single order whenever
                // the group is shown again.
                KnDevexpressFunc.ComboBoxSetSelectByKey(combobox_order_count, "1", true);
            }
        }

        /// <summary>
        /// 지도 : 사용 설정이면 주문 좌표 (없으면 가게, 대리점 좌표) 로 연다.
        /// </summary>
        public void setDlgMap()
        {
            ModelDevice _device = new ModelDevice();
            // The setting is read per login id and defaults to 1. A stored 0 hides the map and
            // skips loading any URL.
            if (_device.readConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "check_map", 1) == 0)
            {
                web_map.Visible = false;
                return;
            }
            web_map.Visible = true;

            double _x = m_obj_order.arv_locate_crypt_x;
            double _y = m_obj_order.arv_locate_crypt_y;
            // Coordinates fall back from the order to the shop, then to the company. Only (0,0)
            // counts as missing, so a point with one zero coordinate is used as it is.
            if (0 == _x && 0 == _y)
            {
                _x = AppCore.Instance.LoginShopObj.locate_crypt_x;
                _y = AppCore.Instance.LoginShopObj.locate_crypt_y;
            }
            if (0 == _x && 0 == _y)
            {
                _x = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
                _y = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
            }

            // A bad map URL is logged only, and the dialog still opens.
            try
            {
                web_map.Url = new Uri(getMapUrl(_x, _y));
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("FormDlgDeliveryOrderAdd setDlgMap", ex.Message));
            }
        }

        /// <summary>
        /// 설정메모 목록 (배달메모 설정의 메모) 을 다시 읽는다.
        /// </summary>
        public void create_listbox_shop_request_memo()
        {
            // Cleared and hidden first so a failed load leaves an empty list.
            listbox_shop_request_memo.Items.Clear();
            listbox_shop_request_memo.Visible = false;

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                    {
                        return;
                    }

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    DataTable dt = conn.execDatatableProcedure("csp_ShopDeliveryMemo_ObjLoad");
                    if (dt == null)
                    {
                        return;
                    }

                    foreach (DataRow row in dt.Rows)
                    {
                        // Memos are trimmed, and blank ones are skipped.
                        string memo = KnUtil.getDataRowString(row, "delivery_memo").Trim();
                        if (memo.Length > 0)
                        {
                            listbox_shop_request_memo.Items.Add(memo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("FormDlgDeliveryOrderAdd create_listbox_shop_request_memo", ex.Message));
            }

            // Reached after a full load or a caught exception. An empty list disables the memo
            // button.
            button_shop_request_memo_list.Enabled = (0 < listbox_shop_request_memo.ItemCount);
        }

        /// <summary>
        /// 제목줄에 표시하는 접수 번호
        /// </summary>
        public void btn_min_cnt(int _num)
        {
            // closeDialog parses this text back to an int when it recalculates the main form's
            // highest open number.
            btn_min_count.Text = _num.ToString();
        }

        /// <summary>
        /// 창 풀 안에서의 번호 (최소화 위치)
        /// </summary>
        public void btn_form_cnt(int _num)
        {
            // Sent as the key of the MIN_LIST callback when the dialog is minimised.
            m_form_cnt = _num;
        }
        #endregion

        #region saveObject 저장
        /// <summary>
        /// 화면 값으로 주문을 만들어 저장한다 (화물건수만큼 등록).
        /// </summary>
        /// <param name="isReserve">대기(0) 주문을 요청시간 버튼으로 접수(2) 하는 경우</param>
        private void saveObject(bool isReserve)
        {
            if (!setDlgObjectData())
            {
                return;
            }

            // Decided once before the loop, because order_id changes meaning during repeated
            // saves.
            bool is_new = (0 >= m_obj_order.order_id);
            int total_count = 1;
            // The bundle count applies only to new orders with the combo visible and enabled. A
            // missing or zero key becomes 1, and key "3" gives three saves.
            if (is_new && combobox_order_count.Visible && combobox_order_count.Enabled)
            {
                total_count = Math.Max(1, KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combobox_order_count)));
            }
            m_order_total_count = total_count;

            long last_order_id = 0;
            int saved_count = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                for (int idx = 1; idx <= total_count; idx++)
                {
                    m_order_count_idx = idx;
                    if (is_new)
                    {
                        // Cleared before each iteration so every pass of the loop is a new-order
                        // save.
                        m_obj_order.order_id = 0;
                    }

                    ObjProcedureResult ret = m_obj_order.saveToDB(idx, total_count);
                    // A null result or a ResultCode of 0 or less is a failure, and the dialog
                    // stays open. For example, if the third of three saves fails, the message
                    // reads "3건 중 2건만 저장되었습니다." followed by the error.
                    if (ret == null || ret.ResultCode <= 0)
                    {
                        string msg = (ret == null || string.IsNullOrEmpty(ret.ResultMessage)) ? "주문 저장에 실패하였습니다." : ret.ResultMessage;
                        if (0 < saved_count)
                        {
                            msg = string.Format("{0}건 중 {1}건만 저장되었습니다.\n{2}", total_count, saved_count, msg);
                        }
                        KnDevexpressFunc.showMessage(msg, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (0 < last_order_id && m_dlg_callback != null)
                        {
                            m_dlg_callback(CALLBACK_TYPE.CHANGE_OBJ, last_order_id);
                        }
                        return;
                    }

                    // New orders take their id from ResultValue, while edits keep the existing id.
                    // The parent is notified after each successful save.
                    last_order_id = is_new ? ret.ResultValue : m_obj_order.order_id;
                    saved_count++;

                    if (m_dlg_callback != null && 0 < last_order_id)
                    {
                        m_dlg_callback(CALLBACK_TYPE.CHANGE_OBJ, last_order_id);
                    }
                }

                // 대기 주문을 요청시간으로 접수
                if (!is_new && isReserve)
                {
                    ObjProcedureResult ret = changeOrderStateAccept(m_obj_order.order_id, m_obj_order.shop_request_time);
                    if (ret == null || ret.ResultCode <= 0)
                    {
                        KnDevexpressFunc.showMessage((ret == null || string.IsNullOrEmpty(ret.ResultMessage)) ? "접수 처리에 실패하였습니다." : ret.ResultMessage,
                            "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (m_dlg_callback != null)
                    {
                        m_dlg_callback(CALLBACK_TYPE.CHANGE_OBJ, m_obj_order.order_id);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and the dialog stays open. The finally block still
                // restores the cursor.
                AppCore.detectException(ex.Message, false, false);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Reached only when every save, and the optional accept, has succeeded.
            closeDialog(DialogResult.OK);
        }

        /// <summary>
        /// 화면의 값을 주문 객체에 옮기고 검사한다.
        /// </summary>
        private bool setDlgObjectData()
        {
            string phone = KnUtil.getDigitString(KnUtil.parseNormalString(textedit_customer_phone.Text));
            m_obj_order.arv_person_tel_num = phone;
            // A new order without a caller id uses the entered phone as the caller.
            if (0 >= m_obj_order.order_id && string.IsNullOrEmpty(m_obj_order.caller_id))
            {
                m_obj_order.caller_id = phone;
            }

            m_obj_order.arv_locate_name = KnUtil.parseNormalString(textedit_arv_locate_name.Text);
            m_obj_order.arv_locate_memo = KnUtil.parseNormalString(textedit_arv_locate_memo.Text);
            m_obj_order.shop_request_memo = KnUtil.parseNormalString(textedit_shop_request_memo.Text);

            // The money-formatted editor values are parsed to int.
            m_obj_order.customer_cost = KnUtil.formatInt32FromMoneyFormat(string.Format("{0}", textedit_customer_cost.EditValue));
            m_obj_order.customer_taxfree_cost = KnUtil.formatInt32FromMoneyFormat(string.Format("{0}", textedit_customer_taxfree_cost.EditValue));

            // Cash wins if both cash and card are checked. With neither checked, the order is
            // pre-paid.
            if (checkEdit_cash.Checked)
            {
                m_obj_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.CASH;
            }
            else if (checkEdit_card.Checked)
            {
                m_obj_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.CARD;
            }
            else
            {
                m_obj_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.PRE_PAYMENT;
            }

            m_obj_order.setExtraFlagImage(ObjOrder.EXTRA_FLAG_FOOD_AFTER, checkEdit_food_after.Checked);

            // 접수예약
            if (ctr_check_use_state_1.Checked && DateTime.MinValue != ctr_dte_state_1.Time)
            {
                // The reservation time is kept only when the checkbox is on and a time is set.
                // Otherwise date_1 is cleared.
                m_obj_order.date_1 = ctr_dte_state_1.Time;
            }
            else
            {
                m_obj_order.date_1 = DateTime.MinValue;
            }

            m_obj_order.company_id = AppCore.Instance.LoginUserCompanyID;
            m_obj_order.shop_id = AppCore.Instance.LoginUserShopID;
            if (DateTime.MinValue == m_obj_order.call_datetime)
            {
                m_obj_order.call_datetime = AppCore.Instance.LocalDateTime;
            }

            // 검사
            if (string.IsNullOrEmpty(m_obj_order.arv_locate_address) && string.IsNullOrEmpty(m_obj_order.arv_locate_alternative_address))
            {
                // Only the address fields set by the address search count. A typed name alone
                // fails this check.
                KnDevexpressFunc.showMessage("도착지 주소를 검색하여 선택해 주십시오.", MessageBoxIcon.Warning);
                textedit_arv_locate_name.Focus();
                return false;
            }
            // Negative amounts are rejected, but zero is allowed.
            if (0 > m_obj_order.customer_cost || 0 > m_obj_order.customer_taxfree_cost)
            {
                KnDevexpressFunc.showMessage("금액을 확인하세요.", MessageBoxIcon.Warning);
                textedit_customer_cost.Focus();
                return false;
            }
            if (!isVailDataToSave((ObjOrder.STATE_TYPE)m_obj_order.state_cd, (ObjOrder.ORDER_TYPE)m_obj_order.order_type_cd))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 대기(0) 주문 → 접수(2), 요청시간(분)
        /// </summary>
        private ObjProcedureResult changeOrderStateAccept(long _order_id, int _request_time)
        {
            // The result starts with ResultCode 0, so when the connection does not open,
            // saveObject treats the call as a failure.
            ObjProcedureResult ret = new ObjProcedureResult(0, 0L, "");
            using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
            {
                if (conn.openDB())
                {
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("order_id", _order_id);
                    // The procedure is asked to change the state from 0 to 2. The request time
                    // travels in extra_data_int.
                    conn.addParameter("req_old_state_cd", (int)ObjOrder.STATE_TYPE.ORDER_STATE_0);
                    conn.addParameter("req_new_state_cd", (int)ObjOrder.STATE_TYPE.ORDER_STATE_2);
                    conn.addParameter("extra_data_int", _request_time);
                    conn.addParameter("extra_data_var", "");
                    DataTable dt = conn.execDatatableProcedure("csp_Order_StateChange5");
                    ret.setResult(dt);
                }
            }
            return ret;
        }
        #endregion

        #region closeDialog 닫기 (창 풀에 숨김)
        /// <summary>
        /// 다이얼로그를 닫는다. 창은 풀에 남아 다음 접수에 다시 쓰인다.
        /// </summary>
        public void closeDialog(DialogResult _result)
        {
            // DialogResult is set only for a modal show.
            if (this.Modal)
            {
                this.DialogResult = _result;
            }

            // Without a handle there is nothing to hide, so the form is only marked as not shown.
            if (!this.IsHandleCreated)
            {
                Is_Show = false;
                return;
            }

            try
            {
                this.SuspendLayout();

                // A minimised dialog is restored to its saved size so the next open starts at full
                // size.
                if (m_form_min_Flag)
                {
                    if (0 != m_form_Width && 0 != m_form_Height)
                    {
                        this.Size = new Size(m_form_Width, m_form_Height);
                    }
                    m_form_min_Flag = false;
                }

                FormMain main_form = AppCore.Instance.Mainform;
                if (main_form != null)
                {
                    // The form is moved 10000 px beyond the main form and made fully transparent.
                    // This hides it while keeping it alive in the pool.
                    this.Location = new Point(main_form.Location.X - 10000, main_form.Location.Y - 10000);
                }
                this.Opacity = 0;
                this.ResumeLayout(true);

                // 접수 번호 정리 (FormMain 의 창 번호)
                if (main_form != null && Is_Show)
                {
                    // Runs only when this dialog holds the highest number; the highest number
                    // among the other shown dialogs becomes the new value. For example, with 1, 2
                    // and 3 open, closing 3 sets it to 2, while closing 2 leaves it at 3.
                    if (main_form.m_delivery_num_cnt == KnUtil.parseInt32(btn_min_count.Text))
                    {
                        int num_cnt = 0;
                        foreach (FormDlgDeliveryOrderAdd form in main_form.m_list_dlg_delivery_order_add)
                        {
                            if (form == this || !form.Is_Show)
                            {
                                continue;
                            }
                            int num = KnUtil.parseInt32(form.btn_min_count.Text);
                            if (num_cnt <= num)
                            {
                                num_cnt = num;
                            }
                        }
                        main_form.m_delivery_num_cnt = num_cnt;
                    }

                    // The open-dialog count drops by one. When it reaches zero, both counters
                    // restart at 0.
                    main_form.m_delivery_cnt--;
                    if (main_form.m_delivery_cnt <= 0)
                    {
                        main_form.m_delivery_cnt = 0;
                        main_form.m_delivery_num_cnt = 0;
                    }
                }

                // Set only after the counters are updated, because the block above runs only while
                // Is_Show is true.
                Is_Show = false;

                // 열린 팝업 닫기
                hideOrderPopups();

                // 다음 사용을 위해 초기화
                resetOrderState();
                // Every input is cleared so the next open from the pool starts empty.
                m_add_from_type = ADD_FROM_TYPE.ORDER;
                textedit_customer_phone.Text = "";
                textedit_arv_locate_name.Text = "";
                textedit_arv_locate_memo.Text = "";
                textedit_shop_request_memo.Text = "";
                textedit_customer_cost.EditValue = 0;
                textedit_customer_taxfree_cost.EditValue = 0;
                checkEdit_food_after.Checked = false;
                ctr_check_use_state_1.Checked = false;
                KnDevexpressFunc.ComboBoxSetSelectByKey(combobox_order_count, "1", true);

                if (main_form != null)
                {
                    main_form.Activate();
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("FormDlgDeliveryOrderAdd closeDialog", ex.Message));
            }
        }

        private void FormDlgDeliveryOrderAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are intercepted. Other close reasons, such as application
            // exit, proceed normally.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            if (!this.IsHandleCreated)
            {
                return;
            }

            // 창 풀의 창은 닫지 않고 숨긴다
            e.Cancel = true;
            closeDialog(DialogResult.Cancel);
        }
        #endregion

        #region 최소화 / 창 이동
        /// <summary>
        /// 최소화 : 작은 줄로 줄여 화면 아래에 놓고 (FormMain 이 위치를 정함), 다시 누르면 원래대로.
        /// </summary>
        private void btn_min_Click(object sender, EventArgs e)
        {
            // Minimising saves the size and position, which a second click restores. With a parent
            // callback the parent places the strip; without one the form shrinks in place to
            // 110x40.
            if (!m_form_min_Flag)
            {
                m_form_Width = this.Width;
                m_form_Height = this.Height;
                m_form_X = this.Location.X;
                m_form_Y = this.Location.Y;
                m_form_min_Flag = true;

                hideOrderPopups();

                btn_min.AppearanceHovered.Image = Properties.Resources.common_button_min_click;
                btn_min.AppearancePressed.Image = Properties.Resources.common_button_min_over;

                if (m_dlg_callback != null)
                {
                    m_dlg_callback(CALLBACK_TYPE.MIN_LIST, m_form_cnt);
                }
                else
                {
                    this.Size = new Size(110, 40);
                }
            }
            else
            {
                m_form_min_Flag = false;

                // The hover and pressed images swap back to their normal assignment when the form
                // is restored.
                btn_min.Appearance.Image = Properties.Resources.delivery_button_min;
                btn_min.AppearanceHovered.Image = Properties.Resources.common_button_min_over;
                btn_min.AppearancePressed.Image = Properties.Resources.common_button_min_click;

                if (0 != m_form_Width && 0 != m_form_Height)
                {
                    this.Size = new Size(m_form_Width, m_form_Height);
                }
                this.Location = new Point(m_form_X, m_form_Y);
                this.BringToFront();
                this.Activate();
            }
        }

        /// <summary>
        /// 주문·호출 객체와 묶음 주문 상태 초기화
        /// </summary>
        private void resetOrderState()
        {
            // Shared by opening and closing so both start from empty order and call objects and a
            // single-order bundle state.
            m_obj_order.initObj();
            m_obj_call.initObj();
            m_order_bind_order_id = 0;
            m_order_count_idx = 1;
            m_order_total_count = 1;
            m_button = "";
        }

        /// <summary>
        /// 열린 검색 팝업·키보드·요청사항 목록 닫기
        /// </summary>
        private void hideOrderPopups()
        {
            // The popups are hidden, not disposed, so they can be shown again.
            if (_formPopupAddressSearch != null && _formPopupAddressSearch.Visible)
            {
                _formPopupAddressSearch.Hide();
            }
            if (m_dlg_phone_num_search != null && m_dlg_phone_num_search.Visible)
            {
                m_dlg_phone_num_search.Hide();
            }
            show_ucKeyboard(false);
            listbox_shop_request_memo.Visible = false;
        }

        /// <summary>
        /// 제목줄을 끌어 창을 옮긴다.
        /// </summary>
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button press on the caption starts a drag.
                dragFormByCaption(sender as Control);
            }
        }
        #endregion
    }
}
