/*
 * Turns one received order printout into an ObjOrder by scanning its lines for Korean field
 * labels. procParsing calls the field getters in a fixed order and passes one line cursor to each
 * of them by ref. A getter that finds its label moves the cursor past that line, or onto it, so
 * each later search starts where the previous field ended. A getter that finds nothing leaves the
 * cursor unchanged. Fields this layout does not carry are reset to empty strings, zero or
 * DateTime.MinValue, the order gets a fixed extern code, and any exception is logged and reported
 * as false.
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
    class ParsingEngineFoodTech_Type_02 : ParsingEngineBase
    {
        /// <summary>
        /// Fills _des_obj from _recv_data_string, with _order_num_head as the prefix of the order
        /// number. Returns true once every step has run. After an exception it returns false, and
        /// fields assigned before the exception keep their new values because _des_obj is changed
        /// in place.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Splitting on the line feed alone leaves any trailing carriage return on each
                // line. That is why several getters strip it, or trim, before they match or return
                // text.
                String[] v_arr_recv_data = _recv_data_string.Split(new String[] { "\n" }, StringSplitOptions.None);

                // This cursor is shared by every getter below, so the call order matters: each
                // search begins where the previous one stopped. Moving a call can put its label
                // behind the cursor, and then the label is never found.
                int start_line = 0;

                //[정상번호]
                //1.특수번호(안심번호)경우: 고객전화번호 > ***-****-**** 로만 출력
                //  상점전화번호는 일반상점의 경우 출력되지 않음
                _des_obj.arv_person_tel_num = this.getParsingValue_call_num(v_arr_recv_data, ref start_line);

                //[ 고객주소 ]
                _des_obj.arv_locate_address = this.getParsingValue_arv_locate_address(v_arr_recv_data, ref start_line);
                _des_obj.arv_locate_alternative_address = "";

                // The memo is parsed only when its label occurs somewhere in the raw text and the
                // base-class helper returns true for it. Otherwise shop_request_memo is not
                // assigned in this call.
                if (-1 < _recv_data_string.IndexOf("특 이 사 항"))
                {
                    if (this.setParsingValue_start_line("특 이 사 항", v_arr_recv_data, ref start_line))
                        _des_obj.shop_request_memo = this.getParsingValue_customer_request_memo(v_arr_recv_data, ref start_line);
                }

                if (-1 < _recv_data_string.IndexOf("예상결제"))
                {
                    // The address getter stops on a 예상결제 line and leaves the cursor there, so this
                    // getter finds that line first.
                    _des_obj.customer_pay_type_cd = this.getParsingValue_customer_pay_type_cd(v_arr_recv_data, ref start_line);
                    _des_obj.customer_pay_type_memo = "";
                }
                else
                {
                    // Without that label, the whole message with line breaks removed is searched
                    // instead. A payment word anywhere in the text then decides the code.
                    String regex_data_order_get_type = _recv_data_string.Replace("\r", "").Replace("\n", "");

                    // 선결제 is tested before 카드, so text containing both gives 2. Text containing
                    // neither gives 0.
                    if (-1 < regex_data_order_get_type.IndexOf("선결제"))
                        _des_obj.customer_pay_type_cd = 2;
                    else if (-1 < regex_data_order_get_type.IndexOf("카드"))
                        _des_obj.customer_pay_type_cd = 1;
                    else
                        _des_obj.customer_pay_type_cd = 0;
                }

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
               
                // The order number is searched only from the cursor the payment step left. A 주문번호
                // line printed above that point is not found, and the result is an empty string
                // rather than the bare head.
                _des_obj.extern_data_string = this.getParsingValue_order_unique_number(
                    v_arr_recv_data, _order_num_head, ref start_line);

                

                // A 받을금액 label anywhere in the text selects the getter that reads only that label.
                // Otherwise the total comes from the first of several total labels found after the
                // cursor.
                if (-1 < _recv_data_string.IndexOf("받을금액"))
                {
                    _des_obj.customer_cost = this.getParsingValue_customer_cost_type_2(
                        v_arr_recv_data, ref start_line);
                }
                else
                {
                    _des_obj.customer_cost = this.getParsingValue_customer_cost(
                        v_arr_recv_data, ref start_line);
                }

                _des_obj.arv_locate_memo = this.getParsingValue_arv_locate_memo(
                    v_arr_recv_data, ref start_line);

                // Everything from here resets fields this layout does not carry, so values left in
                // the object from an earlier use do not survive.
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

                // Fixed tag on the result. Type_03 writes the same value.
                _des_obj.extern_code = "FoodTechParsing";

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace or the input text.
                KnLog.writeLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the first line at or after the cursor that contains 주문번호 and a colon. It returns
        /// _order_num_head followed by the trimmed text after the first colon, and moves the cursor
        /// to the next line. Example: head "FT" and the line "주문번호 : 1234" plus a carriage return
        /// give "FT1234", because Trim drops the carriage return. A 주문번호 line without a colon is
        /// skipped. No match returns an empty string and leaves the cursor unchanged.
        /// </summary>
        private String getParsingValue_order_unique_number(String[] _recv_data, String _order_num_head, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];
                int start_position = regec_convert_string.IndexOf("주문번호");
                if (start_position != -1)
                {
                    // This takes the first colon anywhere on the line, not necessarily the one
                    // after the label.
                    start_position = regec_convert_string.IndexOf(":");
                    if (start_position != -1)
                    {
                        start_position++;
                        int convert_length = regec_convert_string.Length;
                        if (-1 < convert_length)
                        {
                            _line_offset = l + 1;
                            String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim();
                            return _order_num_head + conv_send_data22;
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
            // Looks for the first 거래일시 line with a colon and parses the text after the first
            // colon. The cursor moves past that line only when it is found.
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];
                int start_position = regec_convert_string.IndexOf("거래일시");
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
                            // Commas are removed before parsing.
                            String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace(",", "");

                            DateTime ret_date_time = DateTime.MinValue;
                            // TryParse uses the current culture through the null provider, and
                            // AssumeLocal treats a value without a zone as local time. An
                            // unparsable value gives AppCore.Instance.LocalDateTime, the same
                            // result as a missing label.
                            if (false == DateTime.TryParse(conv_send_data22, null, System.Globalization.DateTimeStyles.AssumeLocal, out ret_date_time))
                                return AppCore.Instance.LocalDateTime;
                            return ret_date_time;
                        }
                    }
                }
            }
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// 고객 연락처 얻기
        /// </summary>
        /// <param name="_recv_data">파싱대상 데이터</param>
        /// <param name="_line_offset">라인 오프셋</param>
        /// <returns>고객연락처</returns>
        private String getParsingValue_call_num(String[] _recv_data, ref int _line_offset)
        {
            // Accepts either of two phone labels and checks 수 신 전 화 first on each line. The first
            // matching line with a colon wins, and the cursor moves past it.
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];
                int start_position = regec_convert_string.IndexOf("수 신 전 화");
                if (start_position == -1)
                {
                    start_position = regec_convert_string.IndexOf("확 인 전 화");
                }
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
                            // Dashes are removed before the text reaches KnUtil.getDigitString, so
                            // "010-1234-5678" is handed over as "01012345678".
                            String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace("-","");
                            return KnUtil.getDigitString(conv_send_data22);
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Collects the delivery address, which can span several lines. Capture starts on a line
        /// with the 주       소 or 상 세 주 소 label and a colon, taking the text after the first colon.
        /// From then on, each later line is appended whole, joined by single spaces, until a line
        /// containing 예상결제, 주문메모 or a run of 27 dashes. The cursor is left on that terminator line
        /// so the next getter can read it. Running out of lines returns an empty string and leaves
        /// the cursor unchanged, even if text was collected.
        /// </summary>
        private String getParsingValue_arv_locate_address(String[] _recv_data, ref int _line_offset)
        {
            // Becomes true on the first labelled line. Until then, lines without a label are
            // skipped.
            bool v_get_int_a = false;
            StringBuilder v_build = new StringBuilder();

            for (int l = _line_offset; l < _recv_data.Length; l++)
            {                
                String regec_convert_string = _recv_data[l];

                int start_position = 0;

                // The terminator test runs on the raw line, even before capture starts. A
                // terminator above any address label therefore ends the search with an empty
                // result.
                if (-1 < regec_convert_string.IndexOf("예상결제") ||
                    -1 < regec_convert_string.IndexOf("주문메모") ||
                    -1 < regec_convert_string.IndexOf("---------------------------"))
                {
                    _line_offset = l;
                    return v_build.ToString().Trim();
                }

                // Control sequences and stray control bytes are stripped so that labels and text
                // compare cleanly. The three-character sequence is built by concatenation because,
                // in C#, E written right after \x1b would be read as another hex digit. It must be
                // removed before the lone null character is, or its null byte would vanish first
                // and leave the other two characters behind.
                String fm_convert_string = regec_convert_string
                    .Replace("\x1b" + "E" + '\0', "")
                    .Replace("\n", "")
                    .Replace("\r", "")
                    .Replace("\x1b" + "!", "")
                    .Replace("\x10", "")
                    .Replace("\x1d" + "!", "")
                    .Replace("\x01", "")
                    .Replace("\0", "");


                // Matching depends on the exact spacing inside the label. A line with different
                // spacing counts as an ordinary line.
                start_position = fm_convert_string.IndexOf("주       소");
                if (-1 == start_position)
                {
                    if (-1 == fm_convert_string.IndexOf("상 세 주 소"))
                    {
                        start_position = 0;
                        // Once capture has begun, an unlabelled line falls through with start
                        // position 0, so the whole cleaned line is appended.
                        if (!v_get_int_a) { continue; }
                    }
                    else
                    {
                        v_get_int_a = true;
                        start_position = fm_convert_string.IndexOf(":");
                        // A labelled line with no colon is skipped, but it still turns capture on.
                        if (-1 == start_position) { continue; }
                        start_position++;
                    }

                }
                else
                {
                    v_get_int_a = true;
                    start_position = fm_convert_string.IndexOf(":");
                    if (-1 == start_position) { continue; }
                    start_position++;                    
                }


                int convert_length = fm_convert_string.Length;
                if (-1 < convert_length)
                {
                    if (0 < v_build.Length)
                        v_build.Append(" ");

                    // Removing the detail label covers a line where that label appears after the
                    // colon.
                    String conv_send_data22 = fm_convert_string
                        .Substring(start_position, (convert_length - start_position))
                        .Replace("상 세 주 소", "")
                        .Trim();

                    v_build.Append(conv_send_data22);
                }

            }
            return "";
        }

        /// <summary>
        /// Collects the special-request memo. It starts at the 특 이 사 항 line, taking the text after
        /// its first colon, and appends each later cleaned line with no separator until a line
        /// containing 22 dashes. The cursor is left on that dashed line. Without a terminator it
        /// returns an empty string and leaves the cursor where it was. Unlike the address getter,
        /// it does not strip null characters.
        /// </summary>
        private String getParsingValue_customer_request_memo(String[] _recv_data, ref int _line_offset)
        {
            bool v_get_int_a = false;
            StringBuilder v_build = new StringBuilder();

            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];


                int start_position = 0;

                if (   -1 < regec_convert_string.IndexOf("----------------------") )
                {
                    _line_offset = l;
                    return v_build.ToString().Trim();
                }


                String fm_convert_string = regec_convert_string
                    .Replace("\x1b" + "E" + '\0', "")
                    .Replace("\n", "")
                    .Replace("\r", "")
                    .Replace("\x1b" + "!", "")
                    .Replace("\x10", "")
                    .Replace("\x1d" + "!", "")
                    .Replace("\x01", "");


                start_position = fm_convert_string.IndexOf("특 이 사 항");
                if (-1 == start_position)
                {                    
                    start_position = 0;
                    if (!v_get_int_a) { continue; }
                }
                else
                {
                    v_get_int_a = true;
                    start_position = fm_convert_string.IndexOf(":");
                    if (-1 == start_position) { continue; }
                    start_position++;
                }


                int convert_length = fm_convert_string.Length;
                if (-1 < convert_length)
                {
                    String conv_send_data22 = fm_convert_string.Substring(start_position, (convert_length - start_position)).Trim();
                    v_build.Append(conv_send_data22);
                }

            }
            return "";
        }

        /// <summary>
        /// Reads the first line at or after the cursor containing exactly 예상결제: with no space
        /// before the colon, then classifies the rest of the line. 선결제 gives 2, otherwise 카드 gives
        /// 1, and anything else gives 0. The cursor moves past the line. No match returns 0 and
        /// leaves the cursor unchanged.
        /// </summary>
        Int32 getParsingValue_customer_pay_type_cd(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];

                int start_position = regec_convert_string.IndexOf("예상결제:");
                if (-1 != start_position)
                {
                    start_position += "예상결제:".Length;

                    int convert_length = regec_convert_string.Length;
                    if (-1 < convert_length)
                    {
                        _line_offset = l + 1;
                        String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace("-", "");

                        int ret_int = 0;
                        if (-1 < conv_send_data22.IndexOf("선결제"))
                            ret_int = 2;
                        else if (-1 < conv_send_data22.IndexOf("카드"))
                            ret_int = 1;
                        return ret_int;
                    }
                }

            }
            return 0;
        }

        /// <summary>
        /// Finds the first line at or after the cursor with one of four total labels, checked on
        /// each line in this order: 합계금액, 주 문 합 계, 청구금액, and 합 with a wide gap before 계. The value
        /// starts after the label. Commas are removed, the text goes to
        /// KnUtil.formatInt32FromMoneyFormat, and the cursor moves past the line. Example: "합계금액 :
        /// 12,000" hands "12000" to the formatter.
        /// </summary>
        int getParsingValue_customer_cost(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];

                int start_position = regec_convert_string.IndexOf("합계금액");
                if (-1 == start_position)
                {
                    start_position = regec_convert_string.IndexOf("주 문 합 계");
                    if (-1 == start_position)
                    {
                        start_position = regec_convert_string.IndexOf("청구금액");

                        if (-1 == start_position)
                        {
                            start_position = regec_convert_string.IndexOf("합             계");
                            if (-1 == start_position)
                                continue;
                            start_position += "합             계".Length;
                        }
                        else
                            start_position += "청구금액".Length;
                    }
                    else
                        start_position += "주 문 합 계".Length;
                        
                }
                else
                    start_position += "합계금액".Length;

                // A colon anywhere on the line moves the start to just after the first colon.
                if (-1 < regec_convert_string.IndexOf(":"))
                {
                    start_position = regec_convert_string.IndexOf(":") + 1;
                }

                // A closing parenthesis then overrides that start. Example: "주 문 합 계(3) 15,000"
                // starts after ")" and yields "15000".
                if (-1 < regec_convert_string.IndexOf(")"))
                {
                    start_position = regec_convert_string.IndexOf(")") + 1;
                }
                
                int convert_length = regec_convert_string.Length;
                if (-1 < convert_length)
                {
                    _line_offset = l + 1;
                    String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace(",", "");
                    return KnUtil.formatInt32FromMoneyFormat(conv_send_data22);
                }


            }
            return 0;
        }

        /// <summary>
        /// Uses the same value extraction as getParsingValue_customer_cost, but only for the 받을금액
        /// label. Lines without it are passed over, and no match returns 0 with the cursor
        /// unchanged.
        /// </summary>
        int getParsingValue_customer_cost_type_2(String[] _recv_data, ref int _line_offset)
        {
            for (int l = _line_offset; l < _recv_data.Length; l++)
            {
                String regec_convert_string = _recv_data[l];


                int start_position = regec_convert_string.IndexOf("받을금액");
                if (-1 == start_position)
                {

                    start_position = 0;
                }
                else
                {
                    start_position += "받을금액".Length;

                    if (-1 < regec_convert_string.IndexOf(":"))
                    {
                        start_position = regec_convert_string.IndexOf(":") + 1;
                    }

                    if (-1 < regec_convert_string.IndexOf(")"))
                    {
                        start_position = regec_convert_string.IndexOf(")") + 1;
                    }

                    int convert_length = regec_convert_string.Length;
                    if (-1 < convert_length)
                    {
                        _line_offset = l + 1;
                        String conv_send_data22 = regec_convert_string.Substring(start_position, (convert_length - start_position)).Trim().Replace(",", "");
                        return KnUtil.formatInt32FromMoneyFormat(conv_send_data22);
                    }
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
