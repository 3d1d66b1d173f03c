/*
 * Turns a Solbi POS delivery slip into an order. procParsing requires the "배 달 전 표" title, splits
 * the text on "[lf]" and reads the order time, first contact number, address, special notes and
 * total through the private getters. They share t_line_offset by ref, and each getter that finds
 * its keyword sets it to the line after the match, so fields must be looked up in printed order.
 * Payment type is fixed and the remaining fields get defaults. Exceptions, including reading past
 * the last line, are logged and returned as false.
 */
using System;
using System.Globalization;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// Solbi POS 라인 주문건 파서
    /// </summary>
    class ParsingEngineSolbiPOS : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref Object.ObjOrder _des_obj)
        {
            // 여기서 파싱 관련 코드 구현
            try
            {
                // This title check is the only gate; without the title, _des_obj is left
                // unchanged.
                if (-1 == _recv_data_string.IndexOf("배 달 전 표"))
                {
                    return false; 
                }

                // 전송 데이터를 한 줄 단위로 분리
                string[] recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);         //\n
                
                // 전처리
                int t_line_offset = 0;

                //solbi_pos 라인 (단말기 : 2140SD)
                _des_obj.setOrderFlagWithLinkMask(Object.ObjOrder.ORDER_FLAG.LINK_ETC);

                if (setParsingValue_start_line("주문시간 :", recv_data, ref t_line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, "주문시간 :", ref t_line_offset);
                }

                // Only the line labelled "연락처 1 :" is searched.
                if (setParsingValue_start_line("연락처 1 :", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, "연락처 1 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("주 소 :", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, "주 소 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("특이사항", recv_data, ref t_line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, "특이사항", ref t_line_offset);
                }

                if (setParsingValue_start_line("합계금액", recv_data, ref t_line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, "합계금액", ref t_line_offset);
                }

                // Every Solbi order gets payment type 1; the slip is not inspected for it.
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
                _des_obj.extern_code = "SolbiPOSParsing";
            }
            catch (Exception _e)
            {
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }
        #region ParsingEngine_SolbiPOS 전용
        /// <summary>
        /// Parses the trimmed rest of the matching line with the current culture as local time. A
        /// bad format or no match gives DateTime.Now, and only a match advances the cursor.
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
                        string t_time_full_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                        DateTime date_t = DateTime.MinValue;


                        if (false == DateTime.TryParse(t_time_full_str, null, DateTimeStyles.AssumeLocal, out date_t))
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
        /// Hyphens are removed before KnUtil.getDigitString, so "02-123-4567" is handed over as
        /// "021234567". Returns "" when no line matches.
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
        /// "원" is removed before trimming, so a remainder like "   15,000원" reaches
        /// KnUtil.formatInt32FromMoneyFormat as "15,000". Returns 0 when no total line is found.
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
                        string t_state_str = t_tgt_str.Substring(t_op, t_len - t_op).Replace("원", "").Trim();
                        return KnUtil.formatInt32FromMoneyFormat(t_state_str);
                    }
                }
            }

            return 0;
        }



        /// <summary>
        /// The notes are on the line below the "특이사항" heading, so the value is that next line,
        /// trimmed, and the cursor ends on the note line. A heading on the last line makes the i +
        /// 1 read throw, and procParsing then returns false.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string return_t = string.Empty;

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    return_t = _recv_data[i + 1];

                    int t_len = return_t.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        return return_t.Trim();
                    }
                }
            }

            return "";
        }
        #endregion //ParsingEngine_SolbiPOS 전용
    }
}
