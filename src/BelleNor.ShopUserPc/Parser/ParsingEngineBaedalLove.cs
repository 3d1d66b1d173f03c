/*
 * Fills an order object from one plain-text order message by finding labelled lines and taking the
 * text after each label. procParsing splits the message on line feeds. For each field it first
 * confirms, with the inherited setParsingValue_start_line, that the label occurs at or after the
 * current line_offset. It then resets the offset to 0, so the field reader takes the first
 * matching line in the whole message and leaves the offset just past it. Fields are looked for in
 * a fixed order (address, phone, order time, payment type, total, notes); a fixed set of remaining
 * fields is then cleared, and any exception is logged and reported as false.
 */
using System;
using Lanlabex.Utility;
using System.Globalization;

using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// Holds no fields of its own, so each call depends only on the message passed in.
    /// </summary>
    class ParsingEngineBaedalLove : ParsingEngineBase
    {
        /// <summary>
        /// Returns true once every assignment has run. A missing label leaves that field of
        /// _des_obj with whatever value it held before the call. On an exception the message is
        /// logged and false is returned, and any fields assigned before the failure stay on
        /// _des_obj.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Splitting only on \n leaves a trailing \r on CRLF lines; the readers below lose
                // it through Trim, because \r counts as white space.
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                if(setParsingValue_start_line("주    소:", recv_data, ref line_offset))
                {
                    // The reset makes the reader scan from the top and take the first matching
                    // line, which need not be the line the check found.
                    line_offset = 0;
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, "주    소:", ref line_offset);
                    // Cleared only when an address label exists; otherwise the alternative address
                    // keeps its previous value.
                    _des_obj.arv_locate_alternative_address = "";
                }
                if(setParsingValue_start_line("전    화:", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, "전    화:", ref line_offset);
                }
                if (setParsingValue_start_line("주문일시:", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, "주문일시:", ref line_offset);
                }
                // A '결제방법:' line takes precedence. Only when none follows the current offset is
                // the type read from the line two above the '합계금액' line.
                if(setParsingValue_start_line("결제방법:", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(recv_data, "결제방법:", ref line_offset);
                }
                else if (setParsingValue_start_line("합계금액", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd2(recv_data, "합계금액", ref line_offset);
                }
                if(setParsingValue_start_line("합계금액", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, "합계금액", ref line_offset);
                }
                if(setParsingValue_start_line("특이사항:", recv_data, ref line_offset))
                {
                    line_offset = 0;
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, "특이사항:", ref line_offset);
                }
                // Fields this format does not carry are set to fixed empty, zero or
                // DateTime.MinValue values, so no value from an earlier use of _des_obj remains.
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";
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
                // Fixed tag naming the parser that produced the order.
                _des_obj.extern_code = "BaedalLoveParsing";
            }
            catch (Exception _excp)
            {
                Snc.PcLibrary.KnLog.writeLog(_excp.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Finds the first line at or after _line_offset that contains '수신번호:', but cuts at the
        /// first colon anywhere on that line. It then trims the text and removes NUL and CR
        /// characters. On a match _line_offset moves past the line; with no match the result is an
        /// empty string and the offset is unchanged.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                string keyword = "수신번호:";
                int index = line_text.IndexOf(keyword);
                if (-1 != index)
                {
                    index = line_text.IndexOf(":");
                    if (-1 != index)
                    {
                        index++;
                        int length = line_text.Length;
                        if (-1 < length)
                        {
                            _line_offset = i + 1;
                            return line_text.Substring(index, length - index).Trim().Replace("\0", "").Replace("\r", "");
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Parses the text after the first line holding _keyword with DateTime.TryParse, using the
        /// current culture and treating the value as local time. A value that does not parse and a
        /// missing label both yield AppCore.Instance.LocalDateTime.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    // Starting after the label's own length means any text before the label on the
                    // same line is ignored.
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        string datetime_text = line_text.Substring(index, length - index).Trim();

                        DateTime cancel_datetime = DateTime.MinValue;
                        if (!DateTime.TryParse(datetime_text, null, DateTimeStyles.AssumeLocal, out cancel_datetime))
                        {
                            return AppCore.Instance.LocalDateTime;
                        }
                        return cancel_datetime;
                    }
                }
            }
            return AppCore.Instance.LocalDateTime;
        }
        /// <summary>
        /// Returns the trimmed remainder after the label as passed through KnUtil.getDigitString,
        /// or an empty string when no line from _line_offset carries the label.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return KnUtil.getDigitString(line_text.Substring(index, length - index).Trim());
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Takes only the rest of the label's own line; an address that continues onto the next
        /// line is not joined.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return line_text.Substring(index, length - index).Trim();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Maps the text after the label to a payment code. It starts as PAY_CASH and the first
        /// keyword found in the listed order decides, so '선불', '선결제', '모바일', '온라인' and '완료' all
        /// outrank '카드'. Example: '카드 선결제' gives PRE_COST. The result is 0 when no line holds the
        /// label.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        string temp_ret_text = line_text.Substring(index, length - index).Trim();
                        int ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                        if (temp_ret_text.IndexOf("선불") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("선결제") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("모바일") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("온라인") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("완료") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("현금") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                        }
                        else if (temp_ret_text.IndexOf("카드") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CARD;
                        }
                        return ret_value;
                    }
                }
            }
            return 0;
        }
        private int getParsingValue_customer_pay_type_cd2(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string temp_ret_text = "";
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    temp_ret_text = _recv_data[i - 2];
                    int length = temp_ret_text.Length;
                    if (-1 < length)
                    {
                        int ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                        if (temp_ret_text.IndexOf("선불") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("선결제") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("모바일") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("온라인") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("완료") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PRE_COST;
                        }
                        else if (temp_ret_text.IndexOf("현금") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CASH;
                        }
                        else if (temp_ret_text.IndexOf("카드") > -1)
                        {
                            ret_value = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.PAY_CARD;
                        }
                        return ret_value;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Converts the trimmed text after the label with KnUtil.formatInt32FromMoneyFormat and
        /// moves past that line; the result is 0 when the label is absent.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return KnUtil.formatInt32FromMoneyFormat(line_text.Substring(index, length - index).Trim());
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Takes the trimmed remainder of the first labelled line only, so notes spread over
        /// several lines keep just their first line.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string line_text = _recv_data[i];
                int index = line_text.IndexOf(_keyword);
                if (-1 != index)
                {
                    index = index + _keyword.Length;
                    int length = line_text.Length;
                    if (-1 < length)
                    {
                        _line_offset = i + 1;
                        return line_text.Substring(index, length - index).Trim();
                    }
                }
            }
            return "";
        }
    }
}
