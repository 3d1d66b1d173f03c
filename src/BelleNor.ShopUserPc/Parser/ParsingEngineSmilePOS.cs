/*
 * Parses a receipt split on the literal text "[lf]", accepted only when it contains the header
 * "배달주문(신규) - 배달자용". Each label is first located with setParsingValue_start_line and then handed
 * to a helper that scans forward from the shared LINE_OFFSET for it, reads the text after it and
 * moves the offset past that line. Order time, address, phone, total and pay method are read in
 * that order, the remaining fields are reset, and exceptions are logged and reported as false.
 */
using System;
using System.Globalization;

using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 스마일배달 파싱 규칙                
    /// </summary>
    class ParsingEngineSmilePOS : ParsingEngineBase
    {
        /// <summary>
        /// Returns false without modifying _des_obj when the header is absent. Otherwise it returns
        /// true after filling the order, or false after logging if anything throws.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // The header test is an exact substring match, so a header with different spacing
                // or punctuation rejects the whole text.
                if (_recv_data_string.IndexOf("배달주문(신규) - 배달자용") == -1)
                {
                    return false;
                }

                // Only the "[lf]" token separates lines; newline characters inside the text stay
                // inside the pieces.
                string[] RECV_DATA = (string[])_recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);
                int LINE_OFFSET = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // The labels include a trailing space, and each helper searches for the same
                // string, so a receipt missing that space after the colon leaves the field unread.
                if (setParsingValue_start_line("주문시간 : ", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(RECV_DATA, "주문시간 : ", ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("배달주소 : ", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(RECV_DATA, "배달주소 : ", ref LINE_OFFSET);
                }
                if (setParsingValue_start_line("고객전화 : ", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(RECV_DATA, "고객전화 : ", ref LINE_OFFSET);
			}
                if (setParsingValue_start_line("총 합 계 : ", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(RECV_DATA, "총 합 계 : ", ref LINE_OFFSET);
			}
                if (setParsingValue_start_line("결제방법 : ", RECV_DATA, ref LINE_OFFSET))
                {
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(RECV_DATA, "결제방법 : ", ref LINE_OFFSET);
			}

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

                _des_obj.extern_code = "SmilePOSParsing";
            }
            catch (Exception err)
            {
                Snc.PcLibrary.KnLog.writeLog(err.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the text after the label on the first matching line from the offset on and parses
        /// it with DateTime.TryParse in the current culture, treating values without zone
        /// information as local. A failed parse or no matching line yields the application's local
        /// time; on a failed parse the offset still moves past the line.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf(_keyword);
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD += _keyword.Length;

                    int LINED_DATA_LENGTH = LINED_DATA.Length;

                    if (-1 < LINED_DATA_LENGTH)
                    {
                        _line_offset = i + 1;

                        DateTime PARSED_DATETIME = DateTime.MinValue;
                        if (false == DateTime.TryParse(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim(), null, DateTimeStyles.AssumeLocal, out PARSED_DATETIME))
                        {
                            return AppCore.Instance.LocalDateTime;
                        }

                        return PARSED_DATETIME;
                    }
                }
            }

            return AppCore.Instance.LocalDateTime; ;
        }

        /// <summary>
        /// Hyphens are removed before KnUtil.getDigitString; for example, "12-34" becomes "1234".
        /// If no line matches, "" is returned and the offset is unchanged.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf(_keyword);
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD += _keyword.Length;

                    int LINED_DATA_LENGTH = LINED_DATA.Length;

                    if (-1 < LINED_DATA_LENGTH)
                    {
                        _line_offset = i + 1;

                        return KnUtil.getDigitString(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim().Replace("-", ""));
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the trimmed text after the label on the first matching line, moving the offset
        /// one past it.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf(_keyword);
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD += _keyword.Length;

                    int LINED_DATA_LENGTH = LINED_DATA.Length;

                    if (-1 < LINED_DATA_LENGTH)
                    {
                        _line_offset = i + 1;

                        // Commas are kept in the address here, unlike in the address helper that
                        // splits on the same "[lf]" token but strips commas.
                        return LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Maps the trimmed text after the label by exact match: "외상" gives 2, "현금" gives 0 and
        /// "신용카드" gives 1. Any other text, including plain "카드", leaves payCode at 0. The method
        /// also returns 0 when no line from the offset onward contains the label.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf(_keyword);
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD += _keyword.Length;

                    int LINED_DATA_LENGTH = LINED_DATA.Length;

                    if (-1 < LINED_DATA_LENGTH)
                    {
                        _line_offset = i + 1;

                        string cust_pay = LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim();

                        int payCode = 0;
                        // An exact match is required, so extra words after the method name fall
                        // through to the default code 0.
                        switch (cust_pay)
                        {

                            case "외상":
                                payCode = 2; //외상
                                break;
                            case "현금":
                                payCode = 0; //현금
                                break;
                            case "신용카드":
                                payCode = 1;
                                break;
                        }
                        return payCode;
                    }
                }
            }

            return 0;
        }


        /// <summary>
        /// The text after "총 합 계 : " is trimmed and passed unchanged, commas included, to
        /// KnUtil.formatInt32FromMoneyFormat. The method returns 0 when no line from the offset
        /// onward has the label, leaving the offset where it was.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string LINED_DATA = _recv_data[i];

                int POS_KEYWORD = LINED_DATA.IndexOf(_keyword);
                if (-1 != POS_KEYWORD)
                {
                    POS_KEYWORD += _keyword.Length;

                    int LINED_DATA_LENGTH = LINED_DATA.Length;

                    if (-1 < LINED_DATA_LENGTH)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(LINED_DATA.Substring(POS_KEYWORD, LINED_DATA_LENGTH - POS_KEYWORD).Trim());
                    }
                }
            }

            return 0;
        }
    }
}
