/*
 * Turns a receipt containing the word "영수증" into ObjOrder fields, after splitting the text on the
 * literal "[lf]" token. procParsing reads the order time, total, address, phone and
 * special-request memo in that order. Each reader searches from the shared line_offset, and every
 * reader except the cost reader moves the offset to the line after its match. Each reader takes
 * the text that follows its keyword on the same line, so every field must sit on its labelled
 * line. The pay type is fixed to 1, the other fields get defaults, and exceptions are logged and
 * reported as false.
 */
using System;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;
using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Parser
{
    class ParsingEngineHudadaq : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // A plain substring test, so any text containing the word passes, including a
                // title such as "[ 배달영수증 ]".
                if (_recv_data_string.IndexOf(@"영수증") == -1)
                {
                    return false;
                }
                // Empty entries are kept, so line indexes match the printed lines one to one.
                string[] recv_data = _recv_data_string.Split(new string[] { "[lf]" }, System.StringSplitOptions.None);
                int line_offset = 0;

                //
                // Order Flag
                //
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                //
                // 공통(필수)
                //
                if (setParsingValue_start_line(@"[주문일시:]", recv_data, ref line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, @"[주문일시:]", ref line_offset);
                }
                // The cost reader does not advance line_offset, so the address search that follows
                // starts from wherever setParsingValue_start_line left it.
                if (setParsingValue_start_line(@"합계금액", recv_data, ref line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, @"합계금액", ref line_offset);
                }
                if (setParsingValue_start_line(@"주    소:", recv_data, ref line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, @"주    소:", ref line_offset);
                }
                if (setParsingValue_start_line(@"전    화:", recv_data, ref line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, @"전    화:", ref line_offset);
                }
                if (setParsingValue_start_line(@"특이사항:", recv_data, ref line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, @"특이사항:", ref line_offset);
                }

                //
                // 추가 필드들 값 설정
                //
                _des_obj.customer_pay_type_cd = 1;  // 고객지불방식="카드결제",선불
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";
                _des_obj.state_cd = 0;              // 신규주문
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
                _des_obj.extern_code = "HudadaqParsing";
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and fields set before the failure remain
                // on _des_obj.
                KnLog.writeLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses the text after the keyword with the current culture and
        /// DateTimeStyles.AssumeLocal. Unparsable text, or a keyword found on no line, returns
        /// AppCore.Instance.LocalDateTime, so call_datetime always receives a value.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int y = _line_offset; y < _recv_data.Length; y++)
            {
                string line_data = _recv_data[y];
                int keyword_start_index = line_data.IndexOf(_keyword);
                if (-1 != keyword_start_index)
                {
                    keyword_start_index = keyword_start_index + _keyword.Length;
                    int line_data_len = line_data.Length;
                    if (-1 < line_data_len)
                    {
                        _line_offset = y + 1;
                        string strDateTime = line_data.Substring(keyword_start_index, line_data_len - keyword_start_index).Trim();
                        DateTime dtDt = DateTime.MinValue;
                        if (false == DateTime.TryParse(strDateTime, null, System.Globalization.DateTimeStyles.AssumeLocal, out dtDt))
                        {
                            return AppCore.Instance.LocalDateTime;
                        }

                        return dtDt;
                    }
                }
            }
            return AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Takes the text after the keyword on the matching line, removes hyphens and passes the
        /// rest to KnUtil.getDigitString; "" when no line holds the keyword.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int y = _line_offset; y < _recv_data.Length; y++)
            {
                string line_data = _recv_data[y];
                int keyword_start_index = line_data.IndexOf(_keyword);
                if (-1 != keyword_start_index)
                {
                    keyword_start_index = keyword_start_index + _keyword.Length;
                    int line_data_len = line_data.Length;
                    if (-1 < line_data_len)
                    {
                        _line_offset = y + 1;
                        string strCallNum = line_data.Substring(keyword_start_index, line_data_len - keyword_start_index).Trim().Replace("-", "");
                        return Lanlabex.Utility.KnUtil.getDigitString(strCallNum);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// The address is whatever follows the keyword on the same line, trimmed; continuation
        /// lines are not joined.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int y = _line_offset; y < _recv_data.Length; y++)
            {
                string line_data = _recv_data[y];
                int keyword_start_index = line_data.IndexOf(_keyword);
                if (-1 != keyword_start_index)
                {
                    keyword_start_index = keyword_start_index + _keyword.Length;
                    int line_data_len = line_data.Length;
                    if (-1 < line_data_len)
                    {
                        _line_offset = y + 1;
                        string strAddress = line_data.Substring(keyword_start_index, line_data_len - keyword_start_index).Trim();
                        return strAddress;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// For a line such as "합계금액   12,000", the text after the keyword is trimmed to "12,000"
        /// and given to KnUtil.formatInt32FromMoneyFormat. The result is 0 when no line holds the
        /// keyword, and _line_offset is not changed.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int y = _line_offset; y < _recv_data.Length; y++)
            {
                string line_data = _recv_data[y];
                int keyword_start_index = line_data.IndexOf(_keyword);
                if (-1 != keyword_start_index)
                {
                    keyword_start_index = keyword_start_index + _keyword.Length;
                    int line_data_len = line_data.Length;
                    if (-1 < line_data_len)
                    {
                        return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(line_data.Substring(keyword_start_index, line_data_len - keyword_start_index).Trim());
                    }
                }
            }
            return 0;
        }        

        /// <summary>
        /// Returns the trimmed remainder of the keyword line, which may be "" when nothing follows
        /// the keyword.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int y = _line_offset; y < _recv_data.Length; y++)
            {
                string line_data = _recv_data[y];
                int keyword_start_index = line_data.IndexOf(_keyword);
                if (-1 != keyword_start_index)
                {
                    keyword_start_index = keyword_start_index + _keyword.Length;
                    int line_data_len = line_data.Length;
                    if (-1 < line_data_len)
                    {
                        _line_offset = y + 1;
                        return line_data.Substring(keyword_start_index, line_data_len - keyword_start_index).Trim();
                    }
                }
            }
            return "";
        }        
    }
}
