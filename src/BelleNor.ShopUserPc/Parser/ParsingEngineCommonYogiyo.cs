/*
 * Turns a receipt text that contains "(지번)" into an ObjOrder. The text is split on the literal
 * token "[lf]". The readers run in printed order: payment, request, road address, lot address,
 * phone, total, order number, date. Each reader starts at the offset the previous one left, and
 * dashed divider lines end the multi-line sections. After parsing, the phone and lot address are
 * compared with AppCore.Instance.PreviousYogiyoOrder, which persists between calls. A repeat of
 * the stored pair is rejected with false; any other pair replaces the stored one.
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
    class ParsingEngineCommonYogiyo : ParsingEngineBase
    {

        /// <summary>
        /// Parsing function.
        /// </summary> 
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // 지번이라는 문구가 나왔을 때 파싱 동작.
                if (_recv_data_string.IndexOf("(지번)") == -1) { return false; }

                // Lines are delimited by the four-character token "[lf]"; any real newline
                // characters stay inside the pieces.
                string[] receive_line_String = _recv_data_string.Split(new string[] { "[lf]" }, System.StringSplitOptions.None);

                int line_offset = 0;
                // 결제 수단.
                if (setParsingValue_start_line("결제 방법:", receive_line_String, ref line_offset))
                {
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(receive_line_String, "결제 방법:", ref line_offset);
                }

                // 요청사항.
                if (setParsingValue_start_line("요청 사항:", receive_line_String, ref line_offset))
                {
                    // Runs only when "요청 사항:" is found; the reader then moves the offset two lines
                    // past the closing divider.
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(receive_line_String, ref line_offset);
                }

                // 배달 주소 : 도로명.
                _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(receive_line_String, ref line_offset);
                // The road-address reader stops on the "(지번)" line without moving past it, so this
                // lot-address reader begins there and runs to the next divider. Both run even
                // without a request section, starting wherever the previous reader left the
                // offset.
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(receive_line_String, ref line_offset);

                // 전화번호.
                _des_obj.arv_person_tel_num = getParsingValue_call_num(receive_line_String, ref line_offset);


                // 주문 합계.
                if (setParsingValue_start_line("합계:", receive_line_String, ref line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(receive_line_String, "합계:", ref line_offset);
                }


                // 별도.order number.
                if (setParsingValue_start_line("주문 번호:", receive_line_String, ref line_offset))
                {
                    _des_obj.extern_data_string = _order_num_head + getParsingValue_extern_data_string(receive_line_String, "주문 번호:", ref line_offset);
                }

                // 주문시간
                if (setParsingValue_start_line("주문 일자:", receive_line_String, ref line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(receive_line_String, "주문 일자:", ref line_offset);
                }
                // call_datetime is set only when "주문 일자:" is found; otherwise order_biz_date is
                // derived from whatever value _des_obj already held.
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);

                // 별도.
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // 중복 번호가 아닌지 확인한다.
                AppCore.YogiyoOrder previous = AppMain.AppCore.Instance.PreviousYogiyoOrder;
                // The comparison is exact string equality on the printed phone text and the lot
                // address, so any difference in spacing counts as a new order.
                if (null == previous || previous.PhoneNum != _des_obj.arv_person_tel_num || previous.Address != _des_obj.arv_locate_address)
                {
                    // Stores the current pair so the next call can detect a repeat of it.
                    AppMain.AppCore.Instance.PreviousYogiyoOrder = new AppMain.AppCore.YogiyoOrder(_des_obj.arv_person_tel_num, _des_obj.arv_locate_address);
                }
                else
                {
                    // 번호를 비워버립니다. 여기서 비워지지 않은 번호로 주문이 들어온 걸로 보고 있으니, 번호를 비워버리면 등록이 되지 않습니다.
                    _des_obj.arv_person_tel_num = "";
                    // Returning here skips the defaults below, so the other fields parsed above
                    // remain in _des_obj.
                    return false;
                }

                _des_obj.arv_locate_memo = "";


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
                _des_obj.extern_code = "YogiyoParsing";
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged by message only and reported as false, with _des_obj left
                // partly filled.
                KnLog.writeLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the first line containing the keyword and classifies the text after it: "현금" is
        /// checked before "카드", then "선불" or "완료". A match moves the offset two lines past the
        /// keyword line. When the text holds none of these words, the raw 0 is returned rather than
        /// the PAYMENT_BY_CASH value used when no keyword line exists.
        /// </summary>
        int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf(_keyword);

                // 값 추출.
                if (-1 != begin_index)
                {
                    begin_index += _keyword.Length;
                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 2;

                        string data = start_line_data.Substring(begin_index, end_index - begin_index).Trim();

                        int result = 0;

                        if (data.Contains("현금"))
                        {
                            result = (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CASH;
                        }
                        else if (data.Contains("카드"))
                        {
                            result = (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CARD;
                        }
                        else if (data.Contains("선불") || data.Contains("완료"))
                        {
                            result = (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_COMPLETION;
                        }

                        return result;
                    }
                }
            }

            return (int)ObjOrder.CUSTOMER_PAY_TYPE.PAYMENT_BY_CASH;
        }


        /// <summary>
        /// Appends every line from the offset up to the 32-dash divider, with the "요청 사항:" label
        /// removed and no separator between lines. The offset then skips the divider and the line
        /// after it. Without a divider the result is empty and the offset is unchanged.
        /// </summary>
        string getParsingValue_shop_request_memo(string[] _recv_data, ref int _line_offset)
        {
            System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
            String dividerString = "--------------------------------";

            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                String line_string = _recv_data[index];
                if (line_string.Contains(dividerString))
                {
                    _line_offset = index + 2;
                    return resultBuilder.ToString();
                }

                resultBuilder.Append(line_string.Replace("요청 사항:", ""));
            }

            return "";
        }

        /// <summary>
        /// Gathers lines up to the first one containing "(지번)", drops the "배달 주소:" label and the
        /// "(도로명)" tag, and trims the joined result. "배달 주소: A (도로명)" followed by "B" gives " A "
        /// plus "B", trimmed to "A B". The offset stops on the "(지번)" line.
        /// </summary>
        string getParsingValue_arv_locate_alternative_address(string[] _recv_data, ref int _line_offset)
        {
            System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
            String dividerString = "(지번)";

            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                String line_string = _recv_data[index];
                if (line_string.Contains(dividerString))
                {
                    _line_offset = index;
                    return resultBuilder.ToString().Trim();
                }

                resultBuilder.Append(line_string.Replace("배달 주소:", "").Replace("(도로명)", ""));
            }

            return "";
        }

        /// <summary>
        /// Joins the "(지번)" line and any following lines up to the 32-dash divider with "(지번)"
        /// removed, trims the result, and moves the offset just past the divider.
        /// </summary>
        string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
            String dividerString = "--------------------------------";

            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                String line_string = _recv_data[index];
                if (line_string.Contains(dividerString))
                {
                    _line_offset = index + 1;
                    return resultBuilder.ToString().Trim();
                }

                resultBuilder.Append(line_string.Replace("(지번)", ""));
            }

            return "";
        }

        /// <summary>
        /// Uses the same divider-bounded joining for the phone. The "연락처:" label is removed but no
        /// digit filtering is done, so the stored number is the trimmed printed text.
        /// </summary>
        string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
            String dividerString = "--------------------------------";

            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                String line_string = _recv_data[index];
                if (line_string.Contains(dividerString))
                {
                    _line_offset = index + 1;
                    return resultBuilder.ToString().Trim();
                }

                resultBuilder.Append(line_string.Replace("연락처:", ""));
            }

            return "";
        }

        /// <summary>
        /// Parses everything after the keyword to the end of the line. Commas are not removed here
        /// before KnUtil.formatInt32FromMoneyFormat. The result is 0 when no keyword line is found.
        /// </summary>
        int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf(_keyword);

                // 값 추출.
                if (-1 != begin_index)
                {
                    begin_index += _keyword.Length;
                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 1;
                        return KnUtil.formatInt32FromMoneyFormat(start_line_data.Substring(begin_index, end_index - begin_index).Trim());
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the trimmed text after the keyword on the first matching line and moves the
        /// offset past that line. If there is no matching line, the result is empty.
        /// </summary>
        string getParsingValue_extern_data_string(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf(_keyword);

                // 값 추출.
                if (-1 != begin_index)
                {
                    begin_index += _keyword.Length;

                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 1;
                        return start_line_data.Substring(begin_index, end_index - begin_index).Trim();
                    }
                }
            }

            return "";
        }


        /// <summary>
        /// Drops commas and the weekday markers "(월)" through "(일)" from the text after the
        /// keyword. It then parses the value with DateTime.TryParse using the current culture and
        /// local time. A parse failure or a missing line returns AppCore.Instance.LocalDateTime.
        /// </summary>
        DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int index = _line_offset; index < _recv_data.Length; ++index)
            {
                string start_line_data = _recv_data[index];
                int begin_index = start_line_data.IndexOf(_keyword);

                // 값 추출.
                if (-1 != begin_index)
                {
                    begin_index += _keyword.Length;

                    int end_index = start_line_data.Length;
                    if (-1 < end_index)
                    {
                        _line_offset = index + 1;
                        string orderDateString = start_line_data.Substring(begin_index, end_index - begin_index).Trim().Replace(",", "").Replace("(월)", "").Replace("(화)", "").Replace("(수)", "").Replace("(목)", "").Replace("(금)", "").Replace("(토)", "").Replace("(일)", "");
                        DateTime orderDateTime = DateTime.MinValue;
                        if (false == DateTime.TryParse(orderDateString, null, System.Globalization.DateTimeStyles.AssumeLocal, out orderDateTime))
                        {
                            return AppMain.AppCore.Instance.LocalDateTime;
                        }
                        else { return orderDateTime; }
                    }
                }
            }

            return AppMain.AppCore.Instance.LocalDateTime;
        }

    }
}
