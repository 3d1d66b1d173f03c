/*
 * Parses a POS printout in which key values are marked by the two-character sequence "\x1d" + "!"
 * rather than by labels. procParsing requires a 배달( marker, then passes a line cursor by ref
 * through the address, phone, total and payment getters. Each getter stops where the next one
 * expects to find its line. Receive time and order number come from the local clock, not from the
 * text. Unused fields are reset, the result is tagged PosMasterParsing, and exceptions are logged
 * and return false.
 */
namespace BelleNor.ShopUserPc.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using List_t = System.Collections.Generic.List<string>;
    using Lanlabex.Utility;
    using Snc.PcLibrary;    
    using BelleNor.ShopUserPc.AppMain;
    using BelleNor.ShopUserPc.Object;

    /// <summary>
    /// 송출데이터:Shift-JIS, EUC-KR
    /// </summary>
    class ParsingEnginePosMaster : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                String[] v_arr_recv_data = _recv_data_string.Split(new String[] { "\n" }, StringSplitOptions.None);
                                
                int start_line = 0;

                // The link flag is set before the marker check, so a false return for a missing
                // marker still leaves it set.
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // Without a 배달( marker the message is rejected, and no other field is touched.
                if (!this.setParsingValue_start_line("배달(", v_arr_recv_data, ref start_line))
                    return false;

                // Moves one line past where the helper left the cursor.
                start_line++;

                // The receive time is the local clock; the lines are not read for it.
                _des_obj.call_datetime = this.getParsingValue_call_datetime(v_arr_recv_data, ref start_line);

                // The order number is the head followed by the local time as yyMMddHHmmss,
                // resolved to the second.
                _des_obj.extern_data_string = _order_num_head + AppCore.Instance.LocalDateTime.ToString("yyMMddHHmmss");

                
                //[ 고객주소 ]
                if (this.setParsingValue_start_line("\x1d" + "!", v_arr_recv_data, ref start_line))
                {
                    // Runs only when the helper succeeds for the control sequence. Otherwise both
                    // address fields keep their previous values, and the phone search starts from
                    // the earlier cursor.
                    _des_obj.arv_locate_address = this.getParsingValue_arv_locate_address(v_arr_recv_data, ref start_line);
                    _des_obj.arv_locate_alternative_address = "";
                }
                               

                //[정상번호]
                //1.특수번호(안심번호)경우: 고객전화번호 > ***-****-**** 로만 출력
                //  상점전화번호는 일반상점의 경우 출력되지 않음
                _des_obj.arv_person_tel_num = this.getParsingValue_call_num(v_arr_recv_data, ref start_line);

                _des_obj.shop_request_memo = "";
                // The cost getter leaves the cursor on the line it read, not after it, so the
                // payment getter examines that same line.
                _des_obj.customer_cost = this.getParsingValue_customer_cost(v_arr_recv_data, ref start_line);
                _des_obj.customer_pay_type_cd = this.getParsingValue_customer_pay_type_cd(v_arr_recv_data, ref start_line);
                _des_obj.customer_pay_type_memo = "";

                _des_obj.arv_locate_memo = "";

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

                _des_obj.extern_code = "PosMasterParsing";

            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the trimmed text after the first colon on the first line containing 수신번호:, with
        /// null characters and carriage returns removed. No head is added. The cursor moves past
        /// the line, and no match returns an empty string.
        /// </summary>
        private String getParsingValue_order_unique_number(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];
                int start_position = regec_convert_string.IndexOf("수신번호:");
                if (start_position != -1)
                {
                    start_position = regec_convert_string.IndexOf(":");
                    if (start_position != -1)
                    {
                        start_position++;
                        int convert_length = regec_convert_string.Length;
                        if (-1 < convert_length)
                        {
                            _line_offset = l + 1;
                            String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace("\0", "").Replace("\r", "");
                            return conv_send_data22;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 접수일시 얻기
        /// </summary>
        /// <param name="_recv_data">파싱대상 데이터</param>
        /// <param name="_line_offset">라인 오프셋</param>
        /// <returns>접수일시</returns>
        private DateTime getParsingValue_call_datetime(String[] _recv_data, ref int _line_offset)
        {
            // Returns the application's local clock without reading the lines or the cursor.
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Collects address lines marked by the control sequence. The first non-dashed line that
        /// contains it starts capture. After that, a line beginning with the sequence, or a line
        /// with 20 dashes, ends capture and leaves the cursor on that line. Marked lines in between
        /// are appended with no separator, and unmarked lines are skipped. No terminator returns an
        /// empty string with the cursor unchanged.
        /// </summary>
        private String getParsingValue_arv_locate_address(String[] _recv_data, ref int _line_offset)
        {
            bool v_get_int_a = false;
            StringBuilder v_build = new StringBuilder();

            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];

                int start_position = regec_convert_string.IndexOf("\x1d" + "!");

                if(v_get_int_a)
                {                
                    // The stopping line is usually the next marked line, which the phone getter
                    // then reads from the cursor left here.
                    if (0 == start_position || -1 < regec_convert_string.IndexOf("--------------------"))
                    {
                        _line_offset = l;
                        return v_build.ToString().Trim();
                    }
                }

                if (-1 >= regec_convert_string.IndexOf("--------------------") && -1 != start_position)
                {
                    v_get_int_a = true;

                    start_position = 0;
                    int convert_length = regec_convert_string.Length;
                    if (-1 < convert_length)
                    {
                        // Each captured line is trimmed, then null characters, carriage returns,
                        // the marker and control characters 16 and 17 are removed.
                        String conv_send_data22 = regec_convert_string
                            .Substring(start_position, (convert_length - start_position))
                            .Trim()
                            .Replace("\0", "")
                            .Replace("\r", "")
                            .Replace("\x1d" + "!", "")
                            .Replace("" + (char)17, "")
                            .Replace("" + (char)16, "");
                        v_build.Append(conv_send_data22);
                    }
                }

            }
            return "";
        }

        /// <summary>
        /// Takes the first line at or after the cursor that contains the control sequence and keeps
        /// only its text from the sequence onward. Dashes, control characters and the "(안심)" tag
        /// are removed before KnUtil.getDigitString, and the cursor moves past the line. No match
        /// returns an empty string.
        /// </summary>
        private String getParsingValue_call_num(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];

                int start_position = regec_convert_string.IndexOf("\x1d" + "!");
                if (-1 != start_position)
                {
                    int convert_length = regec_convert_string.Length;
                    if (-1 < convert_length)
                    {
                        _line_offset = l + 1;
                        String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim()
                            .Replace("-", "")
                            .Replace("\0", "")
                            .Replace("\r", "")
                            .Replace("\x1d" + "!", "")
                            .Replace("" + (char)17, "")
                            .Replace("" + (char)16, "")
                            .Replace("(안심)","");

                        conv_send_data22 = KnUtil.getDigitString(conv_send_data22);

                        return conv_send_data22;
                    }
                }
            }
            return "";
        }


        /// <summary>
        /// Returns an empty string without reading the lines or moving the cursor.
        /// </summary>
        private String getParsingValue_customer_request_memo(String[] _recv_data, ref int _line_offset)
        {
            return "";
        }

        /// <summary>
        /// Counts lines containing 20 dashes from the cursor onward. After the second one, the
        /// first line with neither dashes nor 배달 is treated as the total. The whole line is
        /// cleaned, reduced by KnUtil.getDigitString and converted by
        /// KnUtil.formatInt32FromMoneyFormat. No such line returns 0 with the cursor unchanged.
        /// </summary>
        int getParsingValue_customer_cost(String[] _recv_data, ref int _line_offset)
        {
            int get_cnt_line = 0;

            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];

                if (-1 < regec_convert_string.IndexOf("--------------------"))
                {
                    get_cnt_line++;
                }

                if (2 <= get_cnt_line && -1 >= regec_convert_string.IndexOf("--------------------") && -1 >= regec_convert_string.IndexOf("배달"))
                {
                    int start_position = 0;
                    int convert_length = regec_convert_string.Length;
                    if (-1 < convert_length)
                    {
                        // The cursor stays on this line rather than moving past it, so the payment
                        // getter reads the same line.
                        _line_offset = l;
                        String conv_send_data22 = KnUtil.getDigitString(regec_convert_string.Substring(start_position, (convert_length - start_position))
                            .Replace(",", "")
                            .Replace("\0", "")
                            .Replace("\r", "")
                            .Replace("\x1d" + "!", "")
                            .Replace("" + (char)17, "")
                            .Replace("" + (char)16, "")
                            .Trim());
                        return KnUtil.formatInt32FromMoneyFormat(conv_send_data22);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Always decides from the first line at the cursor, because the loop returns on its first
        /// pass. The cursor then moves past that line. Only an empty remainder reaches the final
        /// return of 0.
        /// </summary>
        Int32 getParsingValue_customer_pay_type_cd(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {                
                String regec_convert_string = _recv_data[l];

                int start_position = 0;

                int convert_length = regec_convert_string.Length;
                if (-1 < convert_length)
                {
                    _line_offset = l + 1;
                    String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Replace(",", "")
                        .Replace("\0", "")
                        .Replace("\r", "")
                        .Replace("\x1d" + "!", "")
                        .Replace("" + (char)17, "")
                        .Replace("" + (char)16, "")
                        .Trim();

                    int ret_int = 0;
                    // Words are tested in this order: 카    드 gives 1, 현    금 gives 0, and 완    료,
                    // 선    불 or 바로결제 give 2. A line matching none also gives 0.
                    if(-1 < conv_send_data22.IndexOf("카    드") )
                        ret_int = 1;
                    else if (-1 < conv_send_data22.IndexOf("현    금") )
                        ret_int = 0;
                    else if (-1 < conv_send_data22.IndexOf("완    료"))
                        ret_int = 2;
                    else if (-1 < conv_send_data22.IndexOf("선    불"))
                        ret_int = 2;
                    else if (-1 < conv_send_data22.IndexOf("바로결제"))
                        ret_int = 2;

                    return ret_int;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string without reading the lines or moving the cursor.
        /// </summary>
        private String getParsingValue_arv_locate_memo(String[] _recv_data, ref int _line_offset)
        {

            return "";
        }

    }
}
