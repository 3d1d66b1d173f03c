/*
 * Fills an ObjOrder from an order list marked "[ 주 문 내 역 ]", splitting the text on "[lf]" and
 * reading each field with a private getter that scans forward from the shared line_offset. The sum
 * line "합    계:" is used twice. The amount getter leaves line_offset on it, so the pay-type getter
 * finds the same line and then inspects the lines two and three below it. The pay-type getter also
 * receives the order itself and may overwrite customer_cost with an amount printed on a coupon
 * order's payment line, so it must run after the amount getter. Remaining fields are reset, and
 * exceptions are logged and reported as false.
 */
using System;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParsingEngineFuseCRM : ParsingEngineBase
    {
        /// <summary>
        /// Returns true only when the marker is found and no step throws; a thrown exception skips
        /// the reset block and may leave fields that were set before it.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {


                if (_recv_data_string.IndexOf("[ 주 문 내 역 ]") == -1)
                {
                    return false;
                }

                // Empty entries are kept so that the fixed i + 2 and i + 3 offsets used by the
                // pay-type getter count blank lines too.
                string[] _recv_data = _recv_data_string.Split(new string[] { "[lf]" }, System.StringSplitOptions.None);

                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // Each keyword has to match the printed label exactly, including its inner spaces.
                if (setParsingValue_start_line("주 문 일:", _recv_data, ref line_offset))//콜 주문 시간
                {//콜 주문 시간
                    _des_obj.call_datetime = getParsingValue_call_datetime(_recv_data, "주 문 일:", ref line_offset);
                }

                if (setParsingValue_start_line("연락처:", _recv_data, ref line_offset))
                {//도착지 전화번호
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(_recv_data, "연락처:", ref line_offset);
                }

                if (setParsingValue_start_line("배달지주소:", _recv_data, ref line_offset))
                {//도착지 주소
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_recv_data, "배달지주소:", ref line_offset);
                }

                // The amount getter does not move line_offset, which keeps the sum line reachable
                // for the pay-type lookup right below.
                if (setParsingValue_start_line("합    계:", _recv_data, ref line_offset))
                { //총금액               
                    _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "합    계:", ref line_offset);
                }

                if (setParsingValue_start_line("합    계:", _recv_data, ref line_offset))
                {//결제 타입
                    // Passing _des_obj by ref lets the getter replace the customer_cost just read
                    // when the order carries an "E-쿠폰" line.
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_recv_data, "합    계:", ref line_offset, ref _des_obj);
                }

                // Searched from the line after the sum line when a payment line was found, or from
                // the sum line itself when the payment line was blank.
                if (setParsingValue_start_line("메모:", _recv_data, ref line_offset))
                {//수정사항
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(_recv_data, "메모:", ref line_offset);
                }

                // Fields this list does not provide are overwritten so earlier values in _des_obj
                // do not carry over.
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
                _des_obj.extern_code = "FuseCRMParsing";
            }
            catch (Exception _e)
            {
                // Only the message is logged before returning false.
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the parsed order date, or the application's local time from AppCore when no line
        /// matches or TryParse fails. It moves _line_offset to the next line, and a " - " between
        /// date and time is turned into a single space before parsing.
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
                    // matching line is used.
                    if (-1 < _record_len)
                    {
                        _line_offset = i + 1;
                        string _cut_string = _recv_data[i].Substring(_record_index, _record_len - _record_index).Replace(" - ", " ").Trim();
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
        /// Takes the rest of the "연락처:" line, removes hyphens and passes the result to the digit
        /// helper. It moves _line_offset past the phone line, so the address must appear below it.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //전화번호 or 연락쳐 등 - hyphen 표시된 문자열에서 숫자만 return
            int record_index = 0;
            int record_len = 0;

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != record_index)
                {
                    record_index += _keyword.Length;
                    record_len = _recv_data[i].Length;

                    if (-1 < record_len)
                    {
                        _line_offset = i + 1;
                        return Lanlabex.Utility.KnUtil.getDigitString(_recv_data[i].Substring(record_index, record_len - record_index).Trim().Replace("-", ""));
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Returns only the trimmed rest of the label line and moves _line_offset past it.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //도착지 주소
            int record_index = 0;
            int record_len = 0;

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != record_index)
                {
                    record_index = record_index + _keyword.Length;
                    record_len = _recv_data[i].Length;

                    if (-1 < record_len)
                    {
                        _line_offset = i + 1;
                        string _cut_string = _recv_data[i];
                        _cut_string = _cut_string.Substring(record_index, record_len - record_index).Trim();
                        return _cut_string;
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Looks two lines below the sum line for the payment text, or three lines below when the
        /// second line holds "E-쿠폰"; a coupon on either line sets is_coupon. Line i + 3 is read in
        /// every case, either by the test or by the assignment, so a sum line within the last three
        /// lines throws and the whole parse fails.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset, ref ObjOrder _des_obj)
        {
            //선불 = 2, 현금 = 0, 카드 = 1
            bool is_coupon = false; // 선결제 쿠폰 여부
            string _cut_string = "";

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    if (_recv_data[i + 2].Contains("E-쿠폰") || _recv_data[i + 3].Contains("E-쿠폰")) // 다른 줄에 "합계"가 적혀있는 경우 대비 or 기존 동작과의 호환
                        is_coupon = true;

                    if (!(_recv_data[i + 2].Contains("E-쿠폰")))
                        _cut_string = _recv_data[i + 2].Trim();
                    else
                        _cut_string = _recv_data[i + 3].Trim();

                    int _record_len = _cut_string.Length;
                    int _code = 0;

                    // A blank payment line gives code 2 and leaves _line_offset where it was.
                    if (_record_len > 0)
                    {
                        _line_offset = i + 1;
                        
                        // Prepaid wording is checked before cash and card, so "선불(카드)" maps to 2
                        // even though it also contains "카드". Text that matches none of them gives
                        // 0.
                        if (_cut_string.IndexOf("선불") > -1 || _cut_string.IndexOf("선결제") > -1)
                        {
                            _code = 2;
                        }
                        else if (_cut_string.IndexOf("현금") > -1)
                        {
                            _code = 0;
                        }
                        else if (_cut_string.IndexOf("카드") > -1)
                        {
                            _code = 1;
                        }

                        // For coupon orders, the amount after the first listed label found in the
                        // line replaces customer_cost. For "후불(현금) 8,000" the six-character label
                        // ends at index 6, so "8,000" goes to the money-format helper. If no label
                        // is present, customer_cost keeps the amount taken from the sum line.
                        if (is_coupon)
                        {
                            foreach (var code in new string[] { "선불(카드)", "선불(PHONE)", "후불(현금)", "후불(카드)" })
                            {
                                if (_cut_string.Contains(code))
                                {
                                    int _sub_record_index = _cut_string.IndexOf(code) + code.Length;
                                    int _sub_record_len = _cut_string.Length;
                                    string _sub_cut_string = _cut_string.Substring(_sub_record_index, _sub_record_len - _sub_record_index).Trim();
                                    _des_obj.customer_cost = Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(_sub_cut_string);
                                    break;
                                }                                     
                            }
                        }
                    }
                    else // 여러줄 초과시 기본값(선결제)입니다.
                    {
                        _code = 2;
                    }

                    return _code;


                }
            }

            return 0;
        }

        /// <summary>
        /// Cuts the text after the keyword on the first matching line without moving _line_offset.
        /// For "합    계: 15,000" the seven-character keyword is skipped and "15,000" goes to the
        /// money-format helper.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //받은 금액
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
        /// Returns only the rest of the "메모:" line and moves _line_offset past it; memo text on
        /// following lines is not collected.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //고객요청 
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
                        return _cut_string;
                    }
                }
            }

            return "";
        }
    }
}
