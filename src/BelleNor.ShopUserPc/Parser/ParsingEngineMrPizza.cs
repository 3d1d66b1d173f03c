/*
 * Turns a MrPizza order slip into an ObjOrder. procParsing checks for the [주문계산서] title, splits
 * the text on "[lf]" and reads, in order, phone, address, pay type, memo, order time and amount
 * due. For each field it asks the base setParsingValue_start_line and then calls a private getter
 * that scans from a shared line_offset. The pay type comes from one of two readers, chosen by
 * whether the slip names a delivery channel. One reader looks for keywords in the order note; the
 * other compares the card amount with the amount due. The phone, address, time and cost getters
 * move the offset past their line; the pay-type and memo readers leave it unchanged. Unread fields
 * are then reset and the order is tagged. Exceptions are logged and reported as false.
 */
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Object;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 미스터피자 영수증 파싱 클래스
    /// </summary>
    class ParsingEngineMrPizza : ParsingEngineBase
    {
        /// <summary>
        /// 영수증 파싱 처리
        /// </summary>
        /// <param name="_recv_data_string"></param>
        /// <param name="_order_num_head"></param>
        /// <param name="_des_obj"></param>
        /// <returns></returns>
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            /***************************************************************************
            1.MrPizza 기본양식
            ***************************************************************************/
            try
            {
                // 해당 POS의 고유 영수증 확인 문자열이 없다면 파싱 취소.
                if (_recv_data_string.IndexOf(@"[주문계산서]") == -1) return false;

                // Empty entries are kept, so indices line up with printed lines. The ver2 reader
                // relies on this when it looks a fixed number of lines below the card line.
                var recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);

                // 파싱에 활용할 라인 오프셋
                int line_offset = 0;

                // 파싱전 주문 연동 예외 처리 사전 설정
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);


                // 영수증 본문 파싱
                if (setParsingValue_start_line(@"전화 : ", recv_data, ref line_offset)) _des_obj.arv_person_tel_num = getParsingValue_call_num(recv_data, @"전화 : ", ref line_offset);
                // The label contains four spaces between 주 and 소 and is matched literally, so a
                // slip with different spacing yields no address.
                if (setParsingValue_start_line(@"주    소 : ", recv_data, ref line_offset)) _des_obj.arv_locate_address = getParsingValue_arv_locate_address(recv_data, @"주    소 : ", ref line_offset);
                // The check runs on the whole raw text, not from line_offset. Any one of the six
                // channel names selects the amount-based reader; otherwise the note-based reader
                // is used.
                if (_recv_data_string.Contains("카카오배달") || _recv_data_string.Contains("콜배달") || _recv_data_string.Contains("안드로이드배달") || _recv_data_string.Contains("아이폰배달") || _recv_data_string.Contains("웹배달") || _recv_data_string.Contains("모바일배달")) // 배달 주문 결제 정보
                {
                    // The card line's amount is compared with the amount due printed three lines
                    // below it.
                    if (setParsingValue_start_line(@"카    드 : ", recv_data, ref line_offset)) _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd_ver2(recv_data, @"카    드 : ", ref line_offset);
                }
                else
                {
                    // If the chosen label isn't found, customer_pay_type_cd keeps whatever value
                    // _des_obj already had, since neither branch has a fallback.
                    if (setParsingValue_start_line(@"주문사항 : ", recv_data, ref line_offset)) _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd_ver1(recv_data, @"주문사항 : ", ref line_offset);
                }
                
                // The pay-type readers do not move line_offset, so this lookup can still use the
                // same 주문사항 line the pay type came from. It reads the payment text and the request
                // text from one line.
                if (setParsingValue_start_line(@"주문사항 : ", recv_data, ref line_offset)) _des_obj.shop_request_memo = getParsingValue_shop_request_memo(recv_data, @"주문사항 : ", ref line_offset);
                // Order time and amount due are read after the memo, and this getter and the cost
                // getter do advance the offset.
                if (setParsingValue_start_line(@"주문일시 : ", recv_data, ref line_offset)) _des_obj.call_datetime = getParsingValue_call_datetime(recv_data, @"주문일시 : ", ref line_offset);
                if (setParsingValue_start_line(@"받을금액 : ", recv_data, ref line_offset)) _des_obj.customer_cost = getParsingValue_customer_cost(recv_data, @"받을금액 : ", ref line_offset);

                // 파싱 후 기본 설정
                _des_obj.customer_pay_type_memo = "";
                // Fields the slip does not carry are overwritten with fixed defaults, replacing
                // whatever the caller's object held.
                _des_obj.arv_locate_memo = "";
                // Every parsed order starts in the WAIT state.
                _des_obj.state_cd = (int)ObjOrder.ORDER_STATE_CD.WAIT;
                // All seven date slots are reset to DateTime.MinValue.
                _des_obj.date_1 = DateTime.MinValue;
                _des_obj.date_2 = DateTime.MinValue;
                _des_obj.date_3 = DateTime.MinValue;
                _des_obj.date_4 = DateTime.MinValue;
                _des_obj.date_5 = DateTime.MinValue;
                _des_obj.date_6 = DateTime.MinValue;
                _des_obj.date_7 = DateTime.MinValue;
                _des_obj.shop_name = "";
                _des_obj.shop_request_time = 0;
                _des_obj.shop_request_option = (int)ObjOrder.SHOP_REQUEST_OPTION.NONE;
                _des_obj.shop_cost = 0;
                _des_obj.customer_name = "";
                _des_obj.customer_additional_cost = 0;
                _des_obj.customer_additional_cost_memo = "";
                _des_obj.customer_request_option = (int)ObjOrder.CUSTOMER_REQUEST_OPTION.NONE;
                _des_obj.customer_request_time = 0;
                _des_obj.arv_locate_name = "";
                _des_obj.arv_person_memo = "";
                // Tags the order with the engine that produced it.
                _des_obj.extern_code = "MrPizzaParsing";
            }
            catch (Exception ex)
            {
                // Only the message is logged. Fields set before the exception remain on _des_obj.
                KnLog.writeLog(ex.Message);

                return false;
            }

            // Success depends only on the signature check and on nothing throwing. Labels that are
            // not found do not cause failure.
            return true;
        }



        /// <summary>
        /// Returns the parsed time after the label, or DateTime.Now when the label is missing or
        /// the text doesn't parse under the current culture.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        // Sets the start of the next field's search to the line after this one.
                        _line_offset = i + 1;

                        string datetime_str = cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                        DateTime result_datetime = DateTime.MinValue;
                        if (!DateTime.TryParse(datetime_str, null, System.Globalization.DateTimeStyles.AssumeLocal, out result_datetime)) return DateTime.Now;

                        return result_datetime;
                    }
                }
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Unlike the CubePOS variant, the number here runs to the end of the line, with no
        /// following label needed.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        // Hyphens are dropped and the remainder is passed to
                        // KnUtil.getDigitString. For example, "12-34" becomes "1234".
                        return KnUtil.getDigitString(cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim().Replace("-", ""));
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The address is the trimmed rest of the labelled line. It is empty when no line from the
        /// offset matches.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;
                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        return cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The amount due is converted by KnUtil.formatInt32FromMoneyFormat. It is 0 if the label
        /// never appears.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim());
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Takes the note from the first labelled line that also contains a slash and never changes
        /// _line_offset.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                // A labelled line with no slash is passed over and the scan continues. If no line
                // qualifies, the result is an empty string.
                if (idx_str_start != -1 && cur_line.IndexOf("/") > -1)
                {
                    // Splits on every slash, drops the first segment (the label and the payment
                    // part) and joins the rest with spaces. For example, "주문사항 : A/B/C" gives "B
                    // C". Segments are not trimmed, so spaces around the slashes are kept.
                    List<string> cur_line_temp = new List<string>(cur_line.Split('/'));
                    cur_line_temp.RemoveAt(0);
                    return string.Join(" ", cur_line_temp);
                }
            }

            return "";
        }

        //2019-40 첫번째 형태의 주문사항 결제 정보 얻어오기
        private int getParsingValue_customer_pay_type_cd_ver1(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            // Scans for the label and classifies the payment from keywords in the rest of that
            // line. The offset is not moved.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword); //2019-40 현금 / 카드 등등 
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        string parse_str = cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim();
                        int result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;

                        // The checks run in order, so the first match wins. Text containing both
                        // 현금 and 카드 counts as cash; 카드 or 단말기 counts as card; 선결제 means
                        // USE_CHARGE; anything else stays cash.
                        if(parse_str.IndexOf("현금") > -1)
                        {
                            result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
                        }
                        else if (parse_str.IndexOf("카드") > -1 || parse_str.IndexOf("단말기") > -1)
                        {
                            result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CARD;
                        }
                        else if (parse_str.IndexOf("선결제") > -1)
                        {
                            result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.USE_CHARGE;
                        }

                        return result_int;
                    }
                }
            }

            // Cash is also the result when no line carries the label.
            return (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
        }

        //2019-40 두번쨰 형태의 결제 정보를 얻기 위한 함수
        private int getParsingValue_customer_pay_type_cd_ver2(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            // Decides the pay type from two amounts: the card amount on the labelled line and the
            // amount due three lines below it. The offset is not moved.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string cur_line = _recv_data[i];

                int idx_str_start = cur_line.IndexOf(_keyword);
                if (idx_str_start != -1)
                {
                    idx_str_start += _keyword.Length;
                    int idx_str_end = cur_line.Length;

                    if (-1 < idx_str_end)
                    {
                        // The amount due is taken from after "받을금액 : " on the line at i + 3, so
                        // the slip must print that label exactly three lines below the card line.
                        int temp2 = _recv_data[i + 3].IndexOf("받을금액 : ");
                        temp2 = temp2 + "받을금액 : ".Length;
                        //받을 결제금액 ,  카드 결제 금액을 형변환 해준다.
                        int final_price = KnUtil.formatInt32FromMoneyFormat(_recv_data[i + 3].Substring(temp2, _recv_data[i+3].Length - temp2).Trim()); //결제금액(받을 금액)
                        // The card amount is the trimmed rest of the card line, converted with the
                        // same money helper.
                        int my_result = KnUtil.formatInt32FromMoneyFormat(cur_line.Substring(idx_str_start, idx_str_end - idx_str_start).Trim()); // 카드 결제 금액 
                        int result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;

                        // An amount due of 0 or less means USE_CHARGE, whatever the card amount.
                        // Otherwise a card amount of 0 gives cash and a positive one gives card.
                        // For example, due 18000 and card 18000 gives card; due 18000 and card 0
                        // gives cash. A negative card amount keeps the cash default.
                        if (final_price <= 0) //받을금액이 0원 -> 선결제
                        {
                            result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.USE_CHARGE;
                        }
                        else if (final_price > 0)
                        {
                            if(my_result == 0) //카드금액이 0원 -> 현금
                            {
                                result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
                            }else if(my_result > 0) // 카드금액이 0원 초과 -> 카드
                            {
                                result_int = (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CARD;
                            }
                        }

                        return result_int;
                    }
                }
            }

            // Returns cash when no card line is found at or after the offset.
            return (int)ObjOrder.CUSTOMER_PAY_TYPE_CD.CASH;
        }
    }
}
