/*
 * Turns a receipt text that contains "배달 주문전표" into an ObjOrder. It uses the same ref-offset
 * scheme as ParsingEngineCommonBaemin, but for a layout where labels such as "배달주소:" and "연락처:"
 * sit on their own line and the values sit on the lines below. Each section is read only when the
 * base helper reports its label, so a section it does not find leaves the matching _des_obj fields
 * as they were. The order time is never read from the text; it is always the current local time.
 */
using System;
using System.Linq;
using System.Text;

using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Protocol;
using BelleNor.ShopUserPc.AppMain;

using Lanlabex.EnumCode;
using Lanlabex.Utility;

using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Parser
{
    class ParsingEngineCommonBaemin_Type_02 : ParsingEngineBase
    {

        /// <summary>
        /// Parsing function.
        /// </summary> 
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Without the "배달 주문전표" marker the method returns false before touching _des_obj.
                if (-1 == _recv_data_string.IndexOf("배달 주문전표")) { return false; }

                string[] receive_line_String = _recv_data_string.Split(new string[] { "\n" }, System.StringSplitOptions.None);

                int line_offset = 0;
                setParsingValue_start_line("배달 주문전표", receive_line_String, ref line_offset);


                // 결제방식.
                if (setParsingValue_start_line("결제방식", receive_line_String, ref line_offset)) {
                    // The pay-type reader classifies the first "결제방식" line from the offset and
                    // leaves the offset where it is.
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(receive_line_String, ref line_offset);
                    _des_obj.customer_pay_type_memo = "";
                }


                // 배달주소.
                if (setParsingValue_start_line("배달주소:", receive_line_String, ref line_offset)) {
                    // Steps past the label line so reading starts on the first value line. The
                    // address reader returns that single line without moving the offset, so the
                    // second increment moves to the next line for the alternative address.
                    ++line_offset;
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(receive_line_String, ref line_offset);
                    ++line_offset;
                    _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_address(receive_line_String, ref line_offset);
                }

                // 연락처.
                if (setParsingValue_start_line("연락처:", receive_line_String, ref line_offset)) {
                    // The phone reader leaves line_offset unchanged, so the "요청사항:" search starts
                    // from the same position.
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(receive_line_String, ref line_offset);
                }

                // 요청사항.
                if (setParsingValue_start_line("요청사항:", receive_line_String, ref line_offset))
                {
                    // Saved so that a failed "배달 요청사항" search can be undone before the memo is
                    // read from the "요청사항:" position.
                    int prevOffset = line_offset;
                    if (setParsingValue_start_line("배달 요청사항", receive_line_String, ref line_offset))
                    {
                        _des_obj.shop_request_memo = getParsingValue_customer_request_memo(receive_line_String, ref line_offset);
                    }
                    else
                    {
                        line_offset = prevOffset;
                        _des_obj.shop_request_memo = getParsingValue_customer_request_memo(receive_line_String, ref line_offset);
                    }
                }

                // 주문금액.
                if (setParsingValue_start_line("합계", receive_line_String, ref line_offset)) {
                    // Assigned only when a "합계" line is found. The reader starts its own scan at
                    // the offset the helper produced.
                    _des_obj.customer_cost = getParsingValue_customer_cost(receive_line_String, ref line_offset);
                }

                // 주문시간
                _des_obj.call_datetime = getParsingValue_call_datetime(receive_line_String, ref line_offset);
                // call_datetime here is always the current local time, so order_biz_date is the
                // current date in that clock.
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);

                // 별도.
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                // Joins the prefix with the text after "주문번호:", which has no space before the
                // colon, unlike the other Baemin layout. If no number is found, the result is the
                // prefix alone.
                _des_obj.extern_data_string = _order_num_head + getParsingValue_order_unique_number(receive_line_String, ref line_offset);

                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(receive_line_String, ref line_offset);

                // 미지원 정보.
                _des_obj.state_cd = (int)Lanlabex.EnumCode.KnCode.Code.E_ORDER_STATE_ORDER;
                // Fields this layout does not carry are reset to fixed values.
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
                _des_obj.extern_code = "BaeminParsing";
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged by message only and reported as false; fields already
                // assigned stay in _des_obj.
                KnLog.writeLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 지불유형.
        /// </summary> 
        int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            // Classifies the first line containing "결제방식". "사전결제 여부: O", "선불" and "결제완료" give
            // PAYMENT_COMPLETION and are checked before "카드", then "현금". The payment word must be
            // on the same line as the label. A label line with none of these words is skipped, and
            // the scan ends in PAYMENT_BY_CASH.
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf("결제방식");

                // 값 추출.
                if (-1 != begin_index)
                {
                    if (-1 != start_line_data.LastIndexOf("사전결제 여부: O")) { return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_COMPLETION; }
                    if (-1 != start_line_data.LastIndexOf("선불")) { return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_COMPLETION; }
                    if (-1 != start_line_data.LastIndexOf("결제완료")) { return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_COMPLETION; }
                    if (-1 != start_line_data.LastIndexOf("카드")) { return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CARD; }
                    if (-1 != start_line_data.LastIndexOf("현금")) { return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CASH; }
                }
            }

            return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CASH;
        }

        /// <summary>
        /// 배달주소.
        /// </summary> 
        string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // Returns the first line at or after the offset, with control sequences removed and
            // trimmed, even when that line is blank. If a "연락처:" line comes first, the result is
            // empty and the offset is parked on that line; otherwise the offset is not changed.
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];

                if (-1 < start_line_data.IndexOf("연락처:"))
                {
                    _line_offset = index;
                    return "";
                }

                string trimmed_data = start_line_data.Replace("\x1B" + "E" + "\0", "").Replace("\x1B" + "!" + "\0", "").Replace("\x1B" + "!", "").Replace("\x18", "").Replace("\n", "").Replace("\r", "");
                int begin_index = 0;

                int trimmed_length = trimmed_data.Length;
                if (-1 < trimmed_length)
                {
                    return trimmed_data.Substring(begin_index, trimmed_length - begin_index).Trim();
                }
            }

            return "";
        }


        /// <summary>
        /// 전화번호.
        /// </summary> 
        string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            // Skips "연락처:" lines and turns the first other line into digits, removing "(안심번호)" and
            // dashes before KnUtil.getDigitString. The offset is never moved. The result is empty
            // only when no other line remains.
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];

                if (-1 < start_line_data.IndexOf("연락처:")) { continue; }

                string trimmed_data = start_line_data.Replace("\x1B" + "E" + "\0", "").Replace("\x1B" + "!" + "\0", "").Replace("\x1B" + "!", "").Replace("\x18", "").Replace("\n", "").Replace("\r", "");
                int begin_index = 0;

                int trimmed_length = trimmed_data.Length;
                if (-1 < trimmed_length)
                {
                    return KnUtil.getDigitString(trimmed_data.Substring(begin_index, trimmed_length - begin_index).Replace("(안심번호)", "").Replace("\n", "").Replace("-", "").Trim());
                }
            }

            return "";
        }

        /// <summary>
        /// 요청사항.
        /// </summary> 
        string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            // Joins lines up to the 20-dash divider as the other Baemin memo reader does, but cuts
            // after "요청사항:" including its colon.
            StringBuilder dataBuilder = new StringBuilder();
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                String line_string = _recv_data[index];
                int begin_index = 0;

                int tempIndex = line_string.IndexOf("--------------------");
                if (-1 < tempIndex)
                {
                    // The offset stays on the divider line. When the joined text holds "배달:", only
                    // the part after its first occurrence is returned, so "가게: A배달: B" gives "B".
                    // Otherwise the joined text is returned as is.
                    _line_offset = index;
                    string dataString = dataBuilder.ToString();
                    int tempReqIdx = dataString.IndexOf("배달:");
                    if (-1 < tempReqIdx)
                    {
                        tempReqIdx += "배달:".Length;
                        return dataString.Substring(tempReqIdx, dataString.Length - tempReqIdx).Trim();
                    }
                    return dataString;
                }

                string trimmed_data = line_string.Replace("\x1B" + "E" + "\0", "").Replace("\n", " ").Replace("\r", "").Replace("\0", " ").Replace("\x1B" + "!", " ").Replace("\x18", " ");

                begin_index = trimmed_data.IndexOf("요청사항:");
                if (-1 == begin_index)
                {
                    begin_index = 0;
                }
                else
                {
                    begin_index += "요청사항:".Length;
                }

                int trimmed_length = trimmed_data.Length;
                if (-1 < trimmed_length)
                {
                    string temp = trimmed_data.Substring(begin_index, trimmed_length - begin_index).Trim();
                    dataBuilder.Append(temp);
                }
            }

            return "";
        }

        /// <summary>
        /// 단가.
        /// </summary> 
        int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            // Takes the first line containing "합계". If the line has a ")", the amount starts after
            // the first one; otherwise it starts after "합계". The rest of the line is trimmed and
            // stripped of commas, so "합계(2개) 15,000" yields "15000". The offset then moves past
            // the line.
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf("합계");


                // 값 추출.
                if (-1 != begin_index)
                {
                    int endOffset = start_line_data.IndexOf(")");
                    if (-1 < endOffset)
                    {
                        begin_index = endOffset + 1;
                    }
                    else
                    {
                        begin_index += "합계".Length;
                    }

                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 1;
                        return KnUtil.formatInt32FromMoneyFormat(start_line_data.Substring(begin_index, end_index - begin_index).Trim().Replace(",", ""));
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 주문일시.
        /// </summary> 
        DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            // Ignores both the text and the offset and returns AppCore.Instance.LocalDateTime.
            return AppMain.AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// 주문관리번호.
        /// </summary> 
        string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            // Works like the other Baemin order-number reader but matches "주문번호:" without a space.
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf("주문번호:");

                // 값 추출.
                if (-1 != begin_index)
                {
                    begin_index += "주문번호:".Length;

                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 1;
                        return start_line_data.Substring(begin_index, end_index - begin_index).Trim().Replace("\n", "");
                    }
                }
            }

            return "";
        }


        /// <summary>
        /// 배달시 유의사항.
        /// </summary>
        string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
    }
}
