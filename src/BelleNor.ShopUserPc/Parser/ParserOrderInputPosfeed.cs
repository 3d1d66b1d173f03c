/*
 * Turns one received Posfeed printer text into an order, unless a kitchen or packaging marker
 * makes it refuse the text. The accepted text is split into lines, and a chain of private getters
 * each reads one field. A single line offset is passed by reference through the chain: each getter
 * starts at it and, on a match, moves it just past the line it used, so the receipt's lines have
 * to come in the order the getters are called. Fields the receipt does not carry are reset to
 * empty, zero or DateTime.MinValue, and any exception is logged and reported as false.
 */
using System;
using System.Text;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParserOrderInputPosfeed : ParserOrderInputBase
    {
        public ParserOrderInputPosfeed() { }

        public override ParserOrderInputBase.PARSER_TYPE ParserType
        {
            get { return PARSER_TYPE.POSFEED; }
        }

        public override byte[] InputData_SOD
        {
            // The start marker is the two characters 27 and 64, encoded with Encoding.Default; a
            // new array is built on each read.
            get
            {
                byte[] _ret_val = Encoding.Default.GetBytes("" + (char)27 + (char)64 + "");
                return _ret_val;
            }
        }

        public override byte[] InputData_EOD
        {
            // The end marker is the same two-character sequence as the start marker.
            get
            {
                byte[] _ret_val = Encoding.Default.GetBytes("" + (char)27 + (char)64 + "");
                return _ret_val;
            }
        }

        protected override ObjOrder parsingInputOrderRawData( byte[] _raw_data_buf, int _raw_data_len )
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }

        public override string OrderNumHeadText
        {
            // Prefixed to the order number built by getParsingValue_order_unique_number, giving
            // values such as "PF-123456".
            get { return "PF-"; }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            try
            {
                // Receipts carrying either bracketed marker are refused before any field of the
                // order object is touched.
                if (-1 < _recv_data_string.IndexOf("[주방용]") || -1 < _recv_data_string.IndexOf("[포장]"))
                {
                    return false;
                }
                // Lines are split on LF only, so a CR placed before each LF stays at the end of
                // its line.
                string[] _parsing_lines = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int _line_offset = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);


                // The first line read becomes the order number, so this call has to run first: it
                // starts at offset 0 and leaves the offset at 1.
                _des_obj.extern_data_string = getParsingValue_order_unique_number(_parsing_lines, ref _line_offset);

                _des_obj.call_datetime = getParsingValue_call_datetime(_parsing_lines, ref _line_offset);
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);

                _des_obj.arv_person_tel_num = getParsingValue_call_num(_parsing_lines, ref _line_offset);

                // The address getter takes whichever line sits at the offset. These two calls
                // therefore read the two lines right after the customer-contact line, the first as
                // the address and the second as the alternative address.
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_parsing_lines, ref _line_offset);
                _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_address(_parsing_lines, ref _line_offset);

                _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_parsing_lines, ref _line_offset);
                _des_obj.customer_pay_type_memo = "";

                // The request-memo getter returns an empty string and does not move the offset, so
                // the total lookup starts where the pay-type lookup stopped.
                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(_parsing_lines, ref _line_offset);
                _des_obj.customer_cost = getParsingValue_customer_cost(_parsing_lines, ref _line_offset);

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

                _des_obj.extern_code = "PosfeedParsing";

            }
            catch (Exception _e)
            {
                KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Takes the first line at or after the offset and keeps at most its last 20 characters. A
        /// line of 30 characters yields characters 10 to 29; a line of 8 characters is kept whole.
        /// A fixed set of control sequences, NUL and every "(" are then stripped and the result
        /// trimmed. An empty result is replaced by the app's local time as HHmmss, and the head
        /// text is prepended.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _string_len = _line.Length;
                if (-1 < _string_len)
                {
                    _line_offset = _index + 1;
                    // 주문번호 가져오기
                    string _string = _line.Substring(Math.Max(0, _string_len - 20), Math.Min(20, _string_len)).Replace(((char)27) + "2", "").Replace(((char)0x14) + "", "").Replace(((char)27) + "3".ToString(), "").Replace(((char)27) + "a", "").Replace(((char)27) + "E", "").Replace(((char)29) + "!", "").Replace("\0", "").Replace("(", "").Trim();
                    if(0 == _string.Length)
                    {
                        _string = AppCore.Instance.LocalDateTime.ToString("HHmmss");
                    }
                    return OrderNumHeadText + _string;
                }
            }
            return "";
        }


        /// <summary>
        /// Searches forward for a line with the order-time label and parses the text after that
        /// line's first colon, with commas removed, using the current culture and assuming local
        /// time. A labelled line without any colon is skipped. When parsing fails, the offset still
        /// moves past the line but the app's local time is returned; when no line matches, the
        /// local time is returned and the offset stays put.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("주문시간");
                if (-1 != _start_index)
                {
                    _start_index = _line.IndexOf(":");
                    if (-1 != _start_index)
                    {
                        _start_index = _start_index + 1;
                        int _end_index = _line.Length;
                        if (-1 < _end_index)
                        {
                            _line_offset = _index + 1;
                            // 주문시간 가져오기
                            DateTime _time = DateTime.MinValue;
                            if (!DateTime.TryParse(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace(",", ""),
                                          null,
                                          System.Globalization.DateTimeStyles.AssumeLocal, out _time))
                            {
                                return AppCore.Instance.LocalDateTime;
                            }
                            return _time;
                        }
                    }
                }
            }
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Searches forward for the customer-contact label and takes the text after the line's
        /// first colon. Dashes are dropped and the rest is handed to KnUtil.getDigitString; with no
        /// match, an empty string is returned and the offset is unchanged.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("고객연락처");
                if (-1 != _start_index)
                {
                    _start_index = _line.IndexOf(":");
                    if (-1 != _start_index)
                    {
                        _start_index = _start_index + 1;
                        int _end_index = _line.Length;
                        if (-1 < _end_index)
                        {
                            _line_offset = _index + 1;
                            // 전화번호 가져오기
                            return KnUtil.getDigitString(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace("-", ""));
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Consumes the line at the offset whatever it holds. If the sequence 0x1D, '!', NUL
        /// occurs, the value starts after those three characters, otherwise at column 0; the rest
        /// is trimmed and cleaned of control sequences.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf(((char)0x1d) + "!" + '\0');
                _start_index = (-1 < _start_index) ? _start_index + (((char)0x1d) + "!" + '\0').Length : 0;
                int _end_index = _line.Length;
                if (-1 < _end_index)
                {
                    _line_offset = _index + 1;

                    string _value = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace((char)0x14+"", "").Replace((char)0x1b + "3", "").Replace((char)0x1b + "a" + '\0', "").Replace((char)0x1b + "E", "").Replace((char)0x01+"", "").Replace((char)0x1d + "!", "").Replace((char)0x01 + "", "");
                    // Only a "(" in the first position is removed, by keeping everything from
                    // index 1: "(12 Main St" becomes "12 Main St".
                    if(0 == _value.IndexOf("("))
                    {
                        int _paran_len = _value.Length - 1;
                        _value = _value.Substring(1, _paran_len);
                    }
                    
                    return _value;
                }
            }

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
         * 결제방식 파싱
         * @param _recv_data  파싱버퍼
         * @param _line_offset  시작라인, 반환시 라인을 옮겨서 반환한다.
         * @return  결제방식 코드
         */
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            // Finds the pay-method label, trims the text after it, removes dashes and then matches
            // the whole remainder. The three listed words give 2, 0 and 1; any other text, or no
            // matching line, gives 0.
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("결제수단");
                if (-1 != _start_index)
                {
                    _start_index = _start_index + "결제수단".Length;
                    int _end_index = _line.Length;
                    if (-1 < _end_index)
                    {
                        _line_offset = _index + 1;
                        string _data = _line.Substring(_start_index, _end_index - _start_index).Trim().Replace("-", "");
                        int _pay_type = 0;
                        switch (_data)
                        {
                            case "완불": _pay_type = 2; break;
                            case "현금": _pay_type = 0; break;
                            case "카드": _pay_type = 1; break;
                        }
                        return _pay_type;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Finds the total-amount label and takes the text up to the first "원" on that line,
        /// trimmed and without commas, so "총결제금액 12,000원" passes "12000" on. A labelled line
        /// without "원" is skipped and the search continues.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int _index = _line_offset; _index < _recv_data.Length; _index++)
            {
                string _line = _recv_data[_index];

                int _start_index = _line.IndexOf("총결제금액");
                if (-1 != _start_index)
                {
                    _start_index = _start_index + "총결제금액".Length;
                    int _end_index = _line.IndexOf("원");
                    if (-1 < _end_index)
                    {
                        _line_offset = _index + 1;
                        return KnUtil.formatInt32FromMoneyFormat(_line.Substring(_start_index, _end_index - _start_index).Trim().Replace(",", ""));
                    }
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
