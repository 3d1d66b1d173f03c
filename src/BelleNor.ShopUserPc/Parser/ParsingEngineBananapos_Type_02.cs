/*
 * Turns one receipt-style order printout into an order object by walking its lines forward once,
 * each reader starting where the previous one left line_offset. The header '◐ 계 산 서 ◑' anchors the
 * walk. After it come the '주문:' time, the phone and address lines marked with '◐', an optional
 * '[위치]' block, the '합계:' total, and a request line introduced by a 0x10 or 0x18 character.
 * Several readers stop at dashed or '=' rule lines and strip control bytes. The payment type is
 * derived from keywords in the request text, and fields the format lacks are cleared.
 */
using System;
using System.Linq;
using System.Text;
using Lanlabex.Utility;
using System.Globalization;

using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// Its one piece of state, m_keyword_text_s, is written by procParsing and read by
    /// getParsingValue_customer_request_memo, so concurrent calls on one instance would share it.
    /// </summary>
    class ParsingEngineBananapos_Type_02 : ParsingEngineBase
    {
        /// <summary>
        /// Marker character that introduces the request line. Only procParsing changes it, and only
        /// when the message contains 0x10 or 0x18, so a message with neither reuses the marker from
        /// the previous call on this instance.
        /// </summary>
        private string m_keyword_text_s = "" + (char)0x10;

        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int line_offset = 0;
                // 0x10 wins when both characters occur anywhere in the message.
                if (-1 < _recv_data_string.IndexOf("" + (char)0x10))
                {
                    m_keyword_text_s = "" + (char)0x10;
                }
                else if (-1 < _recv_data_string.IndexOf("" + (char)0x18))
                {
                    m_keyword_text_s = "" + (char)0x18;
                }

                // Moves line_offset onto the header line; without a header it stays 0 and the walk
                // starts at the top.
                setParsingValue_start_line("◐ 계 산 서 ◑", recv_data, ref line_offset);

                // The time reader leaves line_offset on the '주문:' line itself rather than past it,
                // so the phone reader starts on that line.
                _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, ref line_offset);
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                // The external key is _order_num_head followed by the current local time as 12
                // digits, so its resolution is one second.
                _des_obj.extern_data_string = _order_num_head + AppCore.Instance.LocalDateTime.ToString("yyMMddHHmmss");
                _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, ref line_offset);
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, ref line_offset);
                // The text between the last '(' and the last ')' becomes the alternative address.
                // It is also cut from the main address only when it contains '번길' or '로 '.
                // Example: 'A 1 (B로 2)' gives the alternative 'B로 2' and the address 'A 1', while
                // 'A 1 (xyz)' keeps the address whole. With no '(', or a ')' before it, the
                // alternative address keeps its previous value.
                int alternative_addr_index = _des_obj.arv_locate_address.LastIndexOf("(");
                if (alternative_addr_index > -1)
                {
                    int alternative_addr_index_end = _des_obj.arv_locate_address.LastIndexOf(")");
                    if (alternative_addr_index_end > alternative_addr_index)
                    {
                        _des_obj.arv_locate_alternative_address = _des_obj.arv_locate_address.Substring(alternative_addr_index + 1, alternative_addr_index_end - alternative_addr_index - 1).Trim();

                        if (_des_obj.arv_locate_alternative_address.IndexOf("번길") > -1 || _des_obj.arv_locate_alternative_address.IndexOf("로 ") > -1)
                        {
                            _des_obj.arv_locate_address = _des_obj.arv_locate_address.Substring(0, alternative_addr_index).Trim();
                        }
                    }
                }
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(recv_data, ref line_offset);
                _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, ref line_offset);
                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(recv_data, ref line_offset);
                // Payment defaults to cash. '카드' is tested first, so request text naming both '카드'
                // and '선불' yields PAY_CARD.
                _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                if (_des_obj.shop_request_memo.IndexOf("카드") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CARD;
                }
                else if (_des_obj.shop_request_memo.IndexOf("선결제") > -1 || _des_obj.shop_request_memo.IndexOf("선불") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                }
                else if (_des_obj.shop_request_memo.IndexOf("현금") > -1)
                {
                    _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                }
                // Fields this printout does not carry get fixed empty, zero or DateTime.MinValue
                // values.
                _des_obj.customer_pay_type_memo = "";
                _des_obj.state_cd = (int)ObjOrder.ORDER_FLAG_STATE_CD.CALL;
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
            catch (Exception _excp)
            {
                // Any exception is logged and reported as false, and fields already assigned stay
                // on _des_obj.
                Snc.PcLibrary.KnLog.writeLog(_excp.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses the text after the first '주문:' at or after _line_offset as local time under the
        /// current culture. Falls back to AppCore.Instance.LocalDateTime when the label is missing
        /// or the text does not parse.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                string keyword = "주문:";
                int index = line_text.IndexOf(keyword);
                if (index > -1)
                {
                    _line_offset = i;
                    index = index + keyword.Length;
                    string datetime_text = line_text.Substring(index, line_text.Length - index).Trim().Replace("\r", "").Replace("\n", "");

                    DateTime cancel_datetime = DateTime.MinValue;
                    if (!DateTime.TryParse(datetime_text, null, DateTimeStyles.AssumeLocal, out cancel_datetime))
                    {
                        return AppCore.Instance.LocalDateTime;
                    }
                    return cancel_datetime;
                }
            }
            return AppCore.Instance.LocalDateTime;
        }
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
        /// <summary>
        /// Looks for the first line with '◐' and returns an empty result on reaching a rule line of
        /// dashes or '='. Each skipped line advances _line_offset, so after a stop it points at the
        /// rule line, and after a match at the line below. If '주문:' was not found, the scan starts
        /// on the header line and takes the header's own '◐'.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            bool is_found = false;
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                if ((line_text.IndexOf("----------") > -1) ||
                    (line_text.IndexOf("============") > -1) ||
                    (is_found && line_text.IndexOf("◐") > -1))
                {
                    return "";
                }
                string keyword = "◐";
                int index = line_text.IndexOf(keyword);
                if (index > -1)
                {
                    is_found = true;
                    _line_offset = i + 1;
                    // Skips the '◐' and the one character after it. Example: '◐ 12-34' leaves
                    // '12-34', and dropping the hyphen and the 0x1B '!' sequences gives '1234'
                    // before KnUtil.getDigitString.
                    index = index + 2;
                    line_text = line_text.Substring(index, line_text.Length - index);
                    line_text = line_text.Replace("" + (char)0x1B + "!0", "").Replace("" + (char)0x1B + "!8", "").Replace("\n", "").Replace("\r", "").Replace("-", "").Trim();
                    return KnUtil.getDigitString(line_text);
                }
                _line_offset = i + 1;
            }
            return "";
        }
        /// <summary>
        /// Collects the address from the first '◐ ' line onward, appending each later line whole
        /// with no separator, until a rule line or a '[위치]' line. _line_offset is left on that
        /// stopping line so the memo reader starts there. Example: '◐ A' followed by 'B' gives
        /// 'AB'. Lines before the first marker are skipped; running off the end returns an empty
        /// string and leaves the offset unchanged.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool is_found = false;
            StringBuilder address_text = new StringBuilder();
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = 0;
                if ((line_text.IndexOf("----------") > -1) ||
                    (line_text.IndexOf("======================") > -1) ||
                    (line_text.IndexOf("[위치]") > -1))
                {
                    _line_offset = i;
                    return address_text.ToString().Trim();
                }
                string keyword = "◐ ";
                // The marker position is found in the cleaned line so the same string can be cut
                // at that position.
                string destination_line = line_text.Replace("" + (char)0x1B + "!", "").Replace("\n", "").Replace("\r", "").Replace("\0", "");
                index = destination_line.IndexOf(keyword);
                if (-1 == index)
                {
                    index = 0;
                    if (is_found == false)
                    {
                        continue;
                    }
                }
                else
                {
                    is_found = true;
                    index += keyword.Length;
                }

                int length = destination_line.Length;
                if (-1 < length)
                {
                    // 0x10, 0x18 and 0x08 are removed only from the part that is kept.
                    string ret_data = destination_line.Substring(index, length - index).Replace("" + (char)0x10, "").Replace("" + (char)0x18, "").Replace("" + (char)0x08, "");
                    address_text.Append(ret_data);
                }
            }
            return "";
        }
        /// <summary>
        /// Expects '[위치]' on exactly the line where the address reader stopped. If that line lacks
        /// the label the result is empty, and a rule line there also gives an empty text. From the
        /// label on, the rest of that line and each following line are joined without separators
        /// until a rule line, where _line_offset is left. Reaching the end returns an empty string.
        /// </summary>
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            bool is_found = false;
            StringBuilder address_text = new StringBuilder();
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = 0;
                if ((line_text.IndexOf("----------") > -1) ||
                    (line_text.IndexOf("======================") > -1))
                {
                    _line_offset = i;
                    return address_text.ToString().Trim();
                }
                string destination_line = line_text.Replace("" + (char)0x1B + "!", "").Replace("\n", "").Replace("\r", "").Replace("\0", "");

                string keyword = "[위치]";
                index = destination_line.IndexOf(keyword);
                if (-1 == index)
                {
                    index = 0;
                    if (is_found == false)
                    {
                        return "";
                    }
                }
                else
                {
                    is_found = true;
                    index += keyword.Length;
                }

                int length = destination_line.Length;
                if (-1 < length)
                {
                    string ret_data = destination_line.Substring(index, length - index).Replace("" + (char)0x10, "").Replace("" + (char)0x18, "").Replace("" + (char)0x08, "");
                    address_text.Append(ret_data);
                }
            }
            return "";
        }
        /// <summary>
        /// Reads the amount after the first '합계:' from _line_offset and removes commas and control
        /// bytes before KnUtil.formatInt32FromMoneyFormat. Moves past that line; the result is 0
        /// when the label is absent.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                string keyword = "합계:";
                int index = line_text.IndexOf(keyword);
                if (-1 != index)
                {
                    index = index + keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return KnUtil.formatInt32FromMoneyFormat(line_text.Substring(index, length - index).Replace(",", "").Replace("" + (char)0x1B + "!", "").Replace("" + (char)0x08, "").Replace("\r", "").Replace("\n", "").Replace("\0", "").Trim());
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Takes the rest of the first line at or after _line_offset that contains
        /// m_keyword_text_s, with control bytes and line breaks removed and trimmed. Returns an
        /// empty string when no line has the marker.
        /// </summary>
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(m_keyword_text_s);
                if (-1 != index)
                {
                    index += m_keyword_text_s.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return line_text.Substring(index, length - index).Replace("" + (char)0x1B + "!", "").Replace("" + (char)0x18, "").Replace("" + (char)0x10, "").Replace("" + (char)0x08, "").Replace("\r", "").Replace("\n", "").Replace("\0", "").Trim();
                    }
                }
            }
            return "";
        }
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            return 0;
        }
    }
}
