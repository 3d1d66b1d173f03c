/*
 * Reads a text receipt that contains the "[주문영수증]" marker and fills an ObjOrder from it.
 * procParsing splits the text into lines on the literal "[lf]" token. For each field it asks the
 * base helper setParsingValue_start_line whether to go on, then calls a private getter that scans
 * forward from the shared line_offset. Only the datetime and pay-type getters move that offset, so
 * later searches start below those lines and the order of fields on the receipt matters. Fields
 * the receipt does not carry are then reset to empty or zero, and any exception is logged and
 * turned into a false return.
 */
using System;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParsingEngineBurgerKing : ParsingEngineBase
    {

        /// <summary>
        /// Returns true only when the marker is present and every step ran without throwing. A
        /// false from the marker check leaves _des_obj untouched. A false from the catch can leave
        /// fields that were assigned before the throw, because the reset block after the getters is
        /// skipped.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                if (_recv_data_string.IndexOf("[주문영수증]") == -1)
                {
                    return false;
                }

                // StringSplitOptions.None keeps empty entries, so blank receipt lines still count
                // as lines and the fixed i + 1 and i + 2 lookups below land on the lines printed
                // right after the label.
                string[] _recv_data = _recv_data_string.Split(new string[] { "[lf]" }, System.StringSplitOptions.None);

                // Shared cursor for every getter below; once a getter writes it, all later
                // searches skip the lines above it.
                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);


                // The datetime getter sets line_offset to the line after the order time, so the
                // address, phone and later searches begin below that line.
                if (setParsingValue_start_line("주문시간 : ", _recv_data, ref line_offset))
                {//콜 주문 시간
                    _des_obj.call_datetime = getParsingValue_call_datetime(_recv_data, "주문시간 : ", ref line_offset);
                }

                // The address getter does not move line_offset, so the phone search that follows
                // starts from the same point.
                if (setParsingValue_start_line("고객 배달지 주소", _recv_data, ref line_offset))
                {//도착지 주소
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_recv_data, "고객 배달지 주소", ref line_offset);
                }

                if (setParsingValue_start_line("고객 전화번호", _recv_data, ref line_offset))
                {//도착지 전화번호
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(_recv_data, "고객 전화번호", ref line_offset);
                }

                // The pay-type getter moves line_offset past its own line, so the request memo and
                // the amount are found only if they appear below the pay-type line.
                if (setParsingValue_start_line("결제수단 : ", _recv_data, ref line_offset))
                {//결제타입
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_recv_data, "결제수단 : ", ref line_offset);
                }

                if (setParsingValue_start_line("고객요청", _recv_data, ref line_offset))
                {//샵 요청사항
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(_recv_data, "고객요청", ref line_offset);
                }
                if (setParsingValue_start_line("결제금액", _recv_data, ref line_offset))
                {//고객 요청금액
                    _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "결제금액", ref line_offset);
                }



                // Fields the receipt does not provide are overwritten here, so values already held
                // by _des_obj do not carry over into this order; customer_pay_type_cd is only
                // written above, when its gate passes.
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";
                _des_obj.state_cd = 0;
                _des_obj.date_1 = new System.DateTime();
                _des_obj.date_2 = new System.DateTime();
                _des_obj.date_3 = new System.DateTime();
                _des_obj.date_4 = new System.DateTime();
                _des_obj.date_5 = new System.DateTime();
                _des_obj.date_6 = new System.DateTime();
                _des_obj.date_7 = new System.DateTime();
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
                // Marks which engine filled this order.
                _des_obj.extern_code = "BurgerKingParsing";
            }
            catch (Exception _e)
            {
                // Only the exception message is logged; the stack trace is dropped and the caller
                // sees just false.
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the text after the keyword on the first matching line at or after _line_offset and
        /// parses it with the current culture, assuming local time. If no line matches or the text
        /// does not parse, the application's local time from AppCore is returned, so a missing or
        /// unreadable order time falls back to the current time.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_index += _keyword.Length;
                    int _record_len = _recv_data[i].Length;

                    // A string length is never negative, so this test always passes and the first
                    // line containing the keyword decides the result.
                    if (-1 < _record_len)
                    {
                        _line_offset = i + 1;

                        // With the seven-character keyword "주문시간 : " at index 0, the cut starts at
                        // index 7, so only the value after the label is parsed.
                        string _cut_string = _recv_data[i].Substring(_record_index, _record_len - _record_index).Trim();
                        DateTime _tmp = DateTime.MinValue;

                        if (!DateTime.TryParse(_cut_string, null, System.Globalization.DateTimeStyles.AssumeLocal, out _tmp))
                        {// 파싱 실패 시 서버시간 주입
                            return AppMain.AppCore.Instance.LocalDateTime;
                        }
                        return _tmp;
                    }
                }
            }

            return AppMain.AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Reads the number from the line after the label line, not from the label line itself. The
        /// digit helper's output then has every "G" removed. _line_offset is not moved. If the
        /// label is on the last line, reading i + 1 throws and procParsing returns false.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //전화번호 or 연락쳐 등 - hyphen 표시된 문자열에서 숫자만 return
            string _record_tel = "";

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != record_index)
                {
                    _record_tel = _recv_data[i + 1];
                    int record_len = _record_tel.Length;

                    if (-1 < record_len)
                    {
                        return Lanlabex.Utility.KnUtil.getDigitString(_record_tel.Trim()).Replace("G","");
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Joins the two lines that follow the label line, each trimmed and with no separator, so
        /// "A동" and "101호" become "A동101호". It does not move _line_offset. A label within the last
        /// two lines makes the lookup throw and the whole parse fail.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //도착지 주소
            string _record_arv1 = "";
            string _record_arv2 = "";
            
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_arv1 = _recv_data[i + 1];
                    _record_arv2 = _recv_data[i + 2];
                    int _record_len = _record_arv1.Length;

                    if (-1 < _record_len)
                    {
                        return _record_arv1.Trim() + _record_arv2.Trim();
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Cuts the text after the keyword on the first matching line and passes it to the
        /// money-format helper without moving _line_offset. For "결제금액 15,000원" the four-character
        /// keyword is skipped and "15,000원" is what the helper receives.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //고객 결제 금액
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_index = _record_index + _keyword.Length;
                    int _record_len = _recv_data[i].Length;

                    if (-1 < _record_len)
                    {
                        string _cut_string = _recv_data[i];
                        _cut_string = _cut_string.Substring(_record_index, _record_len - _record_index).Trim();
                        return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(_cut_string);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Like the address getter, this joins the next two lines after the label without a
        /// separator; here the length test looks at the label line, not at the memo lines.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string _record_shop_request_error1 = "";
            string _record_shop_request_error2 = "";

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string _line = _recv_data[i];
                int _record_index = _line.IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_shop_request_error1 = _recv_data[i + 1];
                    _record_shop_request_error2 = _recv_data[i + 2];
                    int _record_len = _line.Length;

                    if (-1 < _record_len)
                    {
                        return _record_shop_request_error1.Trim() + _record_shop_request_error2.Trim();
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Maps the text after the label to 0, 1 or 2 by substring search, checking "현금" first,
        /// then "신용카드", then "선결제". Text containing none of them also gives 0, the same code as
        /// cash. _line_offset moves past the matched line.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //현금 = 0, 카드 = 1, 선불 = 2
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_index = _record_index + _keyword.Length;
                    int _record_len = _recv_data[i].Length;

                    if (-1 < _record_len)
                    {
                        _line_offset = i + 1;
                        string _cut_string = _recv_data[i];
                        _cut_string = _cut_string.Substring(_record_index, _record_len - _record_index).Trim();
                        int _code = 0;

                        if (_cut_string.IndexOf("현금") > -1)
                        {
                            _code = 0;
                        }
                        else if (_cut_string.IndexOf("신용카드") > -1)
                        {
                            _code = 1;
                        }
                        else if (_cut_string.IndexOf("선결제") > -1)
                        {
                            _code = 2;
                        }

                        return _code;
                    }
                }
            }

            return 0;
        }

    }
}
