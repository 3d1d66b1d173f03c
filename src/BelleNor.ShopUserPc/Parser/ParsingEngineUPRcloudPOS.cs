/*
 * Turns a UPR-cloud POS receipt into an ObjOrder. procParsing needs the word 영수증 in the text,
 * splits it on "[lf]", and reads the total first. It then infers the pay type from which payment
 * marker line is present, and then reads issue time, address, phone and memo. Each read goes
 * through the base setParsingValue_start_line, which shares line_offset by reference with the
 * private getters. A getter that matches moves the offset past its line. Fields the receipt
 * doesn't carry are reset and the order is tagged. Exceptions are logged and reported as false.
 */
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Object;
using System;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// UPR-cloud POS 영수증 파싱 클래스
    /// </summary>
    class ParsingEngineUPRcloudPOS : ParsingEngineBase
    {
        /// <summary>
        /// 영수증 파싱 처리
        /// </summary>
        /// <param name="_recv_data_string"></param>
        /// <param name="_order_num_head"></param>
        /// <param name="_des_obj"></param>
        /// <returns></returns>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            /***************************************************************************
            1.UPR-cloud POS 기본양식
            ***************************************************************************/
            try
            {
                // 해당 POS의 고유 영수증 확인 문자열이 없다면 파싱 취소.
                if (_recv_data_string.IndexOf(@"영수증") == -1) return false;

                // Empty entries are kept so indices stay aligned with the printed lines.
                var recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);

                // 파싱에 활용할 라인 오프셋
                int line_offset = 0;

                // 파싱전 주문 연동 예외 처리 사전 설정
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // 영수증 본문 파싱
                if (setParsingValue_start_line(@"합계  금액 :", recv_data, ref line_offset)) _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, @"합계  금액 :", ref line_offset);

                // Only the presence of a marker line matters; no amount is read. 현 금 결 제 means
                // cash; otherwise 수기신용카드결제 means card; if neither is found, the result is
                // USE_CHARGE. Both checks take line_offset by reference, so the searches below
                // start wherever these calls leave it.
                if (setParsingValue_start_line(@"현 금 결 제 :", recv_data, ref line_offset)) _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
                else
                    if (setParsingValue_start_line(@"** 수기신용카드결제 **", recv_data, ref line_offset)) _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CARD;
                    else _des_obj.customer_pay_type_cd = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.USE_CHARGE;

                // The issue time is taken as the order time. It falls back to DateTime.Now when
                // the value is missing or unparsable.
                if (setParsingValue_start_line(@"발 행 일 시 :", recv_data, ref line_offset)) _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, @"발 행 일 시 :", ref line_offset);
                // The start-line check uses the label with a trailing space, but the getter
                // searches for "주소 :" and trims. Either way the space after the colon does not
                // reach the address.
                if (setParsingValue_start_line(@"주소 : ", recv_data, ref line_offset)) _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, @"주소 :", ref line_offset);
                // The phone is read after the address, so it must be printed below the address
                // line.
                if (setParsingValue_start_line(@"전화번호 :", recv_data, ref line_offset)) _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, @"전화번호 :", ref line_offset);
                // The memo is the trimmed remainder of its line, or an empty string.
                if (setParsingValue_start_line(@"메모 :", recv_data, ref line_offset)) _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, @"메모 :", ref line_offset);

                // 파싱 후 기본 설정
                _des_obj.customer_pay_type_memo = "";
                // Fields this layout does not carry are overwritten with fixed defaults, replacing
                // whatever the caller's object held.
                _des_obj.arv_locate_memo = "";
                // Every parsed order starts in the WAIT state.
                _des_obj.state_cd = (int)ObjOrder.ORDER_STATE_CD.WAIT;
                // All seven date slots are reset to DateTime.MinValue.
                _des_obj.date_1 = DateTime.MinValue;
                _des_obj.date_2 = DateTime.MinValue;
                _des_obj.date_3 = DateTime.MinValue;
                _des_obj.date_4 = DateTime.MinValue;
                _des_obj.date_5 = DateTime.MinValue;
                _des_obj.date_6 = DateTime.MinValue;
                _des_obj.date_7 = DateTime.MinValue;
                _des_obj.shop_name = "";
                _des_obj.shop_request_time = 0;
                _des_obj.shop_request_option = (int)ObjOrder.SHOP_REQUEST_OPTION.NONE;
                _des_obj.shop_cost = 0;
                _des_obj.customer_name = "";
                _des_obj.customer_additional_cost = 0;
                _des_obj.customer_additional_cost_memo = "";
                _des_obj.customer_request_option = (int)ObjOrder.CUSTOMER_REQUEST_OPTION.NONE;
                _des_obj.customer_request_time = 0;
                _des_obj.arv_locate_name = "";
                _des_obj.arv_person_memo = "";
                // Tags the order with the engine that produced it.
                _des_obj.extern_code = "UPRcloudPOSParsing";
            }
            catch (Exception ex)
            {
                // Only the message is logged. Fields set before the exception stay on _des_obj.
                KnLog.writeLog(ex.Message);

                return false;
            }

            // Success means the signature matched and nothing threw. Missing labels do not cause
            // failure.
            return true;
        }



        /// <summary>
        /// Scans from the shared offset for the label and parses the rest of the line with the
        /// current culture and local time. It returns DateTime.Now on a missing label or a failed
        /// parse.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    // The end index is the line length, so this branch runs whenever the label is
                    // present.
                    if (-1 < idx_str_end)
                    {
                        // Advancing the offset here makes each later field's search begin below
                        // this line.
                        _line_offset = i + 1;

                        string datetime_str = cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                        DateTime result_datetime = DateTime.MinValue;
                        if (!DateTime.TryParse(datetime_str, null, System.Globalization.DateTimeStyles.AssumeLocal, out result_datetime)) return DateTime.Now;

                        return result_datetime;
                    }
                }
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Reads the remainder of the labelled line as a phone number.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        // Hyphens are stripped before KnUtil.getDigitString. For example, "12-34"
                        // becomes "1234".
                        return KnUtil.getDigitString(cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim().Replace("-", ""));
                    }
                }
            }

            // Returns an empty string, with the offset unchanged, when nothing matches.
            return "";
        }

        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;
                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        return cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Converts the money text after the label to an int with
        /// KnUtil.formatInt32FromMoneyFormat. It returns 0 when the label is absent.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim());
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the trimmed rest of the first labelled line at or after the offset. Lines below
        /// it are not included.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        return cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Maps the whole trimmed text after the label to a pay type code.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        string parse_str = cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                        int result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
                        // Matching is on the exact string: "외상" gives USE_CHARGE, "현금" gives cash
                        // and "신용카드" gives card. Any other text keeps the cash default.
                        switch (parse_str)
                        {
                            case @"외상": result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.USE_CHARGE; break;
                            case @"현금": result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH; break;
                            case @"신용카드": result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CARD; break;
                        }

                        return result_int;
                    }
                }
            }

            // Returns cash when no line carries the label.
            return (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
        }
    }
}
