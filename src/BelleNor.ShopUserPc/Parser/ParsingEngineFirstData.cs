/*
 * Turns a delivery-slip text, split on "\n", into a caller-owned ObjOrder for two slip layouts.
 * Type_01 starts at a "배달(" line and finds values by their position next to "\x1D!" lines and
 * 20-dash rules; Type_02 starts at "배달전표" and reads labelled lines. Each procParsing passes one
 * line cursor through its readers, and each reader starts at the cursor and moves it, so the calls
 * must stay in the order shown. call_datetime and extern_data_string come from AppCore's clock,
 * not from the slip, and fields the slip lacks are reset to fixed defaults.
 */
using System;
using System.Linq;
using System.Text;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// Layout that starts at a "배달(" line and locates address, phone, amount and payment by where
    /// they sit relative to "\x1D!" lines and dashed rules, not by labels.
    /// </summary>
    class ParsingEngineFirstData_Type_01 : ParsingEngineBase
    {
        /// <summary>
        /// Returns true once the order is filled, and false when the start line is missing or any
        /// step throws. _des_obj is changed in place, and its link flag is set before the check, so
        /// a false return can still leave it partly modified.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Splitting only on "\n" leaves a trailing "\r" on CRLF lines, which the readers
                // strip from the values they extract.
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                // The single cursor shared by the readers below. Each reader scans from here and
                // writes back where the next field should be looked for.
                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                if (false == setParsingValue_start_line("배달(", recv_data, ref line_offset))
                {
                    return false;
                }

                // Moves one line past the offset the start-line lookup produced, so the readers
                // below begin under it.
                line_offset += 1;

                // Reads nothing from the slip: the call time is always AppCore's current local
                // time.
                _des_obj.call_datetime = this.getParsingValue_call_datetime(recv_data, ref line_offset);

                // The caller's prefix followed by a 12-digit yyMMddHHmmss stamp of the current
                // time. It depends on when parsing runs, not on what the slip contains, and
                // changes at most once per second.
                _des_obj.extern_data_string = _order_num_head + AppCore.Instance.LocalDateTime.ToString("yyMMddHHmmss");

                // When no "\x1D!" line is found, the two address fields keep whatever the object
                // already held, because nothing below resets them.
                if (true == setParsingValue_start_line("\x1D!", recv_data, ref line_offset))
                {
                    _des_obj.arv_locate_address = this.getParsingValue_arv_locate_address(recv_data, ref line_offset);
                    _des_obj.arv_locate_alternative_address = "";
                }

                // The address reader leaves the cursor on its ending line, not past it, so a line
                // that starts with "\x1D!" and ends the address is the one read here as the phone.
                _des_obj.arv_person_tel_num = this.getParsingValue_call_num(recv_data, ref line_offset);
                _des_obj.shop_request_memo = "";
                // Must run before the payment reader. It leaves the cursor on the amount line
                // itself, and that same line is the only one the payment reader looks at.
                _des_obj.customer_cost = this.getParsingValue_customer_cost(recv_data, ref line_offset);
                _des_obj.customer_pay_type_cd = this.getParsingValue_customer_pay_type_cd(recv_data, ref line_offset);
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";

                //운영정보
                _des_obj.state_cd = 0;
                // The fields from here down get fixed defaults, so nothing survives from an object
                // that was filled before.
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

                _des_obj.extern_code = "FirstDataParsing";
            }
            catch (Exception _ex)
            {
                // Only the exception message is logged, and the caller just sees false.
                KnLog.writeLog(_ex.Message);

                return false;
            }

            return true;
        }

        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("수신번호:");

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

                            return temp_string.Substring(offset, eos_position - offset).Trim().Replace("\0", "").Replace("\r", "");
                        }
                    }
                }
            }

            return "";
        }

        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            return AppCore.Instance.LocalDateTime;
        }        

        /// <summary>
        /// Collects address text from lines containing "\x1D!", joined with no separator. After the
        /// first one is taken, the next line that starts with "\x1D!" or contains a 20-dash rule
        /// ends the address, and the cursor is left on it. Example: "\x1D!Block A", " \x1D!12",
        /// "\x1D!0101…" gives "Block A" and then "12", because the second line's marker is at index
        /// 1, not 0; the third line stops the scan. Lines in between that lack the marker are
        /// skipped. If the array runs out first, "" is returned and the cursor does not move.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // Ending lines are recognised only after at least one address line has been appended.
            bool is_touch = false;

            StringBuilder arv_locate_addr_string_builder = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];
                
                if (true == is_touch)
                {
                    int temp_offset = temp_string.IndexOf("\x1D!");
                    // Checked before appending, so the ending line never becomes part of the
                    // address.
                    if (0 == temp_offset || -1 < temp_string.IndexOf("--------------------"))
                    {
                        _line_offset = i;

                        return arv_locate_addr_string_builder.ToString().Trim();
                    }
                }

                int offset = temp_string.IndexOf("\x1D!");
                
                if (-1 >= temp_string.IndexOf("--------------------"))
                {
                    if (-1 != offset)
                    {
                        is_touch = true;
                        // The whole line is kept, not just the text after the marker. The Replace
                        // chain then removes the marker and the control characters.
                        offset = 0;
                        int eos_position = temp_string.Length;

                        if (-1 < eos_position)
                        {
                            string arv_locate_addr = temp_string.Substring(offset, eos_position - offset).Trim()
                            .Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "");

                            arv_locate_addr_string_builder.Append(arv_locate_addr);
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Takes the first line at or after the cursor that contains "\x1D!". It keeps the text
        /// from the marker on, removes dashes and control characters, and passes the rest to
        /// KnUtil.getDigitString, then moves the cursor one line down. With no such line it returns
        /// "" and leaves the cursor where it was.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("\x1D!");

                if (-1 != offset)
                {
                    int eos_position = temp_string.Length;

                    if (-1 < eos_position)
                    {
                        _line_offset = i + 1;

                        //(안심) 번호는 제외하고 처리
                        return KnUtil.getDigitString(temp_string.Substring(offset, eos_position - offset).Trim()
                            .Replace("-", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "")
                            .Replace("(안심)", ""));
                    }
                }
            }
            
            return "";
        }
        
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }

        /// <summary>
        /// Counts 20-dash rules from the cursor onward. From the second rule on, the first line
        /// with neither a rule nor "배달" is the amount. Example: rule, item line, rule, "12,000".
        /// The item line falls while the count is 1 and is skipped. The second rule is skipped as a
        /// rule. "12,000" becomes "12000" and goes through KnUtil.getDigitString and
        /// formatInt32FromMoneyFormat. The cursor stays on the amount line. Returns 0, with the
        /// cursor unchanged, when no such line is found.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            int touch_count = 0;

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                if (-1 < temp_string.IndexOf("--------------------"))
                {
                    touch_count++;
                }

                if (2 <= touch_count && -1 >= temp_string.IndexOf("--------------------") && -1 >= temp_string.IndexOf("배달"))
                {
                    {
                        int offset = 0;
                        int eos_position = temp_string.Length;

                        if (-1 < eos_position)
                        {
                            _line_offset = i;

                            return (KnUtil.formatInt32FromMoneyFormat(KnUtil.getDigitString(temp_string.Substring(offset, eos_position - offset)
                                .Replace(",", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "").Trim())));
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Looks only at the line under the cursor: a string's Length is never negative, so the
        /// first pass returns. In this order, "카    드" gives 1; "완    료", "선    불" and "바로결제" give
        /// 2; "현    금" or anything else gives 0. The cursor moves one line down. A cursor past the
        /// end of the array gives 0.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = 0;

                int eos_position = temp_string.Length;

                if (-1 < eos_position)
                {
                    _line_offset = i + 1;

                    string customer_pay_type_string = temp_string.Substring(offset, eos_position - offset)
                        .Replace(",", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "").Trim();

                    int customer_pay_type_cd = 0;

                    if (-1 < customer_pay_type_string.IndexOf("카    드"))
                    {
                        customer_pay_type_cd = 1;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("현    금"))
                    {
                        customer_pay_type_cd = 0;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("완    료"))
                    {
                        customer_pay_type_cd = 2;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("선    불"))
                    {
                        customer_pay_type_cd = 2;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("바로결제"))
                    {
                        customer_pay_type_cd = 2;
                    }

                    return customer_pay_type_cd;
                }
            }

            return 0;
        }

        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
    }

    /// <summary>
    /// Layout that starts at a "배달전표" line and finds each value by its label. It takes the text
    /// after the first ':' or after the label itself.
    /// </summary>
    public class ParsingEngineFirstData_Type_02 : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                string[] recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                if (false == setParsingValue_start_line("배달전표", recv_data, ref line_offset))
                {
                    return false;
                }

                line_offset += 1;

                _des_obj.call_datetime = this.getParsingValue_call_datetime(recv_data, ref line_offset);

                _des_obj.extern_data_string = _order_num_head + AppCore.Instance.LocalDateTime.ToString("yyMMddHHmmss");

                // Moves the cursor just past the "전화번호" line, and the address lookup that follows
                // is given that cursor.
                _des_obj.arv_person_tel_num = this.getParsingValue_call_num(recv_data, ref line_offset);

                // Without a "주    소" line the address fields keep their previous values.
                if (true == setParsingValue_start_line("주    소", recv_data, ref line_offset))
                {
                    _des_obj.arv_locate_address = this.getParsingValue_arv_locate_address(recv_data, ref line_offset);
                    _des_obj.arv_locate_alternative_address = "";
                }
                                
                _des_obj.shop_request_memo = "";
                
                // Without a "합 계  금 액" line, customer_cost keeps its previous value.
                if(true == setParsingValue_start_line("합 계  금 액", recv_data, ref line_offset))
                {
                    _des_obj.customer_cost = this.getParsingValue_customer_cost(recv_data, ref line_offset);
                }

                _des_obj.customer_pay_type_cd = 0;

                // Payment is decided from the whole raw text, not from one line. The first marker
                // found in this order wins, so a slip containing both "카    드" and "완    료"
                // anywhere is coded 1. With none of these markers the code stays 0.
                if (-1 < _recv_data_string.IndexOf("카    드"))
                {
                    _des_obj.customer_pay_type_cd = 1;
                }
                else if (-1 < _recv_data_string.IndexOf("현    금"))
                {
                    _des_obj.customer_pay_type_cd = 0;
                }
                else if (-1 < _recv_data_string.IndexOf("완    료"))
                {
                    _des_obj.customer_pay_type_cd = 2;
                }
                else if (-1 < _recv_data_string.IndexOf("선    불"))
                {
                    _des_obj.customer_pay_type_cd = 2;
                }
                else if (-1 < _recv_data_string.IndexOf("바로결제"))
                {
                    _des_obj.customer_pay_type_cd = 2;
                }
                
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";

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

                _des_obj.extern_code = "FirstDataParsing";
            }
            catch (Exception _ex)
            {
                KnLog.writeLog(_ex.Message);

                return false;
            }

            return true;
        }

        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("수신번호:");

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

                            return temp_string.Substring(offset, eos_position - offset).Trim().Replace("\0", "").Replace("\r", "");
                        }
                    }
                }
            }

            return "";
        }

        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Finds the first non-rule line containing "주    소" and appends the text after that line's
        /// first ':', with "\0", "\r" and the control markers removed. After that, the next line
        /// with a run of 19 '=' or a 20-dash rule ends the address and is where the cursor is left.
        /// Only lines carrying the label are appended. A label line with no ':' still starts
        /// collecting but adds nothing. If the array ends first, "" is returned and the cursor is
        /// unchanged.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool is_touch = false;

            StringBuilder arv_locate_addr_string_builder = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                if (true == is_touch)
                {
                    if(-1 < temp_string.IndexOf("===================") || -1 < temp_string.IndexOf("--------------------"))
                    {
                        _line_offset = i;

                        return arv_locate_addr_string_builder.ToString().Trim();
                    }
                }

                if (-1 >= temp_string.IndexOf("--------------------"))
                {
                    int offset = temp_string.IndexOf("주    소");

                    if (-1 != offset)
                    {
                        is_touch = true;

                        offset = temp_string.IndexOf(":");

                        if (-1 != offset)
                        {
                            offset += 1;
                            int eos_position = temp_string.Length;

                            if (-1 < eos_position)
                            {
                                string arv_locate_addr = temp_string.Substring(offset, eos_position - offset).Trim()
                                .Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "");

                                arv_locate_addr_string_builder.Append(arv_locate_addr);
                            }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Uses the first line that contains "전화번호" and a ':'. It takes the text after the first
        /// ':', removes dashes, control characters and "(안심)", and runs the result through
        /// KnUtil.getDigitString. The cursor moves past that line. A label line without ':' is
        /// passed over and the scan goes on.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("전화번호");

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

                            return KnUtil.getDigitString(temp_string.Substring(offset, eos_position - offset).Trim()
                                .Replace("-", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "")
                                .Replace("(안심)", ""));
                        }
                    }
                }
            }

            return "";
        }

        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }

        /// <summary>
        /// Takes the text after the label on the first line that carries "합 계  금 액". Example: "합 계
        /// 금 액  25,000" leaves "  25,000"; the comma and control characters go, a trim gives
        /// "25000", and this is passed through KnUtil.getDigitString and
        /// formatInt32FromMoneyFormat. The cursor moves past the line. If no such line exists, it
        /// returns 0.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = temp_string.IndexOf("합 계  금 액");

                if (-1 != offset)
                {
                    offset += "합 계  금 액".Length;
                    int eos_position = temp_string.Length;

                    if (-1 < eos_position)
                    {
                        _line_offset = i + 1;

                        return (KnUtil.formatInt32FromMoneyFormat(KnUtil.getDigitString(temp_string.Substring(offset, eos_position - offset)
                            .Replace(",", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "").Trim())));
                    }
                }
            }

            return 0;
        }

        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                string temp_string = _recv_data[i];

                int offset = 0;

                int eos_position = temp_string.Length;

                if (-1 < eos_position)
                {
                    _line_offset = i + 1;

                    string customer_pay_type_string = temp_string.Substring(offset, eos_position - offset)
                        .Replace(",", "").Replace("\0", "").Replace("\r", "").Replace("\x1D!", "").Replace("\x11", "").Replace("\x10", "").Trim();

                    int customer_pay_type_cd = 0;

                    if (-1 < customer_pay_type_string.IndexOf("카    드"))
                    {
                        customer_pay_type_cd = 1;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("현    금"))
                    {
                        customer_pay_type_cd = 0;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("완    료"))
                    {
                        customer_pay_type_cd = 2;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("선    불"))
                    {
                        customer_pay_type_cd = 2;
                    }
                    else if (-1 < customer_pay_type_string.IndexOf("바로결제"))
                    {
                        customer_pay_type_cd = 2;
                    }

                    return customer_pay_type_cd;
                }
            }

            return 0;
        }

        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            return "";
        }
    }
}
