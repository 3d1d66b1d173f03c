/*
 * Parses a WAWA delivery slip marked "[배달전표]" into an order. After splitting on "[lf]",
 * procParsing reads the payment type from the marker line. It then uses the "주문시간:" line as an
 * anchor for three fields: the time on that line, the phone two lines below, and the address on
 * the third and fourth lines below. The anchor is reused because the time and phone getters never
 * move the shared cursor. The address getter then moves the cursor just past the anchor, and the
 * amount and special notes are searched from there. Reading those fixed neighbour lines throws on
 * a slip that is too short, which ends as a logged false.
 */
using System;
using System.Globalization;
using System.Linq;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// WAWA 라인 주문건 파서.    
    /// </summary>
    class ParsingEngineWawaCall : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref Object.ObjOrder _des_obj)
        {
            // 여기서 파싱 관련 코드 구현
            try
            {
                // 전처리
                if (-1 == _recv_data_string.IndexOf("[배달전표]"))
                {
                    return false; // 이런 포스도 있다!
                }

                
                // 전송 데이터를 한 줄 단위로 분리
                string[] recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);         //\n
                int t_line_offset = 0;
                
                //와와 라인 링크 배달 ( context 정해지지 않았다.)         
                _des_obj.setOrderFlagWithLinkMask(Object.ObjOrder.ORDER_FLAG.LINK_ETC);

                if (setParsingValue_start_line("[배달전표]", recv_data, ref t_line_offset))
                {
                    // Payment type is parsed here and, unlike in the fixed-default parsers, is not
                    // overwritten by the defaults below.
                    _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(recv_data, "[배달전표]", ref t_line_offset);
                }

                if (setParsingValue_start_line("주문시간:", recv_data, ref t_line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, "주문시간:", ref t_line_offset);
                }

                // The search lands on the same anchor line, because the date getter left the
                // cursor unchanged.
                if (setParsingValue_start_line("주문시간:", recv_data, ref t_line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, "주문시간:", ref t_line_offset);
                }

                if (setParsingValue_start_line("주문시간:", recv_data, ref t_line_offset))
                {
                    // After this call the cursor sits just past the anchor, not past the address
                    // lines.
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, "주문시간:", ref t_line_offset);
                }

                // The label has two spaces in it and must match exactly, or the amount keeps its
                // previous value.
                if (setParsingValue_start_line("금  액 :", recv_data, ref t_line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, "금  액 :", ref t_line_offset);
                }

                if (setParsingValue_start_line("특이사항:", recv_data, ref t_line_offset))
                {
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, "특이사항:", ref t_line_offset);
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
                _des_obj.extern_code = "WawaCallParsing";
            }
            catch (Exception _e)
            {
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }
        #region ParsingEngine_Wawa_Call
        /// <summary>
        /// Unlike the other date getters, this one never updates _line_offset. No match or an
        /// unparseable value gives DateTime.Now.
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
                        string t_time_full_str = t_tgt_str.Substring(t_op, t_len - t_op).Trim();
                        DateTime date_t = DateTime.MinValue;


                        if ( false == DateTime.TryParse(t_time_full_str, null, DateTimeStyles.AssumeLocal, out date_t ) )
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
        /// Reads the line two below the keyword, removes colons and hyphens, and keeps digits via
        /// KnUtil.getDigitString, so " : 02-123-4567" becomes "021234567". The cursor is unchanged,
        /// and fewer than two lines after the keyword makes the index read throw.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string return_t = "";

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    return_t = _recv_data[i + 2].Trim();
                    int t_len = return_t.Length;

                    if (-1 < t_len)
                    {
                        return KnUtil.getDigitString(return_t.Trim().Replace(":","").Replace("-",""));
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Joins lines i + 3 and i + 4, each trimmed, with one space, e.g. "A동" and "101호" give "A동
        /// 101호". The cursor moves only to i + 1, so the amount search starts inside this block.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string return_t = "";

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    return_t = _recv_data[i + 3].Trim() + " " + _recv_data[i + 4].Trim();
                    int t_len = return_t.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        return return_t;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The trimmed remainder after "금  액 :" goes to KnUtil.formatInt32FromMoneyFormat; returns
        /// 0 when the label is absent.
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
        /// The notes come from the line after "특이사항:", trimmed, and the cursor is left on that
        /// line. Any text after the colon on the heading line itself is not used.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            string return_t = "";

            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string t_tgt_str = _recv_data[i];

                int t_op = t_tgt_str.IndexOf(_keyword);

                if (-1 != t_op)
                {
                    return_t = _recv_data[i + 1].Trim();

                    int t_len = t_tgt_str.Length;

                    if (-1 < t_len)
                    {
                        _line_offset = i + 1;
                        return return_t;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Checks the whole marker line for "현금" (0), then "카드" (1), then "선결" (2), with the first
        /// match winning. A line with none of these words yields 0, the same as cash. Returns 0
        /// without moving the cursor when no marker line is found.
        /// </summary>
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _keyword, ref int _line_offset)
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

                        int pay_type_t = 0;
                        if (t_tgt_str.Contains("현금"))
                        {
                            pay_type_t = 0;
                        }
                        else if (t_tgt_str.Contains("카드"))
                        {
                            pay_type_t = 1;
                        }
                        else if (t_tgt_str.Contains("선결"))
                        {
                            pay_type_t = 2;
                        }

                        return pay_type_t;
                    }
                }
            }

            return 0;
        }
        #endregion //ParsingEngine_Wawa_Call
    }
}
