/*
 * Turns one FUM POS receipt text into an order object. procParsing first checks for the "[영 수 증]"
 * marker, then splits the text on the literal "[lf]" token and reads the order time, customer
 * phone, delivery address, prepaid amount and memo through the private getters. The getters share
 * one line cursor, t_line_offset, passed by ref. A getter that finds its keyword moves the cursor
 * to the line after that match, so each field is searched only from the previous hit onward and
 * the lookups must stay in printed order. Fields the receipt does not carry get fixed defaults,
 * and any exception is logged and reported as false.
 */
using System;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// FUM POS 라인 주문건 파서
    /// </summary>
    class ParsingEngineFumPOS : ParsingEngineBase
    {
        /// <summary>
        /// Returns true once every field is set. It returns false when the marker is missing or a
        /// step throws; in the throw case, fields already written to _des_obj stay as they are.
        /// </summary>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref Object.ObjOrder _des_obj)
        {
            // 여기서 파싱 관련 코드 구현
            try
            {
                // 전처리
                if (-1 == _recv_data_string.IndexOf("[영 수 증]"))
                {
                    return false; // 이런 포스도 있다!
                }
                // 전송 데이터를 한 줄 단위로 분리
                string[] recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);         //\n

                int t_line_offset = 0;
                // The link flag is set before any field lookup, so it stays set even if a later
                // step throws.
                _des_obj.setOrderFlagWithLinkMask(Object.ObjOrder.ORDER_FLAG.LINK_ETC);

                if (setParsingValue_start_line("주문일시 :", recv_data, ref t_line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, "주문일시 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("고객전화 :", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, "고객전화 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("배달주소 :", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, "배달주소 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("선결제액 :", recv_data, ref t_line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, "선결제액 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("[ 메 모 ]", recv_data, ref t_line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, "[ 메 모 ]", ref t_line_offset);
                }

                // Payment type is never read from the receipt: every FUM order gets 1, the code
                // the BR and WAWA parsers assign when "카드" appears.
                _des_obj.customer_pay_type_cd = 1;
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
                _des_obj.extern_code = "FumPOSParsing";
            }
            catch (Exception _e)
            {
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }
        #region ParsingEngineFumPOS 전용
        /// <summary>
        /// Reads the rest of the first matching line from the cursor, trimmed, and parses it with
        /// the current culture (null provider) as local time. A bad format and a missing line both
        /// give DateTime.Now, so the caller cannot tell them from a real time. The cursor moves
        /// only on a match.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    t_op += _keyword.Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        // t_op points just past the keyword, so this takes the text to the end of
                        // the line; a keyword at the line end gives "", which TryParse rejects.
                        string t_time_full_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                        DateTime date_t = DateTime.MinValue;


                        if (false == DateTime.TryParse(t_time_full_str, null, System.Globalization.DateTimeStyles.AssumeLocal, out date_t))
                        {
                            // 처리할 수 없는 날짜 형식이다. 현재로 잡아두자.
                            return DateTime.Now;
                        }

                        return date_t;
                    }

                }
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Drops hyphens from the text after the keyword and passes the rest to
        /// KnUtil.getDigitString, e.g. "고객전화 : 02-123-4567" hands over "021234567". Returns "" with
        /// the cursor unmoved when no line matches.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    t_op += _keyword.Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim().Replace("-", "");

                        return KnUtil.getDigitString(t_state_str);
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The address is only the remainder of the keyword line; following lines are not joined,
        /// unlike the BR parser.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    t_op += _keyword.Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        return t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The trimmed remainder goes to KnUtil.formatInt32FromMoneyFormat with separators still in
        /// it; 0 when the keyword is absent.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    t_op += _keyword.Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                        return KnUtil.formatInt32FromMoneyFormat(t_state_str);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The memo is taken from the same line as "[ 메 모 ]"; text printed below that header is not
        /// read.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    t_op += _keyword.Length;

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        return t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                    }
                }
            }

            return "";
        }
        #endregion //ParsingEngineFumPOS 전용
    }
}
