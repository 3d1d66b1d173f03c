/*
 * Parses one FoodCafe receipt text into the caller's order object. The text is split on LF
 * followed by CR. A shared line offset is handed by reference through the base class's
 * setParsingValue_start_line and the private getters, so each lookup starts where the last one
 * left off. Several getters look only at the line at the offset and give up at once when their
 * label is missing there, so they depend on setParsingValue_start_line having reported that label
 * first. Multi-line fields are joined until a stop line, fields the receipt does not carry are
 * reset, and an exception is logged and turns into false.
 */
using System;
using System.Linq;
using System.Text;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Parser
{
    class ParsingEngineFoodCafe_Type_02 : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // The separator is the two-character LF-then-CR sequence; the order number,
                // address and memo getters strip any "\r" left in their values.
                string[] _parsing_lines = _recv_data_string.Split(new string[] { "\n\r" }, StringSplitOptions.None);
                int _line_offset = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
                _des_obj.extern_data_string = _order_num_head + getParsingValue_order_unique_number(_parsing_lines, ref _line_offset);

                // The pay type is read only when setParsingValue_start_line returns true for its
                // label; otherwise the field keeps whatever value the caller's object already had.
                if (setParsingValue_start_line("결제방식", _parsing_lines, ref _line_offset))
                {
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_parsing_lines, ref _line_offset);
                    _des_obj.customer_pay_type_memo = "";
                }
                if (setParsingValue_start_line("배달:", _parsing_lines, ref _line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(_parsing_lines, ref _line_offset);
                }
                if (setParsingValue_start_line("합계", _parsing_lines, ref _line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(_parsing_lines, ref _line_offset);
                }

                if (setParsingValue_start_line("전화 번호 :", _parsing_lines, ref _line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(_parsing_lines, ref _line_offset);
                }
                else
                {
                    // Without a phone label, a fixed number is stored instead of a parsed one.
                    _des_obj.arv_person_tel_num = "01012341234";
                }
             
                // Missing address labels leave the address fields empty rather than unchanged.
                if (setParsingValue_start_line("도로명 주소 :", _parsing_lines, ref _line_offset))
                {
                    _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(_parsing_lines, ref _line_offset);
                }
                else
                {
                    _des_obj.arv_locate_alternative_address = "";
                }
                if (setParsingValue_start_line("지번 주소 :", _parsing_lines, ref _line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_parsing_lines, ref _line_offset);
                }
                else
                {
                    _des_obj.arv_locate_address = "";
                }

                // The call time is not taken from the receipt; this getter returns the app's local
                // time and reads no lines.
                _des_obj.call_datetime = getParsingValue_call_datetime(_parsing_lines, ref _line_offset);
                _des_obj.arv_locate_memo = "";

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

                _des_obj.extern_code = "FoodCafeParsing";

            }
            catch (Exception _e)
            {
                // Fields set before the failure remain on the caller's object.
                KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }

        /**
         * 주문번호 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  주문번호
         */
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            // Searches forward for the order-number label and returns what follows it, skipping
            // one extra character after the label. The value is trimmed and stripped of NUL and
            // CR. A match moves the offset past that line; no match returns an empty string.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("주문번호");
                if (-1 != _start_index)
                {
                    _start_index = _start_index + "주문번호".Length + 1;
                    int _end_index = _line.Length;
                    if (-1 < _end_index)
                    {
                        _line_offset = _index + 1;
                        return _line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\0", "").Replace("\r", "");
                    }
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
            return AppCore.Instance.LocalDateTime;
        }

        /**
         * 도로명 주소 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  도로명 주소
         */
        private string getParsingValue_arv_locate_alternative_address(string[] _recv_data, ref int _line_offset)
        {
            // _is_first stays false only for the first line visited, so that line is always taken,
            // even if it holds a stop marker; later lines are tested before being appended.
            bool _is_first = false;
            StringBuilder _sb = new StringBuilder();

            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index;
                int _esc_index = _line.IndexOf((char)0x1b + "!");

                if (_is_first)
                {
                    // A later line stops the joining when it carries ESC '!', the lot-address or
                    // order-message label, or the heavy rule. The offset is left on that stop
                    // line, not past it, so the next label lookup can still find it.
                    if (-1 < _esc_index
                        || -1 < _line.IndexOf("지번 주소 :")
                        || -1 < _line.IndexOf("주문메시지 :")
                        || -1 < _line.IndexOf("━━━━━━━━━━━━")
                        )
                    {
                        _line_offset = _index;
                        return _sb.ToString().Trim();
                    }
                }
                _is_first = true;

                _start_index = _line.IndexOf("도로명 주소 :");
                if (-1 < _start_index)
                {
                    _start_index = _start_index + "도로명 주소 :".Length;
                }
                else
                {
                    _start_index = 0;
                }
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    // Each piece is trimmed and cleaned, then appended with no separator: the
                    // lines "12 Main" and "St 3" join as "12 MainSt 3".
                    string _value = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\0", "").Replace("\r", "").Replace((char)0x1b + "!", "").Replace((char)0x11 + "", "").Replace((char)0x10 + "", "");
                    _sb.Append(_value);
                }
            }

            // Running off the end without a stop line discards what was joined and returns an
            // empty string, leaving the offset unchanged.
            return "";

        }

        /**
         * 지번 주소 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  지번 주소
         */
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool _is_first = false;
            StringBuilder _sb = new StringBuilder();

            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index;
                int _esc_index = _line.IndexOf((char)0x1b + "!");

                if (_is_first)
                {
                    // Stop lines for the lot address are the same as for the road address, except
                    // that the lot-address label is not among them.
                    if (-1 < _esc_index
                        || -1 < _line.IndexOf("주문메시지 :")
                        || -1 < _line.IndexOf("━━━━━━━━━━━━")
                        )
                    {
                        _line_offset = _index;
                        return _sb.ToString().Trim();
                    }
                }
                _is_first = true;

                _start_index = _line.IndexOf("지번 주소 :");
                if (-1 < _start_index)
                {
                    _start_index = _start_index + "지번 주소 :".Length;
                }
                else
                {
                    _start_index = 0;
                }
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    string _value = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\0", "").Replace("\r", "").Replace((char)0x1b + "!", "").Replace((char)0x11 + "", "").Replace((char)0x10 + "", "");
                    _sb.Append(_value);
                }
            }

            return "";

        }

        /**
         * 전화번호 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  전화번호
         */
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                // Only the line at the offset is examined: without the phone label there, the
                // method returns an empty string at once.
                int _start_index = _line.IndexOf("전화 번호 :");
                if (-1 == _start_index)
                {
                    return "";
                }
                _start_index = _start_index + "전화 번호 :".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    // The "(안심)" marker is removed before non-digits are dropped, so "02-123-4567
                    // (안심)" gives "021234567".
                    _line_offset = _index + 1;
                    // 전화번호 가져오기
                    return getDigitString( _line.Substring(_start_index, _end_index - _start_index).Replace("(안심)", "").Trim());
                }
            }
            return "";
        }

        /// <summary>
        /// Removes every character matched by the regex class \D, leaving only digits; null gives
        /// an empty string.
        /// </summary>
        private string getDigitString(string _string)
        {
            if (null == _string)
            {
                return "";
            }
            return System.Text.RegularExpressions.Regex.Replace(_string, @"\D", "");
        }


        /**
         * 요청사항 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  요청사항
         */
        private string getParsingValue_shop_request_memo(string[] _recv_data, ref int _line_offset)
        {
            // Joins the delivery-request text from the line at the offset, starting after the
            // delivery label if present. Joining stops at a later line that carries ESC '!' or the
            // dashed rule, and the offset is left on that stop line. Reaching the end returns an
            // empty string.
            bool _is_first = false;
            StringBuilder _sb = new StringBuilder();

            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index;
                int _esc_index = _line.IndexOf((char)0x1b + "!");

                if (_is_first)
                {
                    if (-1 < _esc_index
                        || -1 < _line.IndexOf("------------------------------------------")
                        )
                    {
                        _line_offset = _index;
                        return _sb.ToString().Trim();
                    }
                }
                _is_first = true;

                _start_index = _line.IndexOf("배달:");
                if (-1 < _start_index)
                {
                    _start_index = _start_index + "배달:".Length;
                }
                else
                {
                    _start_index = 0;
                }
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    string _value = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace("\0", "").Replace("\r", "").Replace((char)0x1b + "!", "").Replace((char)0x11 + "", "").Replace((char)0x10 + "", "");
                    _sb.Append(_value);
                }
            }

            return "";

        }

        /**
         * 결제금액 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  결제금액
         */
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                // Only the line at the offset is read; a missing total label returns 0 without
                // moving the offset.
                int _start_index = _line.IndexOf("합계");
                if (-1 == _start_index)
                {
                    return 0;
                }
                _start_index = _start_index + "합계".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;
                    // The text after the label is trimmed and its commas removed, so "합계 15,000 원"
                    // passes "15000 원" on, which formatInt32FromMoneyFormat cuts to 15000.
                    string _data = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace(",", "");
                    return formatInt32FromMoneyFormat(_data);
                }
            }
            return 0;
        }

        /// <summary>
        /// Keeps the text before the first space when that space is not at index 0, removes commas
        /// and parses the rest; null or empty input gives 0.
        /// </summary>
        private int formatInt32FromMoneyFormat(string _value)
        {
            if (null == _value || "" == _value)
            {
                return 0;
            }
            _value.Trim();
            int _index = _value.IndexOf(" ");
            if (0 < _index)
            {
                _value = _value.Substring(0, _index);
            }
            _value = _value.Replace(",", "");

            return parseInt32(_value);
        }

        /**
         * 숫자형으로 파싱.
         * @param _value  문자열
         * @return  숫자형으로 파싱한 숫자값(error시 0)
         */
        private int parseInt32(string _value)
        {
            if (null == _value || "" == _value)
            {
                return 0;
            }
            try
            {
                // Any parse failure, including a non-numeric string or a value outside the int
                // range, is swallowed and yields 0.
                return int.Parse(_value);
            }
            catch { }
            return 0;
        }

        /**
         * 결제방식 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  결제방식 코드
         */
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            // Only the line at the offset is read. The text after the pay-method label is tested
            // in order: a prepaid or completed marker gives 2, a card marker gives 1, and anything
            // else gives 0. Text holding both a completed marker and a card marker therefore gives
            // 2.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("결제방식");
                if (-1 == _start_index)
                {
                    return 0;
                }
                _start_index = _start_index + "결제방식".Length;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;
                    string _data = _line.Substring(_start_index, _end_index - _start_index).Trim();
                    int _pay_type = 0;
                    if (-1 < _data.IndexOf("선결제"))
                    {
                        _pay_type = 2;
                    }
                    else if (-1 < _data.IndexOf("완료"))
                    {
                        _pay_type = 2;
                    }
                    else if (-1 < _data.IndexOf("카드"))
                    {
                        _pay_type = 1;
                    }
                    return _pay_type;
                }
            }
            return 0;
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
