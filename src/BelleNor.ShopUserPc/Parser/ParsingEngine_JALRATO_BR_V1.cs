/*
 * Turns one received POS print text into an order object. procParsing splits the text on literal
 * "[lf]" markers and walks the lines with one shared offset. Each labelled field is located with
 * setParsingValue_start_line and then read by a private helper that starts scanning at that offset
 * and moves it forward, so fields are found only when printed in the order they are read. Payment
 * type is chosen by keyword search over the whole text instead of by line, and the remaining order
 * fields get fixed defaults.
 */
using System;
using System.Linq;
using System.Text;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// BR 매장에서 사용하는 POS 전용 파서
    /// </summary>
    class ParsingEngineJalrato_BR : ParsingEngineBase
    {
        /// <summary>
        /// Fills _des_obj in place and returns true; if any step throws, the message is logged and
        /// false is returned, and the object may already hold the fields parsed before the failure.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref Object.ObjOrder _des_obj)
        {
            // 여기서 파싱 관련 코드 구현
            try
            {
                // 전송 데이터를 한 줄 단위로 분리
                string[] recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);         //\n

                // Shared read position into recv_data; every helper takes it by ref and begins its
                // search there, so a label printed above an already-read field is not found.
                int t_line_offset = 0;


                //BR만 링크 배달로 context.
                _des_obj.setOrderFlagWithLinkMask(Object.ObjOrder.ORDER_FLAG.LINK_ETC);

                if (setParsingValue_start_line("주문번호 :", recv_data, ref t_line_offset))
                {
                    // Order number is the trimmed text after the first colon on the label line,
                    // prefixed with _order_num_head; e.g. head "A" and a line ending ": 1234" give
                    // "A1234".
                    _des_obj.extern_data_string = getParsingValue_order_unique_number(recv_data, _order_num_head, ref t_line_offset);
                }

                // Call time is not read from the text: the helper returns the application's
                // current local time and leaves the offset unchanged.
                _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, ref t_line_offset);
                // Business date is derived from that call time, so it follows the moment of
                // parsing.
                _des_obj.order_biz_date = Lanlabex.Utility.KnUtil.getIntDateYMD(_des_obj.call_datetime);


                if (setParsingValue_start_line("연 락 처 :", recv_data, ref t_line_offset))
                {
                    // Dashes are removed and the rest goes through KnUtil.getDigitString; e.g. ":
                    // 010-1234-5678" becomes "01012345678" before that call.
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, ref t_line_offset);
                }

                if (setParsingValue_start_line("주 소 지 :", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, ref t_line_offset);
                    // Only one address is parsed from this format, so the alternative address is
                    // cleared.
                    _des_obj.arv_locate_alternative_address = "";
                }

                if (setParsingValue_start_line("라이더님 요청사항:", recv_data, ref t_line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_customer_request_memo(recv_data, ref t_line_offset);
                }

                if (setParsingValue_start_line("합계금액", recv_data, ref t_line_offset))
                {
                    // The total comes from the last space-separated token after the label, with
                    // commas removed.
                    _des_obj.customer_cost = getParsingValue_customer_cost_type(recv_data, ref t_line_offset);
                }

                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(recv_data, ref t_line_offset);

                // CR and LF are dropped so the keyword search runs over one string; the literal
                // "[lf]" markers remain in it.
                string t_tmp_full_str = _recv_data_string.Replace("\r", "").Replace("\n","");
                // 라이더님 요청사항 (메모) 의 글자는 결제 방법으로 보지 않는다
                int t_memo_op = (0 < _des_obj.shop_request_memo.Length) ? t_tmp_full_str.IndexOf(_des_obj.shop_request_memo) : -1;
                if (-1 < t_memo_op) t_tmp_full_str = t_tmp_full_str.Remove(t_memo_op, _des_obj.shop_request_memo.Length);
                // Cash is tested before card, so text with both words yields 0; text with neither
                // yields 2, per the codes cash 0, card 1, prepaid 2.
                if (-1 < t_tmp_full_str.IndexOf("현금"))
                {
                    _des_obj.customer_pay_type_cd = 0;
                }
                else if (-1 < t_tmp_full_str.IndexOf("카드"))
                {
                    _des_obj.customer_pay_type_cd = 1;
                }
                else
                {
                    // 문안에 현금도 카드도 없으면 선결제로 간주한다.
                    _des_obj.customer_pay_type_cd = 2;
                }




                // Fields this format does not carry are reset to fixed defaults so no value left
                // in a reused object survives.
                _des_obj.customer_pay_type_memo = "";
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
                // Fixed marker recording which parser produced the order.
                _des_obj.extern_code = "JalratoBRParsing";
            }
            catch (Exception _e)
            {
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }

        #region ParsingEngineJalrato_BR 전용

        private string getParsingValue_order_unique_number(string[] _recv_data, string _order_num_head, ref int _line_offset)
        {
            // Scans from the shared offset to the first line that contains the order-number label.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf("주문번호 :");

                if (-1 != t_op)
                {
                    t_op = t_tgt_str.IndexOf(":");

                    if (-1 != t_op)
                    {
                        t_op += 1;

                        int t_len = t_tgt_str.Length;

                        if (-1 < t_len)
                        {
                            // The offset moves to the line after the match so later searches start
                            // below it.
                            _line_offset = i + 1;                            
                            string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                            return _order_num_head + t_state_str;
                        }
                    }
                }
            }

            // No matching line yields an empty string and leaves the offset unchanged.
            return "";
        }

        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            return AppMain.AppCore.Instance.LocalDateTime;
        }

        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf("연 락 처 :");

                if (-1 != t_op)
                {
                    t_op = t_tgt_str.IndexOf(":");

                    if (-1 != t_op)
                    {
                        t_op += 1;

                        int t_len = t_tgt_str.Length;

                        if (-1 < t_len)
                        {
                            _line_offset = i + 1;
                            string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                            // Dashes are removed first, then KnUtil.getDigitString is applied to
                            // what remains.
                            return KnUtil.getDigitString(t_state_str.Replace("-", ""));
                        }
                    }
                }
            }

            return "";
        }

        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // is_found marks that the label line has been seen; lines before it are skipped, and
            // every line after it is appended until a terminator line.
            bool is_found = false;
            StringBuilder sb_t = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tst_str = _recv_data[i];
                int t_op = 0;

                //POS 데이터가 깨지는 이슈때문에.
                if (-1 < t_tst_str.IndexOf("[정성으로"))
                {
                    // The offset is left on the terminator line itself, not past it, so the next
                    // search can still examine that line.
                    _line_offset = i;
                    return sb_t.ToString().Trim();
                }
                else if (-1 < t_tst_str.IndexOf("-------------------"))
                {
                    _line_offset = i;
                    return sb_t.ToString().Trim();
                }
                else if (-1 < t_tst_str.IndexOf("**************"))
                {
                    _line_offset = i;
                    return sb_t.ToString().Trim();
                }

                // Removes ESC-prefixed printer control sequences, CR, LF and NUL characters so the
                // label match and the appended text hold only printable content.
                string t_tmp_line_str = t_tst_str.Replace("\x1B" + "E\0", "").Replace("\n", "").Replace("\r", "").Replace("\x1B" + "!", "").Replace("\0", "");
                t_op = t_tmp_line_str.IndexOf("주 소 지 :");

                if(-1 == t_op)
                {
                    if (false == is_found)
                    {
                        continue;
                    }

                    // A continuation line after the label contributes its whole cleaned text.
                    t_op = 0;
                }
                else
                {
                    is_found = true;

                    t_op += "주 소 지 :".Length;
                }

                int t_len = t_tmp_line_str.Length;

                if (-1 < t_len)
                {
                    string t_state_str = t_tmp_line_str.Substring(t_op, t_len - t_op);
                    // Pieces are joined with no separator, so "Main St" followed by "Apt 3"
                    // becomes "Main StApt 3"; only the ends are trimmed on return.
                    sb_t.Append(t_state_str);
                }
            }

            // If the lines run out before a terminator, the collected text is discarded and an
            // empty string is returned with the offset unchanged.
            return "";
        }

        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            // Same scheme as the address reader: skip lines until the memo label, then append
            // cleaned text until a line of asterisks or dashes.
            bool is_found = false;
            StringBuilder sb_t = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tst_str = _recv_data[i];
                int t_op = 0;

                //POS 데이터가 깨지는 이슈때문에.
                if (-1 < t_tst_str.IndexOf("*****************"))
                {
                    // The offset stays on the terminator line, so the total-amount search that
                    // follows begins there.
                    _line_offset = i;
                    return sb_t.ToString().Trim();
                }
                else if (-1 < t_tst_str.IndexOf("----------------"))
                {
                    _line_offset = i;
                    return sb_t.ToString().Trim();
                }

                string t_tmp_line_str = t_tst_str.Replace("\x1B" + "E\0", "").Replace("\n", "").Replace("\r", "").Replace("\x1B" + "!", "").Replace("\0", "");
                t_op = t_tmp_line_str.IndexOf("라이더님 요청사항:");
                
                if (-1 == t_op)
                {
                    if (false == is_found)
                    {
                        continue;
                    }

                    t_op = 0;
                }
                else
                {
                    is_found = true;

                    t_op += "라이더님 요청사항:".Length;
                }

                int t_len = t_tmp_line_str.Length;

                if (-1 < t_len)
                {
                    string t_state_str = t_tmp_line_str.Substring(t_op, t_len - t_op);
                    sb_t.Append(t_state_str);
                }
            }

            // Without a terminator line the memo comes back empty even if text was gathered.
            return "";
        }

        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf("예상결제:");

                if (-1 != t_op)
                {
                    t_op += "예상결제:".Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim().Replace("-","");
                        int t_pay_type_cd_t = 0;

                        // 현금 : 0, 카드 : 1, 선결제 : 2

                        if (-1 < t_state_str.IndexOf("선결제"))
                        {
                            t_pay_type_cd_t = 2;
                        }
                        else if (-1 < t_state_str.IndexOf("카드"))
                        {
                            t_pay_type_cd_t = 1;
                        }

                        return t_pay_type_cd_t;
                    }
                }
            }

            return 0;
        }

        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf("합계");

                if (-1 != t_op)
                {
                    t_op += "합계".Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim().Replace(",","");                        
                        return KnUtil.formatInt32FromMoneyFormat(t_state_str);
                    }
                }
            }

            return 0;
        }

        private int getParsingValue_customer_cost_type(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                // Matches the full total-amount label, so a line holding only its shorter prefix
                // does not qualify.
                int t_op = t_tgt_str.IndexOf("합계금액");

                if (-1 != t_op)
                {
                    t_op += "합계금액".Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        // The offset moves past the total line before the value is converted.
                        _line_offset = i + 1;
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim().Replace(",", "");
                        // After the label, commas are stripped and the last space-separated token
                        // is kept; e.g. " 2  12,000" becomes "2  12000", and "12000" is passed to
                        // the money-format conversion.
                        return KnUtil.formatInt32FromMoneyFormat(t_state_str.Split(' ').Last());
                    }
                }
            }

            return 0;
        }

        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            

            return "";
        }

        #endregion //ParsingEngineJalrato_BR 전용

    }



}
