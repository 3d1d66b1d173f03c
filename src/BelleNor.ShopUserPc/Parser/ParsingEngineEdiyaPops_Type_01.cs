/*
 * Turns one plain-text delivery receipt into an ObjOrder. procParsing splits the text on "\n" and
 * walks a shared LINE_OFFSET forward through the lines. For each field it asks the base class's
 * setParsingValue_start_line about a label, then a private helper reads the value and moves the
 * offset on. Cost, pay type and phone each come from a single line at the offset, while the two
 * addresses and the order message gather several lines until a stop marker. Fields this layout
 * does not carry are reset to empty, zero or DateTime.MinValue, and any exception is logged and
 * reported as false.
 */
using System;
using System.Text;

using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 이디야 배달좋아 파싱 규칙                
    /// </summary>
    class ParsingEngineEdiyaPops_Type_01 : ParsingEngineBase
    {
        /// <summary>
        /// Fills _des_obj in place and returns true, or returns false after logging the exception
        /// message if any step throws; fields assigned before the exception keep their new values.
        /// Each helper scans only from LINE_OFFSET onward and leaves it past what it consumed, so
        /// the label checks must follow the order in which the labels appear on the receipt. Moving
        /// a block up or down changes which lines the later helpers can reach.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Splitting on "\n" alone leaves any trailing "\r" on each line, which is why the
                // helpers trim or strip "\r" from the values they return.
                string[] RECV_DATA = (string[])_recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);

                int LINE_OFFSET = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // This layout has no order time that is read here; the helper ignores its
                // arguments and returns the application's current local time, leaving LINE_OFFSET
                // at 0.
                _des_obj.call_datetime = getParsingValue_call_datetime(RECV_DATA, ref LINE_OFFSET);

                // The external key is the caller's prefix followed by a 12-digit local timestamp
                // in yyMMddHHmmss form, so its resolution is one second; for example, at 14:05:09
                // the key ends in "140509".
                _des_obj.extern_data_string = _order_num_head + AppCore.Instance.LocalDateTime.ToString("yyMMddHHmmss");

                if (setParsingValue_start_line("청구금액:", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("결제 여부 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(RECV_DATA, ref LINE_OFFSET);

                    // The pay memo is cleared only when the pay line is found; otherwise it keeps
                    // whatever value _des_obj already held.
                    _des_obj.customer_pay_type_memo = "";
                }
                if (setParsingValue_start_line("전화 번호 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("도로명 주소 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("지번 주소 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("주문메시지 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(RECV_DATA, ref LINE_OFFSET);
                }

                // From here on every assignment is a fixed reset, so none of these fields keeps a
                // value _des_obj held before the call.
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


                // The parser tag is written last, so it is set only when every earlier step ran
                // without throwing.
                _des_obj.extern_code = "EdiyaParsing";
            }
            catch (Exception err)
            {
                Snc.PcLibrary.KnLog.writeLog(err.Message);

                return false;
            }

            return true;
        }


        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("수신번호:");
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD = LINED_DATA.IndexOf(":");
                    if (-1 != POS_KEYWORD)
                    {
                        POS_KEYWORD++;

                        int LINED_DATA_LENGTH = LINED_DATA.Length;

                        if (-1 < LINED_DATA_LENGTH)
                        {
                            _line_offset = i + 1;
                            return LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "");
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
        /// Collects the road-name address, which may wrap over several lines. The line at
        /// _line_offset is always taken, with everything up to and including "도로명 주소 :" cut off if
        /// present. Each following line is appended until a line holds the \x1b\x21 sequence, the
        /// label "지번 주소 :" or "주문메시지 :", or the separator rule. The offset is then left on that
        /// stop line, not past it, so the label there is still at or after the offset for the next
        /// lookup.
        /// </summary>
        private string getParsingValue_arv_locate_alternative_address(string[] _recv_data, ref int _line_offset)
        {
            bool FIRST_FOUND = false;

            StringBuilder STR_BUILDER = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];
                int POS_ESC = LINED_DATA.IndexOf("\x1b\x21");

                // FIRST_FOUND is false only on the first pass, so a stop marker on the starting
                // line never ends the scan; that line is always consumed.
                if (FIRST_FOUND)
                {
                    if (-1 < POS_ESC || -1 < LINED_DATA.IndexOf("지번 주소 :") || -1 < LINED_DATA.IndexOf("주문메시지 :")
                        || -1 < LINED_DATA.IndexOf("━━━━━━━━━━━━"))
                    {
                        _line_offset = i;

                        return STR_BUILDER.ToString().Trim();
                    }
                }

                FIRST_FOUND = true;

                // Continuation lines carry no label, so POS_KEYWORD falls back to 0 and the whole
                // line is kept.
                int POS_KEYWORD = LINED_DATA.IndexOf("도로명 주소 :");
                if (-1 < POS_KEYWORD)
                {
                    POS_KEYWORD += "도로명 주소 :".Length;
                }
                else
                {
                    POS_KEYWORD = 0;
                }

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    // Pieces are joined with no separator; for example, "A B" followed by "C"
                    // gives "A BC". NUL, "\r", the escape sequence and the \x11 and \x10 bytes are
                    // removed from each piece after trimming.
                    String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21", "").Replace("\x11", "").Replace("\x10", "");

                    STR_BUILDER.Append(REPLACED_DATA);
                }
            }

            // Reached only when the lines run out before any stop line. The gathered text is
            // dropped, "" is returned, and _line_offset is left unchanged.
            return "";
        }

        /// <summary>
        /// Same multi-line scheme for the lot-number address. The first line is always taken after
        /// cutting through "지번 주소 :", and the scan stops at the escape sequence, "주문메시지 :" or the
        /// separator rule, leaving the offset on the stop line.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            bool FIRST_FOUND = false;

            StringBuilder STR_BUILDER = new StringBuilder();

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];
                int POS_ESC = LINED_DATA.IndexOf("\x1b\x21");

                if (FIRST_FOUND)
                {
                    if (-1 < POS_ESC || -1 < LINED_DATA.IndexOf("주문메시지 :") || -1 < LINED_DATA.IndexOf("━━━━━━━━━━━━"))
                    {
                        _line_offset = i;

                        return STR_BUILDER.ToString().Trim();
                    }
                }

                FIRST_FOUND = true;

                int POS_KEYWORD = LINED_DATA.IndexOf("지번 주소 :");
                if (-1 < POS_KEYWORD)
                {
                    POS_KEYWORD += "지번 주소 :".Length;
                }
                else
                {
                    POS_KEYWORD = 0;
                }

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21", "").Replace("\x11", "").Replace("\x10", "");

                    STR_BUILDER.Append(REPLACED_DATA);
                }
            }

            return "";
        }

        /// <summary>
        /// Unlike the address helpers, this looks only at the line at _line_offset: if that line
        /// lacks "전화 번호 :", it returns "" at once without moving the offset. On a match the offset
        /// moves one past the line, "(안심)" is removed from the text after the label, and the rest
        /// is trimmed and passed to KnUtil.getDigitString.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];
                int POS_KEYWORD = LINED_DATA.IndexOf("전화 번호 :");

                if (-1 == POS_KEYWORD)
                {
                    return "";
                }

                POS_KEYWORD += "전화 번호 :".Length;
                                                
                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    _line_offset = i + 1;

                    return KnUtil.getDigitString(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Replace("(안심)", "").Trim());
                }
            }

            return "";
        }

        /// <summary>
        /// Gathers the order message the same way as the addresses but stops only at the escape
        /// sequence or the separator rule, so any other text lines that follow are folded into the
        /// message. If neither marker appears before the end, "" is returned.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, ref int _line_offset)
        {
            bool FIRST_FOUND = false;

            StringBuilder STR_BUILDER = new StringBuilder();


            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];
                int POS_ESC = LINED_DATA.IndexOf("\x1b\x21");

                if (FIRST_FOUND)
                {
                    if (-1 < POS_ESC || -1 < LINED_DATA.IndexOf("━━━━━━━━━━━━"))
                    {
                        _line_offset = i;

                        return STR_BUILDER.ToString().Trim();
                    }
                }

                FIRST_FOUND = true;

                int POS_KEYWORD = LINED_DATA.IndexOf("주문메시지 :");
                if (-1 < POS_KEYWORD)
                {
                    POS_KEYWORD += "주문메시지 :".Length;
                }
                else
                {
                    POS_KEYWORD = 0;
                }

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21", "").Replace("\x11", "").Replace("\x10", "");

                    STR_BUILDER.Append(REPLACED_DATA);
                }
            }

            return "";
        }

        /// <summary>
        /// Checks only the line at _line_offset and returns 0 without moving the offset if "청구금액:"
        /// is absent. For example, "청구금액: 12,000" yields "12,000" after trimming and "12000" after
        /// comma removal, and that string goes to KnUtil.formatInt32FromMoneyFormat with the offset
        /// moved one past the line.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("청구금액:");
                if (-1 == POS_KEYWORD)
                {
                    return 0;
                }

                POS_KEYWORD += "청구금액:".Length;

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    _line_offset = i + 1;

                    return KnUtil.formatInt32FromMoneyFormat(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace(",", ""));
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps the text after "결제 여부 :" on the line at _line_offset to a pay code by substring
        /// tests in this order: "선결제" or "완료" give 2, "카드" gives 1, and anything else gives 0. For
        /// example, "카드 결제 완료" yields 2 because the "완료" test runs before the card test. A line
        /// without the label returns 0 and keeps the offset.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("결제 여부 :");
                if (-1 == POS_KEYWORD)
                {
                    return 0;
                }

                POS_KEYWORD += "결제 여부 :".Length;

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    _line_offset = i + 1;

                    string PAY_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim();

                    int PAY_CD = 0;

                    if (-1 <  PAY_DATA.IndexOf("선결제"))
                    {
                        PAY_CD = 2;
                    }
                    else if (-1 < PAY_DATA.IndexOf("완료"))
                    {
                        PAY_CD = 2;
                    }
                    else if (-1 < PAY_DATA.IndexOf("카드"))
                    {
                        PAY_CD = 1;
                    }

                    return PAY_CD;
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
