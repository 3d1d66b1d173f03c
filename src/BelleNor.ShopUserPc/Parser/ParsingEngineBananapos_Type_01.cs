/*
 * Reads a POS delivery slip, sent as print text, into an ObjOrder. procParsing splits the text on
 * LF and picks which control byte marks the request memo. It then runs getters that share one ref
 * line cursor: date-time and order number from the same NO: line, phone and address from lines
 * marked ◐, the total, then the memo. Each getter scans forward only, so these sections must
 * appear in that order. The payment type is then chosen from memo keywords and the remaining
 * fields are reset.
 */
using System;
using System.Linq;
using System.Text;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParsingEngineBananapos_Type_01 : ParsingEngineBase
    {
        /// <summary>
        /// Returns false after logging if any step throws; fields assigned before the failure stay
        /// set on _des_obj.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                int line_offset = 0;
                // 0x10 is checked first, so text holding both bytes uses 0x10. With neither, the
                // field keeps the value from this instance's previous call, or 0x10 on a fresh
                // instance.
                if (_recv_data_string.IndexOf("\x10") > -1)
                {
                    m_keyword_text_s = "\x10";
                }
                else if (_recv_data_string.IndexOf("\x18") > -1)
                {
                    m_keyword_text_s = "\x18";
                }
               
                // The result is ignored: parsing goes on from whatever cursor the base search
                // leaves, found or not.
                setParsingValue_start_line("★배달전표", recv_data, ref line_offset);
                // Leaves the cursor on the NO: line itself so the order-number getter reads the
                // same line.
                _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, ref line_offset);
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                // Date and time come from before NO: on that line and the number from after it; a
                // line ending 'NO: 0123' gives the head plus 0123.
                _des_obj.extern_data_string = _order_num_head + getParsingValue_order_unique_number(recv_data, ref line_offset);
                _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, ref line_offset);

                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, ref line_offset);
                // The last parenthesised part is copied to the alternative address, so 'A동 12 (B로
                // 34)' gives 'B로 34'. The main address is cut before the parenthesis only when
                // that part contains 번길 or 로 followed by a space; for '(101호)' the address stays
                // whole. With no parentheses the alternative address is not assigned.
                int str_index = _des_obj.arv_locate_address.LastIndexOf("(");
                if (str_index > -1)
                {
                    int str_trange_index = _des_obj.arv_locate_address.LastIndexOf(")");
                    if (str_trange_index > -1)
                    {
                        _des_obj.arv_locate_alternative_address = _des_obj.arv_locate_address.Substring(str_index + 1, str_trange_index - str_index - 1).Trim();
                        if( _des_obj.arv_locate_alternative_address.IndexOf( "번길") > -1 || _des_obj.arv_locate_alternative_address.IndexOf( "로 ") > -1)
                            _des_obj.arv_locate_address = _des_obj.arv_locate_address.Substring(0, str_index).Trim();
                    }
                }
                _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, ref line_offset);

                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(recv_data, ref line_offset);

                // Card is tested first, so a memo naming both card and prepayment counts as card;
                // with no keyword the default is cash.
                _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
                if (_des_obj.shop_request_memo.IndexOf("카드") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CARD;
                }
                else if (_des_obj.shop_request_memo.IndexOf("선결제") > -1 || _des_obj.shop_request_memo.IndexOf("선불") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.SHOP_ALREADY_CARD;
                }
                else if (_des_obj.shop_request_memo.IndexOf("현금") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
                }
                _des_obj.customer_pay_type_memo = "";

                _des_obj.arv_locate_memo = "";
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
                _des_obj.extern_code = "BananaPosParsing";
            }
            catch (Exception err)
            {
                KnLog.writeLog(err.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Splits the first NO: line from the cursor and parses the part before it, with ESC ! and
        /// NUL removed, as a date-time in the current culture, treated as local. The cursor is set
        /// to that line, not past it. No such line, or an unparsable value, gives the app's local
        /// time.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("NO:");
                if (str_index > -1)
                {
                    _line_offset = idx;
                    string str_datetime = sz_line.Substring(0, str_index).Trim().Replace("\x1B!", "").Replace("\0", "");
                    DateTime result = DateTime.MinValue;
                    if (DateTime.TryParse(str_datetime, null, System.Globalization.DateTimeStyles.AssumeLocal, out result) == false)
                    {
                        return AppCore.Instance.LocalDateTime;
                    }
                    return result;
                }
            }
            return AppCore.Instance.LocalDateTime;
        }
        /// <summary>
        /// Returns the trimmed text after the first NO: from the cursor and moves the cursor past
        /// that line; empty when there is none.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("NO:");
                int len = sz_line.Length;
                if (str_index > -1)
                {
                    _line_offset = idx + 1;
                    return sz_line.Substring(str_index + 3, len - (str_index + 3)).Trim();
                }
            }
            return "";
        }
        /// <summary>
        /// Takes up to 13 characters starting two places after the first ◐ (the marker plus one
        /// more character), runs them through KnUtil.getDigitString, then removes hyphens and
        /// trims; '◐ 010-1234-5678' gives the 13 characters '010-1234-5678'. A dashed or =
        /// separator reached first ends the search empty, with the cursor left on that separator.
        /// Every other passed line and the matching line advance the cursor, so the address getter
        /// starts after the phone line.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            bool first_match = false;
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                if (sz_line.IndexOf("----------") > -1 || sz_line.IndexOf("============") > -1 || (first_match == true && sz_line.IndexOf("◐") > -1))
                {   // 끝
                    return "";
                }
                int str_index = sz_line.IndexOf("◐");
                if (str_index > -1)
                {
                    first_match = true;
                    _line_offset = idx + 1;
                    return KnUtil.getDigitString(sz_line.Substring(str_index + 2, Math.Min(13, sz_line.Length - (str_index + 2)))).Replace("-", "").Trim();
                }
                _line_offset = idx + 1;
            }
            return "";
        }

        /// <summary>
        /// Collects from the first line whose filtered text has '◐ ': the rest of that line, then
        /// each following line whole, until a line of 22 = signs, which moves the cursor past it.
        /// ESC !8 is removed before ESC ! so the 8 is not left behind, and 0x10, 0x18 and 0x08 are
        /// removed from the kept text. Without the closing = line the result is empty.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool parse_start_line = false;
            StringBuilder sb = new StringBuilder();
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = 0;
                if (sz_line.IndexOf("======================") > -1)
                {   // 끝
                    _line_offset = idx + 1;
                    return sb.ToString().Trim();
                }
                string filtered_data = sz_line.Replace("\x1B!8", "").Replace("\x1B!", "").Replace("\n", "").Replace("\r", "").Replace("\0","");
                str_index = filtered_data.IndexOf("◐ ");
                if (str_index == -1)
                { 
                    str_index = 0;
                    if ( parse_start_line == false)
                        continue;
                }
                else
                {
                    parse_start_line = true;
                    str_index += "◐ ".Length;
                }
                int len = filtered_data.Length;
                if (len > -1)
                {
                    string value = filtered_data.Substring(str_index, len - str_index).Replace("\x10", "").Replace("\x18","").Replace("\x08", "");
                    sb.Append(value);
                }
            }
            return "";
        }

        /// <summary>
        /// The text after the first '합계금액:' label from the cursor, with commas and control bytes
        /// removed, goes to KnUtil.formatInt32FromMoneyFormat; '합계금액: 15,000' hands over 15000. A
        /// missing label gives 0 with the cursor unchanged.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf("합계금액:");
                if (str_index != -1)
                {
                    str_index += "합계금액:".Length;
                    int len = sz_line.Length;
                    if (len > -1)
                    {
                        _line_offset = idx + 1;
                        string value = sz_line.Substring(str_index, len - str_index).Replace(",", "")
                            .Replace("\x1B!", "").Replace("\x08","").Replace("\r","").Replace("\n","").Replace("\0","").Trim();
                        return KnUtil.formatInt32FromMoneyFormat(value);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the rest of the first line from the cursor that contains the marker byte chosen
        /// in procParsing, stripped of control bytes and trimmed; empty when no line has it.
        /// </summary>
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            for (int idx = _line_offset; idx < _recv_data.Length; idx++)
            {
                string sz_line = _recv_data[idx];
                int str_index = sz_line.IndexOf(m_keyword_text_s);
                if (str_index != -1)
                {
                    str_index += m_keyword_text_s.Length;
                    int len = sz_line.Length;
                    if (len > -1)
                    {
                        _line_offset = idx + 1;
                        return sz_line.Substring(str_index, len - str_index).Replace("\x1B!", "").Replace("\x18", "").Replace("\x10", "").Replace("\r", "").Replace("\n", "").Replace("\0", "").Trim();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Always cash; procParsing sets the type from memo keywords instead.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            return (int)ObjOrder.CUSTOMER_PAY_TYPE.RECV_CASH;
        }

        private string m_keyword_text_s = "\x10";       // \x10(16개의 스페이스) 또는 \x18(24개의 스페이스)에 따라 요청사항이 시작의 위치가 다르므로 오류 방지
    }
}
