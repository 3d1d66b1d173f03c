/*
 * Extracts an order from the plain text of an OK POS receipt into an ObjOrder and reports success
 * as a bool. procParsing splits the text into lines and reads each field only when
 * setParsingValue_start_line, given the label and a shared line offset by ref, returns true. A
 * getParsingValue_ helper then reads from that offset and moves it forward. Because the offset is
 * shared, the calls in each group must follow the receipt's top-to-bottom order. The offset is
 * reset to zero once, so the phone, order-time and address group is searched independently of the
 * cost and memo group, and the remaining fields get fixed defaults.
 */
using System;
using System.Linq;
using System.Text;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// OK POS 영수증 주문파서
    /// </summary>
    class ParsingEngineOkPos_Type_02 : ParsingEngineBase
    {
        /// <summary>
        /// Fills _des_obj in place. If any step throws, it logs the message and returns false, and
        /// fields already assigned before the failure stay on the object.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref Object.ObjOrder _des_obj)
        {
            try
            {
                // Splitting on "\n" alone leaves any trailing "\r" on each line, which is why the
                // helpers strip "\r" or trim.
                string[] v_recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int v_line_offset = 0;
                // The payment type depends only on whether the card-approval marker appears
                // anywhere in the text: code 2 if found, 1 otherwise. No other payment forms are
                // distinguished.
                if (-1 < _recv_data_string.IndexOf("신용승인정보"))
                {
                    _des_obj.customer_pay_type_cd = 2;  // 신용카드
                }
                else
                {
                    _des_obj.customer_pay_type_cd = 1;  // 현금
                }
                _des_obj.customer_pay_type_memo = "";
                //"합 계  금 액 :" < customer_cost >
                if (setParsingValue_start_line("합 계  금 액", v_recv_data, ref v_line_offset))
                {
                    // Cost and memo share v_line_offset, so the memo search starts only after
                    // wherever the cost read left the offset.
                    _des_obj.customer_cost = getParsingValue_customer_cost(v_recv_data, ref v_line_offset);
                }
                //"[배달메모]" < shop_request_memo >
                if (setParsingValue_start_line("[배달메모]", v_recv_data, ref v_line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_customer_request_memo(v_recv_data, ref v_line_offset);
                }
                // Resetting to zero lets the phone search start at the top of the receipt whatever
                // the memo scan consumed; without it, a phone line printed above the memo would be
                // missed.
                v_line_offset = 0;
                //"전화번호:" < arv_person_tel_num >
                if (setParsingValue_start_line("전화번호:", v_recv_data, ref v_line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(v_recv_data, ref v_line_offset);
                }
                //"주문시각:" < call_datetime / order_biz_date >
                if (setParsingValue_start_line("주문시각:", v_recv_data, ref v_line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(v_recv_data, ref v_line_offset);
                    // order_biz_date is derived from whatever call_datetime now holds, including
                    // the current-time fallback used when the order time can't be read or parsed.
                    _des_obj.order_biz_date = Lanlabex.Utility.KnUtil.getIntDateYMD(_des_obj.call_datetime);
                }
                //"주    소:" < arv_locate_address
                if (setParsingValue_start_line("주    소:", v_recv_data, ref v_line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(v_recv_data, ref v_line_offset);
                    // The alternative address is cleared whenever the address label is found.
                    _des_obj.arv_locate_alternative_address = "";
                }
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                //=====================================================================
                // 주문번호 머리 + 휴대폰 뒤 2자리 + 주문일시(yyMMddHHmm)
                if (2 < _des_obj.arv_person_tel_num.Length)
                {
                    // Order key = head + last two characters of the phone + call time as
                    // yyMMddHHmm. For example, head "OK" with phone "01012345678" gives "OK78"
                    // followed by ten time digits.
                    _des_obj.extern_data_string = _order_num_head + _des_obj.arv_person_tel_num.Substring(_des_obj.arv_person_tel_num.Length - 2, 2)
                                                + _des_obj.call_datetime.ToString("yyMMddHHmm");
                }
                else
                {
                    // A phone of two characters or fewer is replaced by "00", so the key keeps the
                    // same layout.
                    _des_obj.extern_data_string = _order_num_head + "00" + _des_obj.call_datetime.ToString("yyMMddHHmm");
                }
                //=====================================================================
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(v_recv_data, ref v_line_offset);
                // Fields the receipt doesn't supply are set to fixed defaults, so nothing from
                // earlier contents of _des_obj remains in them.
                _des_obj.state_cd = 0;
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
                // extern_code tags the order as produced by this text parser.
                _des_obj.extern_code = "OkPosParsing";
            }
            catch (Exception _e1)
            {
                Snc.PcLibrary.KnLog.writeLog(_e1.Message);
                return false;
            }
            return true;
        }
        

        // private function ---------------------------------------------------------------------------------
        // < 필드-합 계  금 액 : >
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            // Reads the total from the line at _line_offset. It takes the text after the label,
            // trims it, drops commas and converts the result with formatInt32FromMoneyFormat. For
            // example, " :  15,000" after the label becomes ":  15000" before conversion.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string v_line = _recv_data[i];
                //"합 계  금 액 :"
                int s_pos = v_line.IndexOf("합 계  금 액");
                // If the line at the offset lacks the label, the method returns 0 at once rather
                // than scanning on, so the loop reads at most one line.
                if (-1 == s_pos) return 0;
                s_pos = s_pos + "합 계  금 액".Length;
                int s_length = v_line.Length;
                if (-1 < s_length)
                {
                    // The offset moves past the total line so that the next search starts below
                    // it.
                    _line_offset = i + 1;
                    return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(v_line.Substring(s_pos, (s_length - s_pos)).Trim().Replace(",", "").Replace("\n", ""));
                }
            }
            return 0;
        }
        // private function ---------------------------------------------------------------------------------
        // < 필드- "전화번호:" >
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            // Follows the same single-line pattern for the phone. It returns "" when the line at
            // the offset lacks the label. Otherwise it strips CR, LF and hyphens and passes the
            // rest to getDigitString; for example, " 010-1234-5678\r" becomes "01012345678" before
            // that call.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string v_line = _recv_data[i];
                //"전화번호:"
                int s_pos = v_line.IndexOf("전화번호:");
                if (-1 == s_pos) return "";
                s_pos = s_pos + "전화번호:".Length;
                int s_length = v_line.Length;
                if (-1 < s_length)
                {
                    _line_offset = i + 1;
                    return Lanlabex.Utility.KnUtil.getDigitString(v_line.Substring(s_pos, (s_length - s_pos)).Trim().Replace("\n", "").Replace("\r", "").Replace("-", ""));
                }
            }
            return "";
        }
        // private function ---------------------------------------------------------------------------------
        // < 필드- "주문시각:" >
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            // Follows the same single-line pattern. It falls back to
            // AppCore.Instance.LocalDateTime both when the label is missing and when TryParse
            // fails.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string v_line = _recv_data[i];
                //"주문시각:"
                int s_pos = v_line.IndexOf("주문시각:");
                if (-1 == s_pos) return AppMain.AppCore.Instance.LocalDateTime;
                s_pos = s_pos + "주문시각:".Length;
                int s_length = v_line.Length;
                if (-1 < s_length)
                {
                    _line_offset = i + 1;
                    string tk_date_time = v_line.Substring(s_pos, (s_length - s_pos)).Trim().Replace("\n", "").Replace("\r", "").Trim();
                    DateTime tk_date;
                    // TryParse with a null provider uses the current culture, and AssumeLocal
                    // treats a time without a zone as local.
                    if (false == DateTime.TryParse(tk_date_time, null, System.Globalization.DateTimeStyles.AssumeLocal, out tk_date)) return AppMain.AppCore.Instance.LocalDateTime;
                    return tk_date;
                }
            }
            return AppMain.AppCore.Instance.LocalDateTime;
        }
        // private function ---------------------------------------------------------------------------------
        // < 필드- "주    소:" >
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // Collects address text that may wrap over several lines. Lines before the label are
            // skipped, the label line contributes its text after the label, and each later line
            // contributes in full, appended with no separator between lines.
            bool find_start_enable = false;
            StringBuilder line_value = new StringBuilder();
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string v_line = _recv_data[i];
                //"주    소:"
                int s_pos = 0;
                // A dashed or equals rule ends the address, leaving the offset on that rule line
                // rather than past it, and the gathered text is trimmed. If no rule follows, the
                // method returns an empty string even when text was gathered.
                if (-1 < v_line.IndexOf("--------------------") || -1 < v_line.IndexOf("=====================")) { _line_offset = i; return line_value.ToString().Trim(); }
                string replace_value = v_line.Replace("\n", "").Replace("\r", "");
                s_pos = replace_value.IndexOf("주    소:");
                if (-1 == s_pos)
                {
                    s_pos = 0;
                    if (false == find_start_enable) continue;
                }
                else
                {
                    find_start_enable = true;
                    s_pos = s_pos + "주    소:".Length;
                }
                int s_length = replace_value.Length;
                if (-1 < s_length)
                {
                    // Removes ESC "!" pairs, NUL characters and the card and cash payment words,
                    // which can share the address lines.
                    string tk_string = replace_value.Substring(s_pos, (s_length - s_pos)).Replace("\u001B!", "").Replace("\0", "").Replace("신용카드", "").Replace("현금", "");
                    line_value.Append(tk_string);
                }
            }
            return "";
        }
        // private function ---------------------------------------------------------------------------------
        // < 필드- "[배달메모]" >
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            bool find_start_enable = false;
            StringBuilder line_value = new StringBuilder();
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string v_line = _recv_data[i];
                //"[배달메모]"
                int s_pos = 0;
                if (-1 < v_line.IndexOf("--------------------") || -1 < v_line.IndexOf("=====================")) { _line_offset = i + 1; return line_value.ToString().Trim(); }
                string replace_value = v_line.Replace("\n", "").Replace("\r", "");
                s_pos = replace_value.IndexOf("[배달메모]");
                if (-1 == s_pos)
                {
                    s_pos = 0;
                    if (false == find_start_enable) continue;
                }
                else
                {
                    find_start_enable = true;
                    s_pos = s_pos + "[배달메모]".Length;
                }
                int s_length = replace_value.Length;
                if (-1 < s_length)
                {
                    string tk_string = replace_value.Substring(s_pos, (s_length - s_pos)).Replace("\u001B!", "").Replace("\u0010", "");
                    line_value.Append(tk_string);
                }
            }
            return "";
        }
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
        // private function ---------------------------------------------------------------------------------
    }
}
