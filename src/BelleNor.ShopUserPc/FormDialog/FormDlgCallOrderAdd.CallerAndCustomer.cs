/*
 * Turns an incoming caller number into a new phone order and shows it. newOrderFromCid resets the
 * order, keeps the signal text and its digits, and fills customer and address fields from the
 * first row of csp_Shop_Cid_CustomerFind. setDlgCidData then paints those values, centres the map
 * and saves a CID record whose new id goes to CallOrderCallback, so it must run after
 * newOrderFromCid, whose m_cid_* fields and order state it reads. Other handlers let the user
 * retype the phone number, copy an old order's address, shrink the window to a small bar and drag
 * it by its caption. Delivery cost is recomputed through setobject_cost only when both destination
 * coordinates are nonzero.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 전화주문 다이얼로그 : 발신번호(CID) 로 새 주문 열기, 고객/주소 표시, 최소화, 창 이동
    /// </summary>
    public partial class FormDlgCallOrderAdd : FormDlgBase
    {
        // CID 로 찾은 고객 (CID 기록에 남김)
        private int m_cid_customer_id = 0;
        /// <summary>
        /// Customer text from the lookup. It becomes caller_customer_info in the CID record, and
        /// when empty the record uses the address and memo instead.
        /// </summary>
        private string m_cid_customer_info = "";
        /// <summary>
        /// Last order id from the lookup, saved as caller_order_id in the CID record.
        /// </summary>
        private long m_cid_last_order_id = 0;
        /// <summary>
        /// Signal after parseNormalString. It is kept whole as the order's caller_line and the
        /// record's signal, while only its digits become caller_id.
        /// </summary>
        private string m_cid_signal = "";

        #region CID
        /// <summary>
        /// 발신번호로 새 전화주문을 만든다. 아는 고객(고객목록, 지난 전화주문, 지난 배달주문) 이면 주소를 채운다.
        /// </summary>
        private void newOrderFromCid(string _cid)
        {
            // Everything is reset first so an empty or failed lookup cannot leave values from the
            // previous caller.
            m_obj_ShopCall.initObj();
            m_cid_customer_id = 0;
            m_cid_customer_info = "";
            m_cid_last_order_id = 0;
            m_cid_signal = KnUtil.parseNormalString(_cid);

            string caller_id = KnUtil.getDigitString(m_cid_signal);

            m_obj_ShopCall.m_caller_line = m_cid_signal;
            m_obj_ShopCall.m_caller_id = caller_id;
            m_obj_ShopCall.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopCall.m_call_datetime = AppCore.Instance.LocalDateTime;
            m_obj_ShopCall.m_call_type_cd = (int)ObjShopCall.CALL_TYPE.SHOP_CALL;

            // With no digits the order keeps only line, shop, time and type, and no lookup or
            // delivery cost is done.
            if (caller_id.Length == 0)
            {
                return;
            }

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // A connection that will not open returns from the whole method, so the cost
                    // step below is skipped too.
                    if (!conn.openDB())
                    {
                        return;
                    }

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("caller_id", caller_id);
                    DataTable dt = conn.execDatatableProcedure("csp_Shop_Cid_CustomerFind");
                    // No row means an unknown caller: the m_cid_* fields stay at zero and the cost
                    // step is skipped.
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        return;
                    }

                    // Only the first row is used even if the procedure returns several.
                    DataRow row = dt.Rows[0];
                    m_cid_customer_id = KnUtil.getDataRowInt32(row, "customer_id");
                    m_cid_last_order_id = KnUtil.getDataRowInt64(row, "last_order_id");
                    m_cid_customer_info = KnUtil.getDataRowString(row, "customer_info");

                    m_obj_ShopCall.m_arv_locate_name = KnUtil.getDataRowString(row, "arv_locate_name");
                    m_obj_ShopCall.m_arv_locate_address = KnUtil.getDataRowString(row, "arv_locate_address");
                    m_obj_ShopCall.m_arv_locate_alternative_address = KnUtil.getDataRowString(row, "arv_locate_alternative_address");
                    m_obj_ShopCall.m_arv_locate_memo = KnUtil.getDataRowString(row, "arv_locate_memo");
                    m_obj_ShopCall.m_arv_locate_crypt_x = KnUtil.getDataRowDouble(row, "arv_locate_crypt_x");
                    m_obj_ShopCall.m_arv_locate_crypt_y = KnUtil.getDataRowDouble(row, "arv_locate_crypt_y");
                    m_obj_ShopCall.m_customer_request_memo = KnUtil.getDataRowString(row, "customer_request_memo");
                    m_obj_ShopCall.m_order_count_accept = KnUtil.getDataRowInt32(row, "order_count_accept");
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, and the method goes on to the cost check with
                // whatever fields were set before the failure.
                KnLog.writeLog(KnUtil.getErrorMessageString("FormDlgCallOrderAdd newOrderFromCid", ex.Message));
            }

            // 주소가 있으면 배달료 계산
            if (0 != m_obj_ShopCall.m_arv_locate_crypt_x && 0 != m_obj_ShopCall.m_arv_locate_crypt_y)
            {
                // Reached only after a found row or a caught exception, since every early return
                // above leaves the method.
                setobject_cost();
            }
        }

        /// <summary>
        /// CID 화면 표시 (고객 구분, 지도) 와 CID 수신 기록 (csp_Shop_Cid_ObjSave).
        /// </summary>
        public void setDlgCidData()
        {
            // A caller counts as known if any one of the three holds. For example, no customer id
            // and zero accepted orders but a stored address still gives known, so call_flag
            // becomes 1.
            bool is_known = (0 < m_cid_customer_id) || (0 < m_obj_ShopCall.m_order_count_accept)
                || !string.IsNullOrEmpty(m_obj_ShopCall.m_arv_locate_address);
            // The control takes "is new", hence the negation.
            setDlgControlCustomer(!is_known, m_obj_ShopCall.m_caller_id);
            setDlgControlAddress();
            setDlgContrlDeliveryCost();

            if (0 != m_obj_ShopCall.m_arv_locate_crypt_x && 0 != m_obj_ShopCall.m_arv_locate_crypt_y)
            {
                setMapCenter(m_obj_ShopCall.m_arv_locate_crypt_x, m_obj_ShopCall.m_arv_locate_crypt_y);
            }

            // CID 기록
            m_obj_ShopCid.initObj();
            m_obj_ShopCid.shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopCid.signal = m_cid_signal;
            m_obj_ShopCid.call_flag = is_known ? 1 : 0;
            m_obj_ShopCid.caller_line = m_obj_ShopCall.m_caller_line;
            m_obj_ShopCid.caller_id = m_obj_ShopCall.m_caller_id;
            m_obj_ShopCid.caller_customer_id = m_cid_customer_id;
            // Fallback joins address and memo with a space and trims it, so if both are empty the
            // result is an empty string.
            m_obj_ShopCid.caller_customer_info = string.IsNullOrEmpty(m_cid_customer_info)
                ? (m_obj_ShopCall.m_arv_locate_address + " " + m_obj_ShopCall.m_arv_locate_memo).Trim()
                : m_cid_customer_info;
            m_obj_ShopCid.caller_order_id = m_cid_last_order_id;
            m_obj_ShopCid.extra_data = m_obj_ShopCall.m_order_count_accept;

            // A positive ResultCode means the record was saved, and ResultValue is then taken as
            // its id.
            ObjProcedureResult ret = m_obj_ShopCid.saveToDB();
            if (ret != null && 0 < ret.ResultCode)
            {
                m_obj_ShopCid.nid = ret.ResultValue;
                // The id is stored even when zero, but the owner is told only about a positive id.
                if (CallOrderCallback != null && 0 < ret.ResultValue)
                {
                    CallOrderCallback(CALLBACK_TYPE.CHANGE_CID, ret.ResultValue);
                }
            }
            else
            {
                // A null result is logged with an empty message.
                KnLog.writeLog(string.Format("CID 기록 실패 : {0} {1}", m_obj_ShopCall.m_caller_id, ret == null ? "" : ret.ResultMessage));
            }

            // A known caller already has an address, so focus goes to the cost field. A new caller
            // starts at the name field.
            if (is_known)
            {
                textedit_customer_cost.Focus();
            }
            else
            {
                textedit_arv_locate_name.Focus();
            }
        }
        #endregion

        #region 화면 보조
        /// <summary>
        /// 주소 칸을 전화주문 객체 값으로 채운다.
        /// </summary>
        private void setDlgControlAddress()
        {
            textedit_arv_locate_name.Text = m_obj_ShopCall.m_arv_locate_name;
            textedit_arv_locate_address.Text = m_obj_ShopCall.m_arv_locate_address;
            textEdit_arv_locate_memo.Text = m_obj_ShopCall.m_arv_locate_memo;
        }

        /// <summary>
        /// 고객 전화번호와 신규/기존 고객 구분을 표시한다.
        /// </summary>
        private void setDlgControlCustomer(bool _is_new, string _phone)
        {
            textedit_customer_phone.Text = KnUtil.parseNormalString(_phone);
            // With no phone the type text is blank, yet the colour below is still set from
            // _is_new.
            if (string.IsNullOrEmpty(_phone))
            {
                textedit_customer_type.Text = "";
            }
            else
            {
                textedit_customer_type.Text = _is_new ? "신규고객" : "기존고객";
            }
            textedit_customer_type.ForeColor = _is_new ? Color.Blue : Color.Red;
            textEdit_call_count.Text = m_obj_ShopCall.m_order_count_accept.ToString();
        }

        /// <summary>
        /// 도착지 좌표로 배달료를 구해 전화주문 객체에 넣는다.
        /// </summary>
        private void setobject_cost()
        {
            ObjShopOrderDeliveryCost shop_cost = new ObjShopOrderDeliveryCost();
            m_obj_ShopCall.m_delivery_distance = 0;
            m_obj_ShopCall.m_delivery_ratio_distance = 0;

            // Cost runs from the logged-in shop's coordinates to the order's destination, using
            // the order's customer cost. Every result field is then copied into the order.
            shop_cost.loadDeliveryCostFromDB(AppCore.Instance.LoginUserShopID, m_obj_ShopCall.m_customer_cost,
                AppCore.Instance.LoginShopObj.locate_crypt_x, AppCore.Instance.LoginShopObj.locate_crypt_y,
                m_obj_ShopCall.m_arv_locate_crypt_x, m_obj_ShopCall.m_arv_locate_crypt_y, 0, 0, 0, 0,
                m_obj_ShopCall.m_arv_locate_name, m_obj_ShopCall.m_arv_locate_address,
                m_obj_ShopCall.m_arv_locate_alternative_address, m_obj_ShopCall.m_arv_locate_memo, 0);

            m_obj_ShopCall.m_delivery_cost = shop_cost.delivery_cost;
            m_obj_ShopCall.m_delivery_cost_tax_amount = shop_cost.delivery_cost_tax_amount;
            m_obj_ShopCall.m_margin_cost = shop_cost.margin_cost;
            m_obj_ShopCall.m_margin_vat = shop_cost.margin_vat;
            m_obj_ShopCall.m_delivery_distance = shop_cost.delivery_distance;
            m_obj_ShopCall.m_delivery_ratio_distance = shop_cost.delivery_ratio_distance;

            // A null cost message is shown as empty text.
            ctr_lbl_shop_cost_memo_simple.Text = shop_cost.cost_info_message ?? "";
        }

        /// <summary>
        /// 전화번호로 지난 주문 고객을 찾는 팝업
        /// </summary>
        private void showCustomerPhoneSearch(string _phone)
        {
            // The search popup opens at a fixed offset of 90, 75 from the dialog's top-left
            // corner.
            FormPopupPhoneNumSearch.Location = new Point(this.Location.X + 90, this.Location.Y + 75);
            FormPopupPhoneNumSearch.SearchData(_phone);
        }

        /// <summary>
        /// 제목줄에 표시하는 접수 번호
        /// </summary>
        public void btn_min_cnt(int _num)
        {
            btn_min_count.Text = _num.ToString();
        }

        /// <summary>
        /// 창 풀 안에서의 번호 (최소화 위치)
        /// </summary>
        public void btn_form_cnt(int _num)
        {
            // This number is sent with the MIN_LIST callback when the window is minimized.
            m_form_cnt = _num;
        }
        #endregion

        #region 이벤트
        private void textedit_customer_phone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Handled stops Enter from going on to other handlers; the search button does the
            // work.
            e.Handled = true;
            button_customer_phone.PerformClick();
        }

        /// <summary>
        /// 번호를 바꾸면 그 번호의 지난 주문 목록을 다시 읽는다.
        /// </summary>
        private void textedit_customer_phone_Leave(object sender, EventArgs e)
        {
            // Same normalization as newOrderFromCid, so leaving the field with an unchanged number
            // reloads nothing.
            string phone = KnUtil.getDigitString(KnUtil.parseNormalString(textedit_customer_phone.Text));
            if (phone == m_obj_ShopCall.m_caller_id)
            {
                return;
            }

            m_obj_ShopCall.m_caller_id = phone;
            // An empty number clears the old-order grid and type label. m_caller_id is already set
            // to empty above.
            if (phone.Length == 0)
            {
                getGridViewOldDataSource().Clear();
                textedit_customer_type.Text = "";
                return;
            }

            SearchDataOldList();
            DataTable old = getGridViewOldDataSource();
            // After the reload, the old-order row count decides new versus existing customer.
            bool is_new = (old == null || old.Rows.Count == 0);
            // The accepted count is replaced only for an order not yet saved (m_call_id not
            // positive). For example, 3 old rows give a count of 3, while a saved call keeps its
            // stored count.
            if (0 >= m_obj_ShopCall.m_call_id)
            {
                m_obj_ShopCall.m_order_count_accept = is_new ? 0 : old.Rows.Count;
            }
            textedit_customer_type.Text = is_new ? "신규고객" : "기존고객";
            textedit_customer_type.ForeColor = is_new ? Color.Blue : Color.Red;
            textEdit_call_count.Text = m_obj_ShopCall.m_order_count_accept.ToString();
        }

        /// <summary>
        /// 지난 주문을 누르면 그 주문의 주소를 가져온다.
        /// </summary>
        private void gridView_customer_management_RowClick(object sender, RowClickEventArgs e)
        {
            // Negative handles (group or other non-data rows) and clicks other than left are
            // ignored.
            if (e.RowHandle < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }

            DataRow row = gridView_customer_management.GetDataRow(e.RowHandle);
            if (row == null)
            {
                return;
            }

            ObjShopCall old_call = new ObjShopCall();
            if (!old_call.setObj(row))
            {
                return;
            }

            m_obj_ShopCall.m_arv_locate_name = old_call.m_arv_locate_name;
            m_obj_ShopCall.m_arv_locate_address = old_call.m_arv_locate_address;
            m_obj_ShopCall.m_arv_locate_alternative_address = old_call.m_arv_locate_alternative_address;
            m_obj_ShopCall.m_arv_locate_memo = old_call.m_arv_locate_memo;
            m_obj_ShopCall.m_arv_locate_crypt_x = old_call.m_arv_locate_crypt_x;
            m_obj_ShopCall.m_arv_locate_crypt_y = old_call.m_arv_locate_crypt_y;
            // The request memo is copied only if the user left it blank, so a typed memo is never
            // overwritten.
            if (string.IsNullOrEmpty(KnUtil.parseNormalString(combo_customer_request_memo.Text)))
            {
                m_obj_ShopCall.m_customer_request_memo = old_call.m_customer_request_memo;
                combo_customer_request_memo.Text = old_call.m_customer_request_memo;
            }

            setDlgControlAddress();
            if (0 != m_obj_ShopCall.m_arv_locate_crypt_x && 0 != m_obj_ShopCall.m_arv_locate_crypt_y)
            {
                setMapCenter(m_obj_ShopCall.m_arv_locate_crypt_x, m_obj_ShopCall.m_arv_locate_crypt_y);
                setobject_cost();
            }
            setDlgContrlDeliveryCost();
        }
        #endregion

        #region 최소화 / 창 이동
        /// <summary>
        /// 최소화 : 작은 줄로 줄여 화면 아래에 놓고 (FormMain 이 위치를 정함), 다시 누르면 원래대로.
        /// </summary>
        private void btn_min_Click(object sender, EventArgs e)
        {
            // First click saves size and position and hides the popups. The next click restores
            // them.
            if (!m_form_min_Flag)
            {
                m_form_Width = this.Width;
                m_form_Height = this.Height;
                m_form_X = this.Location.X;
                m_form_Y = this.Location.Y;
                m_form_min_Flag = true;

                FormPopupAddressSearch.Hide();
                FormPopupPhoneNumSearch.Hide();
                FormPopupCalculationAmount.Hide();

                btn_min.AppearanceHovered.Image = Resources.common_button_min_click;
                btn_min.AppearancePressed.Image = Resources.common_button_min_over;

                // With an owner callback, the owner arranges the bar; without one, the window just
                // shrinks in place to 110 by 40.
                if (CallOrderCallback != null)
                {
                    CallOrderCallback(CALLBACK_TYPE.MIN_LIST, m_form_cnt);
                }
                else
                {
                    this.Size = new Size(110, 40);
                }
            }
            else
            {
                m_form_min_Flag = false;

                btn_min.Appearance.Image = Resources.call_button_min;
                btn_min.AppearanceHovered.Image = Resources.common_button_min_over;
                btn_min.AppearancePressed.Image = Resources.common_button_min_click;

                // A saved size of zero skips the size restore, but the position is still restored.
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
        /// 제목줄을 끌어 창을 옮긴다.
        /// </summary>
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // On Windows the drag uses the caption-drag message. Otherwise the form follows
                // the mouse moves on this panel until mouse up.
                dragFormByCaption(sender as Control);
            }
        }
        #endregion
    }
}
