/*
 * Turns print-job text from a shop program into an ObjOrder, and can also fill an order from a
 * JSON message. parsingOrderInputString splits the text into lines and runs private getters that
 * share one line cursor passed by ref. Each getter scans forward from the cursor and moves it past
 * what it used, so the fields are read in this order: address, alternative address, phone, total,
 * payment method, then date and time. After that the cursor is reset to search for the memo.
 * parseWndMessageJsonToOrder maps a JSON message onto an existing order; on failure it stores the
 * error and its input and writes them through saveExtendDataErrorLogToDB.
 */
using System;
using System.Linq;
using System.Text;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParserOrderInputShopAngel : ParserOrderInputBase
    {
        public ParserOrderInputShopAngel() { }

        public override PARSER_TYPE ParserType => PARSER_TYPE.SHOPANGEL;
        /// <summary>
        /// The start and end markers are two ASCII bytes each, ESC followed by '@' or 'i', so any
        /// ASCII-compatible default encoding yields the same two bytes.
        /// </summary>
        public override byte[] InputData_SOD => Encoding.Default.GetBytes("\x1B@");
        public override byte[] InputData_EOD => Encoding.Default.GetBytes("\x1Bi");            // 개행 전에 해야 함(일부 프린터는 문자 뒤에 개행이 들어가면 인식 못 함)
        
        /// <summary>
        /// Adds nothing to the base conversion of the raw buffer; whatever the base returns, null
        /// included, is returned as is.
        /// </summary>
        protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            ObjOrder new_order = base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
            return new_order;
        }

        /// <summary>
        /// Prefix for the order numbers built from this text, e.g. SA-78 followed by ten timestamp
        /// digits.
        /// </summary>
        public override string OrderNumHeadText => "SA-";
        /// <summary>
        /// Fills _des_obj from one print job's text and returns true; returns false for refused
        /// formats or when any step throws, and in that case fields set before the failure stay
        /// set.
        /// </summary>
        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            try
            {
                // KIS터미널에서 사용하는 주문 접수 형식
                if (_recv_data_string.IndexOf("영   수   증") > -1 || _recv_data_string.IndexOf("주  문  내  역 (포장)") > -1)
                    return false;
                // KIS터미널에서 사용하는 주문 취소 알림
                if (_recv_data_string.IndexOf("테이크아웃 주문입니다") > -1)
                    return false;

                // Splits only on LF, so CRLF text leaves a trailing CR on each line; the getters
                // strip it where they build values.
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                // Shared cursor: each getter starts at it and moves it forward, so a field printed
                // above the previous field's position is not found.
                int line_offset = 0;
                // Tells whether the text has a payment-method line; when it does, the pay type
                // comes from that line, otherwise from keywords in the request memo.
                bool is_provide_pay = _recv_data_string.IndexOf("결제방식") > -1;

                // 파싱
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, ref line_offset);
                // The address getter stops on the next ESC a 0 line without passing it, so this
                // getter starts on that line. Its marker opens the alternative address block,
                // which ends at the following marker line (left for the phone getter) or at a
                // dashed separator.
                _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(recv_data, ref line_offset);
                // Runs after both address blocks; if a customer-name line comes before the next
                // marker line, the phone stays empty and the cursor does not move.
                _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, ref line_offset);
                // A missing total gives 0 and leaves the cursor where the phone getter put it.
                _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, ref line_offset);
                if ( is_provide_pay)
                { 
                    // Scans forward from the total line. Each line without the payment-method
                    // label moves the cursor on, so if the label sits above the cursor the scan
                    // runs to the end and the date-time scan after it finds nothing.
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(recv_data, ref line_offset);
                    _des_obj.customer_pay_type_memo = "";
                }
                // A missing or unparsable date line gives the app's current local time, so
                // call_datetime is always filled from either the text or the clock.
                _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, ref line_offset);
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                // Order number is prefix, last two phone characters and the call time as
                // yyMMddHHmm; phone 01012345678 gives SA-78 plus ten timestamp digits. A phone of
                // two characters or fewer uses 00 instead.
                if (_des_obj.arv_person_tel_num.Length > 2)
                    _des_obj.extern_data_string = OrderNumHeadText + _des_obj.arv_person_tel_num.Substring(_des_obj.arv_person_tel_num.Length - 2, 2) + _des_obj.call_datetime.ToString("yyMMddHHmm");
                else
                    _des_obj.extern_data_string = OrderNumHeadText + "00" + _des_obj.call_datetime.ToString("yyMMddHHmm");
                line_offset = 5;
                // The memo is read only when the base search reports the serial-number line;
                // otherwise shop_request_memo keeps whatever value _des_obj already held.
                if ( setParsingValue_start_line( "일련번호", recv_data, ref line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, ref line_offset);   
                }
                _des_obj.arv_locate_memo = "";
                // Without a payment-method line the pay type is taken from the memo, and
                // customer_pay_type_memo is not touched on this path.
                if (!is_provide_pay)
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_by_request_memo(_des_obj.shop_request_memo);

                // Every field this text does not carry is reset to an empty or zero value, and the
                // order starts in the waiting state with no progress timestamps.
                _des_obj.state_cd = (int)ObjOrder.ORDER_STATE_CODE.WAITING;
                _des_obj.date_1 = DateTime.MinValue;
                _des_obj.date_2 = DateTime.MinValue;
                _des_obj.date_3 = DateTime.MinValue;
                _des_obj.date_4 = DateTime.MinValue;
                _des_obj.date_5 = DateTime.MinValue;
                _des_obj.date_6 = DateTime.MinValue;
                _des_obj.date_7 = DateTime.MinValue;

                _des_obj.shop_name = "";
                _des_obj.shop_request_time = 0;
                _des_obj.shop_request_option = 0;
                _des_obj.shop_cost = 0;

                _des_obj.customer_name = "";
                _des_obj.customer_additional_cost = 0;
                _des_obj.customer_additional_cost_memo = "";
                _des_obj.customer_request_option = 0;
                _des_obj.customer_request_time = 0;

                _des_obj.arv_locate_name = "";
                _des_obj.arv_person_memo = "";
                // Marks the order as produced by this text parser; the JSON path sets a different
                // code or none.
                _des_obj.extern_code = "AngelSoftParsing";
            }
            catch (Exception err)
            {
                // Any exception, e.g. from a Substring bound, is only logged, and the caller gets
                // false.
                KnLog.writeLog(err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the last 20 characters of the line at the cursor, trimmed, behind the order
        /// prefix, and moves the cursor past that line; a cursor at or past the end gives an empty
        /// string.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int len = sz_line.Length;
                if (len > -1)
                {
                    _line_offset = idx + 1;
                    string value = sz_line.Substring(len - 20, 20).Trim();
                    return OrderNumHeadText + value;
                }
            }
            return "";
        }

        /// <summary>
        /// Finds the first line from the cursor with the transaction date-time label and parses the
        /// text after its first colon, with commas removed. The cursor moves past that line only
        /// when a colon is found; a missing label or colon, or an unparsable value, gives the app's
        /// local time.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("거래일시");
                if (str_index != -1)
                {
                    str_index = sz_line.IndexOf(":");
                    if (str_index != -1)
                    {
                        str_index++;
                        int len = sz_line.Length;
                        if (len > -1)
                        {
                            _line_offset = idx + 1;
                            // Everything after the first colon on the line is kept, so the time's
                            // own colons stay in the parsed text as long as the label's colon
                            // comes first.
                            string str_datetime = sz_line.Substring(str_index, len - str_index).Trim().Replace(",", "");
                            DateTime result = DateTime.MinValue;
                            // A null provider means the current culture's date formats are used,
                            // and AssumeLocal treats a value without a zone as local time.
                            if ( DateTime.TryParse( str_datetime, null, System.Globalization.DateTimeStyles.AssumeLocal, out result) == false)
                            {
                                return AppCore.Instance.LocalDateTime;
                            }
                            return result;
                        }
                    }
                }
            }
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Returns the text after the first ESC a 0 marker on or after the cursor, trimmed, with
        /// hyphens removed and passed through KnUtil.getDigitString, and moves the cursor past that
        /// line.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("\u001Ba0");
                if (str_index == -1)
                {
                    // A customer-name line reached before any marker means the phone is absent:
                    // the result is empty and the cursor stays put.
                    if (sz_line.IndexOf("고객명") > -1)
                    {
                        return "";
                    }
                }
                else
                {
                    str_index += "\u001Ba0".Length;
                    int len = sz_line.Length;
                    if (len > -1)
                    {
                        _line_offset = idx + 1;
                        return KnUtil.getDigitString(sz_line.Substring(str_index, len - str_index).Trim().Replace("-", ""));
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Collects the first ESC a 0 block: the text after the marker on the opening line, then
        /// each following line whole, joined with no separator after removing ESC !, 0x10, CR and
        /// LF. The block ends at the next marker line or a 24-dash separator, and the cursor is
        /// left on that ending line so the next getter starts on it. With no ending line the
        /// collected text is dropped and the result is empty.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool parse_start_line = false;
            StringBuilder sb = new StringBuilder();
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = 0;
                if (parse_start_line == true)
                {
                    // The end test runs only after a block has started, so the opening line's own
                    // marker does not end the block.
                    if (sz_line.IndexOf("\u001Ba0") > -1 || sz_line.IndexOf( "------------------------") > -1)
                    {   // 끝
                        _line_offset = idx;
                        return sb.ToString().Trim().Replace( "\0", "");
                    }
                }
                string filtered_data = sz_line.Replace("\x1B!", "").Replace("\x10", "").Replace("\n", "").Replace("\r", "");
                str_index = filtered_data.IndexOf("\u001Ba0");
                if (str_index == -1)
                { 
                    str_index = 0;
                    if ( parse_start_line == false)
                        continue;
                }
                else
                {
                    parse_start_line = true;
                    str_index += "\u001Ba0".Length;
                }
                int len = filtered_data.Length;
                if (len > -1)
                {
                    string value = filtered_data.Substring(str_index, len - str_index).Replace("\0", "");
                    sb.Append(value);
                }
            }
            return "";
        }

        /// <summary>
        /// Collects blocks like the address getter, but a 24-dash line ends the scan at any point,
        /// even before a block starts, and moves the cursor past the dashes. Ending on a marker
        /// line leaves the cursor on it. For address block, second marker block, then the phone
        /// marker line, this returns the second block and leaves the phone line next.
        /// </summary>
        private string getParsingValue_arv_locate_alternative_address(string[] _recv_data, ref int _line_offset)
        {
            bool parse_start_line = false;
            StringBuilder sb = new StringBuilder();
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = 0;
                if (parse_start_line == true)
                {
                    if (sz_line.IndexOf("\u001Ba0") > -1)
                    {   // 끝
                        _line_offset = idx;
                        return sb.ToString().Trim().Replace("\0", "");
                    }
                }
                str_index = sz_line.IndexOf("------------------------");
                if (str_index > -1)
                {
                    _line_offset = idx + 1;
                    return sb.ToString().Trim().Replace("\0", "");
                }
                
                string filtered_data = sz_line.Replace("\x1B!", "").Replace("\x10", "").Replace("\n", "").Replace("\r", "");
                str_index = filtered_data.IndexOf("\u001Ba0");
                if (str_index == -1)
                {
                    str_index = 0;
                    if (parse_start_line == false)
                        continue;
                }
                else
                {
                    parse_start_line = true;
                    str_index += "\u001Ba0".Length;
                }

                int len = filtered_data.Length;
                if (len > -1)
                {
                    string value = filtered_data.Substring(str_index, len - str_index).Replace("\0", "");
                    sb.Append(value);
                }
            }
            return "";
        }

        /// <summary>
        /// Classifies the first payment-method line from the cursor. Payment-complete or either
        /// prepaid wording gives SHOP_ALREADY_CARD, otherwise card gives RECV_CARD, otherwise
        /// RECV_CASH. The prepaid words are tested first, so a line naming both prepayment and card
        /// counts as already paid.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("결제방식");
                if (str_index == -1)
                {
                    _line_offset = idx + 1;
                    continue;
                }
                else
                {
                    // The cursor is not moved past the matching line, so the date-time scan that
                    // follows also looks at it.
                    int recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
                    if ( sz_line.IndexOf("결제완료") > -1)
                    {
                        recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
                    }
                    else if (sz_line.IndexOf("선불") > -1)
                    {
                        recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
                    }
                    else if (sz_line.IndexOf("선결제") > -1)
                    {
                        recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
                    }
                    else if (sz_line.IndexOf("카드") > -1)
                    {
                        recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CARD;
                    }
                    return recCustomerPayType;
                }
            }
            // With no payment-method line from the cursor on, the result is cash and the cursor
            // has moved to the end.
            return (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
        }

        /// <summary>
        /// Memo-based pay type: payment complete wins over card, and anything else counts as cash.
        /// Unlike the line-based check, the prepaid wordings are not looked for.
        /// </summary>
        private int getParsingValue_customer_pay_type_by_request_memo(string _request_memo)
        {
            int recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
            if (_request_memo.IndexOf("결제완료") > -1)
            {
                recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
            }
            else if (_request_memo.IndexOf("카드") > -1)
            {
                recCustomerPayType = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CARD;
            }
            return recCustomerPayType;
        }

        /// <summary>
        /// Works in three phases. It skips lines until the serial-number line, then until a 25-dash
        /// separator (a 24-dash one does not match). It then appends each following line, joined
        /// with no separator, with control codes and the ESC a 0 marker removed. The first line
        /// holding the ESC i end marker, in any phase, ends the memo with what was collected;
        /// without such a line the result is empty. The cursor is read but never moved.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, ref int _line_offset)
        {
            bool line_keyword_skip = false;     // 라인 혜약어 skip 
            bool parse_start_line = false;      // 스크립션 시작을 알리는 라인
            StringBuilder sb = new StringBuilder();
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                if ( sz_line.IndexOf("\x1Bi") > -1)
                {   // 끝
                    return sb.ToString().Trim().Replace("\0", "");
                }
                if ( line_keyword_skip == false)
                {
                    if (sz_line.IndexOf("일련번호") > -1)
                    {
                        line_keyword_skip = true;
                    }
                }
                else if (parse_start_line == false)
                {
                    if (sz_line.IndexOf("-------------------------") > -1)
                    {
                        parse_start_line = true;
                    }
                }
                else
                {
                    string filtered_data = sz_line.Replace("\x1B!", "").Replace("\x10", "").Replace("\u001Ba0", "").Replace("\n", "").Replace("\r", "");
                    int len = filtered_data.Length;
                    if (len > -1)
                    {
                        string value = filtered_data;
                        sb.Append(value);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Reads the total from the first total-label line that has both a colon and a won sign.
        /// The text between the first colon and the first won sign, with commas removed, goes to
        /// KnUtil.formatInt32FromMoneyFormat; ' : 12,000원' hands over 12000. A won sign before the
        /// colon gives a negative length and throws, which the caller turns into false. With no
        /// such line the result is 0 and the cursor stays.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("합    계");
                if (str_index != -1)
                {
                    str_index = sz_line.IndexOf(":");
                    if (str_index != -1)
                    {
                        str_index++;
                        int str_trange_index = sz_line.IndexOf("원");
                        if (str_trange_index > -1)
                        {
                            _line_offset = idx + 1;
                            return KnUtil.formatInt32FromMoneyFormat(sz_line.Substring(str_index, str_trange_index - str_index).Trim().Replace(",", ""));
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Always empty; the cursor is not moved.
        /// </summary>
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }

        /// <summary>
        /// 주소복사 JSON 문자열 파싱 하여. 새로운 Order 객체 만들기
        /// </summary>
        /// <param name="new_order"></param>
        /// <param name="_json"></param>
        public bool parseWndMessageJsonToOrder(ref ObjOrder new_order, string _json)
        {
            // On success only the fields assigned below are overwritten and the rest of new_order
            // is kept. A parse or mapping failure stores the message and raw JSON and writes them
            // to the database log before returning false.
            Newtonsoft.Json.Linq.JObject json_input = null;
            try
            {
                json_input = Newtonsoft.Json.Linq.JObject.Parse(_json);
                
                // A matching comp_name marks the order with the LINK_SHOPANGEL link flag and a
                // fixed external code; any other source gets LINK_ETC and empty external fields.
                if (KnUtil.getJsonString(json_input, "comp_name").Equals( "엔젤소프트_매장천사"))
                {
                    new_order.setOrderFlagWithLinkMask( ObjOrder.ORDER_FLAG.LINK_SHOPANGEL);
                    new_order.extern_code = "AngelSoft";
                    new_order.extern_data_string = "";
                }
                else
                {
                    new_order.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                    new_order.extern_code = "";
                    new_order.extern_data_string = "";
                }
                new_order.arv_person_tel_num = KnUtil.getJsonString(json_input, "target_phone");
                new_order.arv_locate_address = KnUtil.getJsonString(json_input, "target_addr");
                new_order.arv_locate_alternative_address = KnUtil.getJsonString(json_input, "target_doro_addr");
                new_order.arv_locate_memo = KnUtil.getJsonString(json_input, "target_detail_addr");
                new_order.arv_locate_crypt_x = KnUtil.parseDouble(KnUtil.getJsonString(json_input, "target_gps_x"));
                new_order.arv_locate_crypt_y = KnUtil.parseDouble(KnUtil.getJsonString(json_input, "target_gps_y"));
                new_order.customer_cost = KnUtil.parseInt32(KnUtil.getJsonString(json_input, "order_amt"));

                // Only three payment wordings are mapped: cash, card and prepayment. Any other
                // value leaves customer_pay_type_cd as it was.
                switch (KnUtil.getJsonString(json_input, "order_payment"))
                {
                    case "현금":
                        new_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
                        break;
                    case "카드":
                        new_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CARD;
                        break;
                    case "선결제":
                        new_order.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
                        break;
                }
                new_order.shop_request_memo = KnUtil.getJsonString(json_input, "order_memo");
            }
            catch (Exception ex)
            {
                m_last_error_message = ex.Message;
                m_last_error_text = _json;
                // A null input is stored as empty so the log write gets a string.
                if (m_last_error_text == null)
                    m_last_error_text = "";
                saveExtendDataErrorLogToDB();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends whatever m_last_error_message and m_last_error_text currently hold, with login
        /// key, shop id and a fixed extern code, to a stored procedure. A connection that fails to
        /// open skips the write silently, and exceptions are only logged locally, so the caller
        /// never sees a failure.
        /// </summary>
        public void saveExtendDataErrorLogToDB()
        {
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == false)
                        return;
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("extern_code", "ShopAngel");
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("error_message", m_last_error_message);
                    conn.addParameter("error_text", m_last_error_text);
                    conn.execNoneProcedure("csp_ShopExtendDataErrorLog_ObjSave");
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
            }
        }

    }
}
