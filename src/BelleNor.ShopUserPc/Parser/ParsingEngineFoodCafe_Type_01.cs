/*
 * Turns a printer-formatted delivery receipt into an ObjOrder by splitting it on "\n" and
 * advancing one shared LINE_OFFSET through the lines. Most fields are read from the single line at
 * the offset once setParsingValue_start_line has been asked about their label. The two address
 * fields compete for one line, and a token test on that line decides which of them gets the text.
 * Missing pay and phone lines fall back to fixed values, fields this layout does not carry are
 * reset, and any exception is logged and turned into false.
 */
using System;
using System.Globalization;
using System.Text;

using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 푸드카페 파싱 규칙                
    /// </summary>
    class ParsingEngineFoodCafe_Type_01 : ParsingEngineBase
    {
        /// <summary>
        /// Returns true after filling _des_obj, or false after logging when any step throws, for
        /// example when an address helper indexes past the last line. Fields are read in the order
        /// their labels appear on the receipt, since every helper starts at LINE_OFFSET and only
        /// moves it forward.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // Lines keep any trailing "\r" from the split, and the helpers remove it by
                // trimming or by explicit replacement.
                string[] RECV_DATA = (string[])_recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
                int LINE_OFFSET = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // When the delivery-number label is missing, extern_data_string is left as it was.
                if (setParsingValue_start_line("배달번호:", RECV_DATA, ref LINE_OFFSET)) //수신번호 -> 배달번호로 변경됨
                {
                    _des_obj.extern_data_string = getParsingValue_order_unique_number(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("합 계", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(RECV_DATA, ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("특이사항 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(RECV_DATA, ref LINE_OFFSET);
                }
                // A receipt with no "결제 :" line gets pay code 1 from the else branch. When the
                // line is found, the code comes from the helper's keyword test, which can also
                // yield 0.
                if (setParsingValue_start_line("결제 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(RECV_DATA, ref LINE_OFFSET);
                }
                else
                {
                    //결제 항목 없는 경우 선불계 처리
                    _des_obj.customer_pay_type_cd = 1;
                }

                _des_obj.customer_pay_type_memo = "";

                bool ADDRESS_IS_NEW = false;
                // The address line at LINE_OFFSET is consumed by exactly one helper. If it looks
                // like a road-name address, it becomes the alternative address and the offset
                // moves on. Otherwise the alternative address is "" and the offset stays put, so
                // getParsingValue_arv_locate_address reads the same line.
                _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(RECV_DATA, out ADDRESS_IS_NEW, ref LINE_OFFSET);

                if (!ADDRESS_IS_NEW)
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(RECV_DATA, ref LINE_OFFSET);
                }
                else
                {
                    _des_obj.arv_locate_address = "";
                }
                // Called with an empty label; when it reports no match, the phone becomes the
                // fixed number in the else branch. When it does match, the helper takes the whole
                // line at LINE_OFFSET as the phone, so the result depends on where the address
                // helpers left the offset.
                if (setParsingValue_start_line("", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(RECV_DATA, ref LINE_OFFSET);
                }
                else
                {
                    _des_obj.arv_person_tel_num = "01012341234";
                }

                // If "시  간 :" is not found, call_datetime is not assigned here and keeps its
                // previous value.
                if (setParsingValue_start_line("시  간 :", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(RECV_DATA, ref LINE_OFFSET);
                }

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


                // Written last, so the parser tag is present only when no earlier step threw.
                _des_obj.extern_code = "FoodCafeParsing";
            }
            catch (Exception err)
            {
                Snc.PcLibrary.KnLog.writeLog(err.Message);

                return false;
            }

            return true;
        }


        /// <summary>
        /// Scans from _line_offset for a line containing "배달번호:" and then cuts after the first ':'
        /// on that line, which may come before the label. For example, "배달번호: 123" yields "123". On
        /// a match the offset moves one past the line; with no match "" is returned and the offset
        /// is kept.
        /// </summary>
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("배달번호:");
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
        /// <summary>
        /// POS_KEYWORD is 0 or more after the label test, so the branch below is always taken on
        /// the first line examined. The offset moves past that line, and the text after "시  간 :"
        /// (or the whole line if the label is absent) goes to DateTime.TryParse with the current
        /// culture. A failed parse, or an offset already at the end, yields the application's local
        /// time.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("시  간 :");
                
                if (-1 < POS_KEYWORD)
                {
                    POS_KEYWORD += "시  간 :".Length;
                }
                else
                {
                    POS_KEYWORD = 0;
                }

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < POS_KEYWORD)
                {
                    _line_offset = i + 1;

                    DateTime PARSED_DATETIME = DateTime.MinValue;
                    // With AssumeLocal, a parsed value that carries no zone information is treated
                    // as local time.
                    if (false == DateTime.TryParse(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim(), null, DateTimeStyles.AssumeLocal, out PARSED_DATETIME))
                    {
                        return AppCore.Instance.LocalDateTime;
                    }

                    return PARSED_DATETIME;
                }
            }

            return AppCore.Instance.LocalDateTime; ;
        }
        /// <summary>
        /// Decides whether the line at _line_offset is a road-name address by splitting it on
        /// spaces. The result is true as soon as any non-empty token ends in "로" or "길": tokens
        /// "X로" and "12" give true, while "X동" and "12" give false. Only in the true case is the
        /// text after the \x1b\x21\x30 sequence (or the whole line) cleaned, returned and the
        /// offset advanced by one; otherwise "" comes back with the offset unchanged.
        /// </summary>
        private string getParsingValue_arv_locate_alternative_address(string[] _recv_data, out bool address_new, ref int _line_offset)
        {
            StringBuilder STR_BUILDER = new StringBuilder();


            string LINED_DATA = _recv_data[_line_offset];

            //도로명인지 아닌지 확인위해
            //도로,로,길 == 이면, 신주소로 판단하도록 확인(true 1), 그냥 지번주소(false)라면 종전과 같이 작동하도록 한다(false 0)



            string[] road_address_split = LINED_DATA.Split(new char[] { ' ' });

            address_new = false;
            foreach (string str in road_address_split)
            {
                // The length check skips the empty tokens that consecutive spaces produce, which
                // would otherwise make Substring fail.
                if (str.Length > 0 && (str.Substring(str.Length - 1) == "로" || str.Substring(str.Length - 1) == "길"))
                {
                    address_new = true; //신주소 경우
                    break;
                }
            }


            // The cleanup below trims first and then removes NUL, "\r", the escape sequence and
            // the \x11 and \x10 bytes, and the builder result is trimmed once more.
            if (address_new) //신주소 경우
            {
                int POS_KEYWORD = LINED_DATA.IndexOf("\x1b\x21\x30");
                if (-1 < POS_KEYWORD)
                {
                    POS_KEYWORD += "\x1b\x21\x30".Length;
                }
                else
                {
                    POS_KEYWORD = 0;
                }

                int LINED_DATA_LENGTH = LINED_DATA.Length;


                if (-1 < LINED_DATA_LENGTH)
                {

                    String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21\x30", "").Replace("\x11", "").Replace("\x10", "");

                    STR_BUILDER.Append(REPLACED_DATA);

                    _line_offset = _line_offset + 1;

                    return STR_BUILDER.ToString().Trim();
                }
            }

            return "";
        }

        /// <summary>
        /// Takes the single line at _line_offset as the lot-number address, cutting through the
        /// \x1b\x21\x30 sequence if present, and always advances the offset by one. An offset past
        /// the end throws, which procParsing reports as false.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            StringBuilder STR_BUILDER = new StringBuilder();


            string LINED_DATA = _recv_data[_line_offset];

            int POS_KEYWORD = LINED_DATA.IndexOf("\x1b\x21\x30");
            if (-1 < POS_KEYWORD)
            {
                POS_KEYWORD += "\x1b\x21\x30".Length;
            }
            else
            {
                POS_KEYWORD = 0;
            }

            int LINED_DATA_LENGTH = LINED_DATA.Length;


            if (-1 < LINED_DATA_LENGTH)
            {

                String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21\x30", "").Replace("\x11", "").Replace("\x10", "");

                STR_BUILDER.Append(REPLACED_DATA);

                _line_offset = _line_offset + 1;

                return STR_BUILDER.ToString().Trim();
            }

            return "";
        }

        /// <summary>
        /// Takes the line at _line_offset whole, without checking for a label, removes "(안심)",
        /// trims it and passes it to KnUtil.getDigitString, moving the offset one past it. With the
        /// offset at or past the end, "" is returned.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = 0;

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
        /// The memo is the one line at _line_offset with everything through "특이사항 :" cut away.
        /// Because the byte removal runs after Trim and there is no second trim, whitespace next to
        /// removed bytes stays in the result. The offset always advances by one.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, ref int _line_offset)
        {
            string LINED_DATA = _recv_data[_line_offset];

            int POS_KEYWORD = LINED_DATA.IndexOf("특이사항 :");
            if (-1 < POS_KEYWORD)
            {
                POS_KEYWORD += "특이사항 :".Length;
            }
            else
            {
                POS_KEYWORD = 0;
            }

            int LINED_DATA_LENGTH = LINED_DATA.Length;

            if (-1 < LINED_DATA_LENGTH)
            {
                String REPLACED_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("\0", "").Replace("\r", "").Replace("\x1b\x21\x30", "").Replace("\x11", "").Replace("\x10", "");

                _line_offset = _line_offset + 1;

                return REPLACED_DATA;
            }

            return "";
        }

        /// <summary>
        /// Checks only the line at _line_offset and returns 0 without moving the offset if "합 계" is
        /// absent. For example, "합 계 30,500" yields "30,500" after trimming and "30500" after comma
        /// removal, which is passed to KnUtil.formatInt32FromMoneyFormat.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("합 계");
                if (-1 == POS_KEYWORD)
                {
                    return 0;
                }

                POS_KEYWORD += "합 계".Length;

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
        /// Maps the text after "결제 :" by substring tests in order: "상품" or "선결제" give 2, "수동" or
        /// "카드" give 1, and anything else gives 0. For example, a value containing both "상품" and
        /// "카드" yields 2 because the "상품" test runs first. The method returns 0 at once if the line
        /// at the offset lacks the label.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf("결제 :");
                if (-1 == POS_KEYWORD)
                {
                    return 0;
                }

                POS_KEYWORD += "결제 :".Length;

                int LINED_DATA_LENGTH = LINED_DATA.Length;

                if (-1 < LINED_DATA_LENGTH)
                {
                    _line_offset = i + 1;

                    string PAY_DATA = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim();

                    int PAY_CD = 0;

                    if (-1 < PAY_DATA.IndexOf("상품"))
                    {
                        PAY_CD = 2;
                    }
                    else if (-1 < PAY_DATA.IndexOf("선결제"))
                    {
                        PAY_CD = 2;
                    }
                    else if (-1 < PAY_DATA.IndexOf("수동"))
                    {
                        PAY_CD = 1;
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
