/*
 * Parses one OkPos delivery slip into the caller's order object and builds an order number from
 * the phone number and the call time. Text without the delivery-slip marker is refused before
 * anything is written. Each section is read only when the base class's setParsingValue_start_line
 * accepts its label. A shared line offset is passed by reference between those calls and the
 * private getters, and the address getter resets it to 0. Fields the slip does not carry are
 * reset, and any exception is logged and reported as false.
 */
using System;
using System.Linq;
using System.Text;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using Snc.PcLibrary;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    class ParsingEngineOkPos_Type_01 : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                if( -1 == _recv_data_string.IndexOf("배달전표") )
                {
                    return false;
                }

                string[] _parsing_lines = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int _line_offset = 0;

                // The pay type comes from the whole text, not from one line: a credit-approval
                // section anywhere gives 2, otherwise 1.
                if (-1 < _recv_data_string.IndexOf("신용승인정보")) {
                    _des_obj.customer_pay_type_cd = 2;
                } else {
                    _des_obj.customer_pay_type_cd = 1;
                }
                _des_obj.customer_pay_type_memo = "";

                if (setParsingValue_start_line("전화번호:", _parsing_lines, ref _line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(_parsing_lines, ref _line_offset);
                }
                if (setParsingValue_start_line("주문시각:", _parsing_lines, ref _line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(_parsing_lines, ref _line_offset);
                    _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);
                }
                // A found address also clears the alternative address; when the label is missing,
                // both keep their earlier values.
                if (setParsingValue_start_line("주    소:", _parsing_lines, ref _line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_parsing_lines, ref _line_offset);
                    _des_obj.arv_locate_alternative_address = "";
                }

                // The address getter set the offset back to 0, so this lookup starts again from
                // the first line.
                if (setParsingValue_start_line("합 계  금 액", _parsing_lines, ref _line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(_parsing_lines, ref _line_offset);
                }



                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // The order number is the head text, then the last two characters of the phone
                // number, then the call time as yyMMddHHmm: a phone ending in 78 gives head + "78"
                // + ten time digits. A number of two characters or fewer gets "00" in their place.
                if (2 < _des_obj.arv_person_tel_num.Length) {
                    _des_obj.extern_data_string = _order_num_head + _des_obj.arv_person_tel_num.Substring(_des_obj.arv_person_tel_num.Length - 2, 2) + _des_obj.call_datetime.ToString("yyMMddHHmm");
                } else {
                    _des_obj.extern_data_string = _order_num_head + "00" + _des_obj.call_datetime.ToString("yyMMddHHmm");
                }

                // Both memo getters return empty strings without reading lines.
                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(_parsing_lines, ref _line_offset);
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(_parsing_lines, ref _line_offset);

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

                _des_obj.extern_code = "OkPosParsing";

            }
            catch (Exception _e)
            {
                // Values already written stay on the caller's object.
                KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }

        /**
         * 결제금액 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  결제금액
         */
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            // Only the line at the offset is read; without the total label there, 0 is returned at
            // once. Otherwise the text after the label, trimmed and without commas or LF, goes to
            // KnUtil.formatInt32FromMoneyFormat.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("합 계  금 액");
                if (-1 == _start_index)
                {
                    return 0;
                }
                _start_index = _start_index + "합 계  금 액".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;
                    return KnUtil.formatInt32FromMoneyFormat(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace(",", "").Replace("\n", ""));
                }
            }
            return 0;
        }



        /**
         * 전화번호 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  전화번호
         */
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            // Only the line at the offset is read; without the phone label, an empty string is
            // returned. The value after the label is trimmed, stripped of LF, CR and dashes, and
            // handed to KnUtil.getDigitString.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("전화번호:");
                if (-1 == _start_index)
                {
                    return "";
                }
                _start_index = _start_index + "전화번호:".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;
                    // 전화번호 가져오기
                    return KnUtil.getDigitString(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\n", "").Replace("\r", "").Replace("-", ""));
                }
            }
            return "";
        }


        /**
         * 주문시간 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  주문시간
         */
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            // Only the line at the offset is read. A missing label, or text that DateTime.TryParse
            // rejects under the current culture, gives the app's local time. A found label moves
            // the offset past the line even when parsing fails.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("주문시각:");
                if (-1 == _start_index)
                {
                    return AppCore.Instance.LocalDateTime;
                }
                _start_index = _start_index + "주문시각:".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;
                    // 주문시간 가져오기
                    DateTime _time = DateTime.MinValue;
                    if (!DateTime.TryParse(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\n", "").Replace("\r", "").Trim(),
                                  null,
                                  System.Globalization.DateTimeStyles.AssumeLocal, out _time))
                    {
                        return AppCore.Instance.LocalDateTime;
                    }
                    return _time;
                }
            }
            return AppCore.Instance.LocalDateTime;
        }


        /**
         * 배달지 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  배달지
         */
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool _is_first = false;
            StringBuilder _sb = new StringBuilder();


            // Lines before the first one holding the address label are skipped. From that line on,
            // the text after the label and then the whole following lines are joined without
            // separators.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = 0;
                int _end_repeat_index = _line.IndexOf("--------------------");
                int _end_index = _line.IndexOf("=====================");
                // A dashed or double rule ends the address, even before the label has been seen,
                // in which case the result is empty. The offset is then set to 0, not to the stop
                // line, so the following lookup restarts at the top of the slip.
                if (-1 < _end_repeat_index || -1 < _end_index)
                {
                    _line_offset = 0;
                    return _sb.ToString().Trim();
                }
                // Label matching and extraction use the line without LF and CR, while the rule
                // test above uses the raw line.
                string _temp_line = _line.Replace("\n", "").Replace("\r", "");

                _start_index = _temp_line.IndexOf("주    소:");
                if (-1 == _start_index)
                {
                    _start_index = 0;

                    if( ! _is_first)
                    {
                        continue;
                    }
                }
                else
                {
                    _is_first = true;

                    _start_index = _start_index + "주    소:".Length;
                }
                          
                _end_index = _temp_line.Length;
                if (-1 < _end_index)
                {
                    // Payment words that can share a line with the address are cut out, together
                    // with ESC '!' and NUL, so "12 Main St 현금" becomes "12 Main St " before the
                    // final trim.
                    string _value = _temp_line.Substring(_start_index, _end_index - _start_index).Replace((char)0x1b + "!", "").Replace("\0", "").Replace("신용카드", "").Replace("현금", "");
                    _sb.Append(_value);
                }
            }
            // Without a rule line before the end, the joined text is discarded, an empty string is
            // returned and the offset is left unchanged.
            return "";
        }



        /**
         * 요청사항 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  요청사항
         */
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }

        /**
         * 배달지의 요청사항 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return 배달지의 요청사항
         */
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
    }
}
