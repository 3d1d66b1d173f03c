/*
 * Turns an order slip, split on "\n", into a caller-owned ObjOrder by locating labelled lines such
 * as "발신전화", "배달주소:", "주문메모:", "주문번호" and "거래일시". procParsing passes one cursor through phone,
 * address, memo, order number and amount in slip order. The payment and date readers get copies of
 * the cursor, so they cannot move it past lines a later reader still needs. The order key is the
 * caller's prefix plus the slip's own order number. The call time comes from the slip when it
 * parses, and the payment code falls back to a scan of the whole text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// Mixes single-line readers, which take the text after a label, with multi-line readers that
    /// keep appending continuation lines until a stop label appears.
    /// </summary>
    class ParsingEngineFoodTech_Type_01 : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                int line_offset = 0;

                // Scans from the top of the slip. When there is no "발신전화" line, the cursor stays
                // at 0 and the phone is "".
                _des_obj.arv_person_tel_num = this.getParsingValue_call_num(recv_data, ref line_offset);

                // The result is ignored, because the address reader skips every line before
                // "배달주소:" on its own.
                setParsingValue_start_line("배달주소:", recv_data, ref line_offset);

                _des_obj.arv_locate_address = this.getParsingValue_arv_locate_address(recv_data, ref line_offset);
                _des_obj.arv_locate_alternative_address = "";

                // A copy, so the payment search cannot move the main cursor. The memo reader still
                // starts on the line where the address ended.
                int pay_type_line = line_offset;
                _des_obj.customer_pay_type_cd = this.getParsingValue_customer_pay_type_cd(recv_data, ref pay_type_line);
                _des_obj.customer_pay_type_memo = "";

                // Leaves the cursor on its stop line, which can be the "주문번호" line the next reader
                // looks for.
                _des_obj.shop_request_memo = this.getParsingValue_customer_request_memo(recv_data, ref line_offset);

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // On a match the cursor moves past the order number line, and the amount search
                // starts there.
                _des_obj.extern_data_string = this.getParsingValue_order_unique_number(recv_data, _order_num_head, ref line_offset);                
                // A copy again, so finding "거래일시" does not move the cursor the amount reader uses.
                int datetime_line = line_offset;
                _des_obj.call_datetime = this.getParsingValue_call_datetime(recv_data, ref datetime_line);
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);

                // If "받을금액" appears anywhere in the slip, the amount comes from that label.
                // Otherwise it comes from the first "합계" line at or after the cursor.
                if (-1 < _recv_data_string.IndexOf("받을금액"))
                {
                    _des_obj.customer_cost = this.getParsingValue_customer_cost_type_2(recv_data, ref line_offset);
                }
                else
                {
                    _des_obj.customer_cost = this.getParsingValue_customer_cost(recv_data, ref line_offset);
                }

                _des_obj.arv_locate_memo = this.getParsingValue_arv_locate_memo(recv_data, ref line_offset);

                // The fallback runs only when the reader gave 0 and the slip has no "예상결제" at all.
                // A "예상결제" line that yields 0 is kept as it is.
                if (0 == _des_obj.customer_pay_type_cd && -1 == _recv_data_string.IndexOf("예상결제"))
                {
                    // Line breaks are removed and the slip is searched as one string, so a marker
                    // split across two lines still matches.
                    string temp_string = _recv_data_string.Replace("\r", "").Replace("\n", "");

                    if (-1 < temp_string.IndexOf("선결제"))
                    {
                        _des_obj.customer_pay_type_cd = 2;
                    }
                    else if (-1 < temp_string.IndexOf("카드"))
                    {
                        _des_obj.customer_pay_type_cd = 1;
                    }
                    else
                    {
                        _des_obj.customer_pay_type_cd = 0;
                    }
                }

                //운영정보
                _des_obj.state_cd = 0;
                _des_obj.date_1 = DateTime.MinValue;
                _des_obj.date_2 = DateTime.MinValue;
                _des_obj.date_3 = DateTime.MinValue;
                _des_obj.date_4 = DateTime.MinValue;
                _des_obj.date_5 = DateTime.MinValue;
                _des_obj.date_6 = DateTime.MinValue;
                _des_obj.date_7 = DateTime.MinValue;

                //가게정보
                _des_obj.shop_name = "";
                _des_obj.shop_request_time = 0;
                _des_obj.shop_request_option = 0;
                _des_obj.shop_cost = 0;

                //고객정보-승객
                _des_obj.customer_name = "";

                //고객정보-승객-요금
                _des_obj.customer_additional_cost = 0;
                _des_obj.customer_additional_cost_memo = "";
                _des_obj.customer_request_option = 0;
                _des_obj.customer_request_time = 0;

                //승객 목적지 정보
                _des_obj.arv_locate_name = "";
                _des_obj.arv_person_memo = "";

                _des_obj.extern_code = "FoodTechParsing";
            }
            catch (Exception _ex)
            {
                KnLog.writeLog(_ex.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the first line that contains "주문번호" and a ':'. It returns the prefix plus the
        /// trimmed text after the first ':' and moves the cursor past that line. With no match it
        /// returns "" without the prefix, and the cursor stays put.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, string _order_num_head, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("주문번호");

                if (-1 != offset)
                {
                    offset = temp_string.IndexOf(":");

                    if (-1 != offset)
                    {
                        offset += 1;

                        int eos_position = temp_string.Length;

                        if (-1 < eos_position)
                        {
                            _line_offset = i + 1;
                            string order_num = temp_string.Substring(offset, eos_position - offset).Trim();
                            return _order_num_head + order_num;
                           
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Finds the first "거래일시" line that has a ':' and parses the text after the first ':', with
        /// commas removed, using the current culture and reading it as local time. Only the first
        /// ':' splits the line, so the time's own colons stay in the value. A value that fails to
        /// parse and a missing line both give AppCore.Instance.LocalDateTime.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("거래일시");

                if (-1 != offset)
                {
                    offset = temp_string.IndexOf(":");

                    if (-1 != offset)
                    {
                        offset += 1;

                        int eos_position = temp_string.Length;

                        if (-1 < eos_position)
                        {
                            _line_offset = i + 1;

                            temp_string = temp_string.Substring(offset, eos_position - offset).Trim()
                                .Replace(",", "");

                            DateTime result_date_time = DateTime.MinValue;

                            if (false == DateTime.TryParse(temp_string, null, DateTimeStyles.AssumeLocal, out result_date_time))
                            {
                                return AppCore.Instance.LocalDateTime;
                            }

                            return result_date_time;
                        }
                    }
                }
            }

            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Takes the text after the first ':' on the first "발신전화" line, drops the dashes and passes
        /// it to KnUtil.getDigitString. The cursor moves past that line, or stays where it was if
        /// none is found.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("발신전화");
                
                if (-1 != offset)
                {
                    offset = temp_string.IndexOf(":");

                    if (-1 != offset)
                    {
                        offset += 1;
                        int eos_position = temp_string.Length;

                        if (-1 < eos_position)
                        {
                            _line_offset = i + 1;

                            return KnUtil.getDigitString( temp_string.Substring(offset, eos_position - offset).Trim()
                                .Replace("-", ""));
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Each line is first checked for a stop: "예상결제", "주문메모" or a 19-dash rule, which also
        /// matches longer rules. A stop ends the address and the cursor stays on that line. If no
        /// address line has been seen yet, "" is returned. Before the label, lines are skipped. The
        /// label line gives its text after "배달주소:", and later lines are appended whole with no
        /// separator. Example: "배달주소:Block A", " 12", "주문메모:…" gives "Block A 12" after the final
        /// Trim. Running off the end returns "".
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool is_touch = false;

            StringBuilder arv_locate_addr_string_builder = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];
                int offset = 0;

                if (-1 < temp_string.IndexOf("예상결제") || -1 < temp_string.IndexOf("주문메모") || -1 < temp_string.IndexOf("-------------------"))
                {
                    _line_offset = i;

                    return arv_locate_addr_string_builder.ToString().Trim();
                }

                // Control sequences are removed before the label search, so a label broken up by
                // them is still found.
                string temp_string_1 = temp_string.Replace("\x1B" + "E" + "\0", "").Replace("\n", "").Replace("\r", "").Replace("\x1B!", "").Replace("\0", "");

                offset = temp_string_1.IndexOf("배달주소:");

                if (-1 == offset)
                {
                    offset = 0;

                    if(false == is_touch)
                    {
                        continue;
                    }
                }
                else
                {
                    is_touch = true;

                    offset += "배달주소:".Length;
                }
                

                int eos_position = temp_string_1.Length;

                if (-1 < eos_position)
                {
                    string arv_locate_addr = temp_string_1.Substring(offset, eos_position - offset);

                    arv_locate_addr_string_builder.Append(arv_locate_addr);
                }
            }

            return "";
        }

        /// <summary>
        /// Works like the address reader but for "주문메모:". It stops at a line with "온라인No" or
        /// "주문번호", or, once the memo has begun, at a line containing "\x1B!", and leaves the cursor
        /// on the stop line. Appended text keeps any "\x1B!" and "\0". Reaching the end of the
        /// array gives "" and leaves the cursor unchanged.
        /// </summary>
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            bool is_touch = false;

            StringBuilder customer_request_memo_string_builder = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];
                int offset = 0;

                if (-1 < temp_string.IndexOf("온라인No") || -1 < temp_string.IndexOf("주문번호") || (true == is_touch && -1 < temp_string.IndexOf("\x1B!")))
                {
                    _line_offset = i;

                    return customer_request_memo_string_builder.ToString().Trim();
                }

                string temp_string_1 = temp_string.Replace("\x1B" + "E" + "\0", "").Replace("\n", "").Replace("\r", "");

                offset = temp_string_1.IndexOf("주문메모:");

                if (-1 == offset)
                {
                    offset = 0;

                    if (false == is_touch)
                    {
                        continue;
                    }
                }
                else
                {
                    is_touch = true;

                    offset += "주문메모:".Length;
                }


                int eos_position = temp_string_1.Length;

                if (-1 < eos_position)
                {
                    string customer_request_memo = temp_string_1.Substring(offset, eos_position - offset);

                    customer_request_memo_string_builder.Append(customer_request_memo);
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the text after "예상결제:" on the first line that has it, with dashes removed. "선결제"
        /// gives 2, otherwise "카드" gives 1, otherwise 0. With no such line it returns 0, and
        /// procParsing then decides whether to run its whole-text fallback.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];


                int offset = temp_string.IndexOf("예상결제:");

                if (-1 != offset)
                {
                    offset += "예상결제:".Length;
                    int eos_position = temp_string.Length;

                    if (-1 < eos_position)
                    {
                        _line_offset = i + 1;

                        string customer_pay_type_name = temp_string.Substring(offset, eos_position - offset).Trim()
                            .Replace("-", "");

                        int customer_pay_type_cd = 0;

                        if (-1 < customer_pay_type_name.IndexOf("선결제"))
                        {
                            customer_pay_type_cd = 2;
                        }
                        else if (-1 < customer_pay_type_name.IndexOf("카드"))
                        {
                            customer_pay_type_cd = 1;
                        }

                        return customer_pay_type_cd;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Takes the text after "합계" on the first line containing it, trims it and removes commas
        /// before formatInt32FromMoneyFormat. Example: "합계 15,000" leaves "15000". The cursor moves
        /// past the line, and 0 is returned when no line matches.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("합계");

                if (-1 != offset)
                {
                    offset += "합계".Length;
                    int eos_position = temp_string.Length;

                    if (-1 < eos_position)
                    {
                        _line_offset = i + 1;

                        return (KnUtil.formatInt32FromMoneyFormat( temp_string.Substring(offset, eos_position - offset).Trim()
                            .Replace(",", "")));
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The same steps as the "합계" reader, keyed on "받을금액". procParsing chooses it only when
        /// that label occurs in the slip.
        /// </summary>
        private int getParsingValue_customer_cost_type_2(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("받을금액");

                if (-1 != offset)
                {
                    offset += "받을금액".Length;
                    int eos_position = temp_string.Length;

                    if (-1 < eos_position)
                    {
                        _line_offset = i + 1;

                        return (KnUtil.formatInt32FromMoneyFormat(temp_string.Substring(offset, eos_position - offset).Trim()
                            .Replace(",", "")));
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Always returns "", so arv_locate_memo is blank for this layout.
        /// </summary>
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
    }
}
