/*
 * Fills an ObjOrder from a received text block by splitting it into lines and reading labelled
 * values with a line cursor, parsing_start_line. procParsing passes that cursor by ref to
 * setParsingValue_start_line and to the extractors. The extractors search only from the cursor
 * onward and move it past what they read, so each label is looked for below the point the previous
 * step reached. The payment code is then derived from the memo text, and the remaining order
 * fields get fixed values.
 */
using System;
using System.Text;

using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParsingEngineGaldetix_Type_01 : ParsingEngineBase
    {
        /// <summary>
        /// Returns true when every step ran without an exception. A missing label does not fail the
        /// parse; it only leaves that field unassigned, or empty or zero. _des_obj is written in
        /// place as the steps run.
        /// </summary>
        public override bool procParsing(string _recv_data_string,  string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                // The lines are split on '\n' alone, so a '\r' can stay at the end of each token.
                // The extractors either Trim the value or strip '\r' themselves.
                string[] tokens_01 = _recv_data_string.Split(new[] { "\n" }, StringSplitOptions.None);
                
                int parsing_start_line = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                // The call time reads no lines and does not move the cursor, so it can come before
                // any label search.
                _des_obj.call_datetime = getParsingValue_call_datetime(tokens_01, ref parsing_start_line);    //Pickup registeration time
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);     // 20160719

                // Each field below is extracted only when setParsingValue_start_line reports its
                // label. A missing label leaves whatever that field already held on _des_obj.
                if(setParsingValue_start_line("주문NO", tokens_01, ref parsing_start_line))    
                {
                    //주문번호
                    _des_obj.extern_data_string = getParsingValue_order_unique_number(tokens_01, _order_num_head, ref parsing_start_line);
                }

                //합계금액
                if(setParsingValue_start_line("합계금액", tokens_01, ref parsing_start_line))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(tokens_01, ref parsing_start_line);
                }


                if(setParsingValue_start_line("특기사항", tokens_01, ref parsing_start_line))
                {
                    _des_obj.shop_request_memo = getParsingValue_customer_request_memo(tokens_01, ref parsing_start_line);
                }


                // Two spellings of the phone label are tried, the spaced one first and then the
                // unspaced one. The label that matched is passed on, so the extractor searches for
                // the same spelling.
                if(setParsingValue_start_line("연 락 처", tokens_01, ref parsing_start_line))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(tokens_01, "연 락 처", ref parsing_start_line);
                }
                else if(setParsingValue_start_line("연락처", tokens_01, ref parsing_start_line))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(tokens_01, "연락처", ref parsing_start_line);
                }

                // As with the phone, the address label has two forms, and whichever one matched is
                // passed to the extractor. The extractor stops collecting at a dash line or at a
                // '도로명주소' line.
                if(setParsingValue_start_line("지번주소", tokens_01, ref parsing_start_line))
                {    //picked up location address  
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(tokens_01, "지번주소", ref parsing_start_line);
                }
                else if(setParsingValue_start_line("배달주소", tokens_01, ref parsing_start_line))
                {    //picked up location address  
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(tokens_01, "배달주소", ref parsing_start_line);
                }

                // The address extractor leaves the cursor on its stop line rather than after it.
                // When that stop line is the '도로명주소' line, it is still in range for this search.
                if(setParsingValue_start_line("도로명주소", tokens_01, ref parsing_start_line))
                {    //picked up location address  
                _des_obj.arv_locate_alternative_address = getParsingValue_arv_locate_alternative_address(tokens_01, ref parsing_start_line);
                }


                // The payment code is read from the memo only when the memo is non-empty, and the
                // first match wins in the order '선결제', '결제완료', '카드', '현금'. A memo holding both
                // '카드' and '선결제' gives 2, '카드' alone gives 1, and a memo with none of the words
                // gives 0.
                if(0 < _des_obj.shop_request_memo.Length)
                {
                    _des_obj.customer_pay_type_cd = 0;

                    if(-1 < _des_obj.shop_request_memo.IndexOf("선결제"))
                    {
                        _des_obj.customer_pay_type_cd = 2;
                    }
                    else if(-1 < _des_obj.shop_request_memo.IndexOf("결제완료"))
                    {
                        _des_obj.customer_pay_type_cd = 2;
                    }
                    else if(-1 < _des_obj.shop_request_memo.IndexOf("카드") )
                    {
                        _des_obj.customer_pay_type_cd = 1;
                    }
                    else if(-1 < _des_obj.shop_request_memo.IndexOf("현금") )
                    {
                        _des_obj.customer_pay_type_cd = 0;
                    }
                }

                _des_obj.customer_pay_type_memo = "";

                // The location memo extractor returns an empty string whatever the lines hold.
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(tokens_01, ref parsing_start_line);

                //temporary value//
                _des_obj.state_cd = 0;
                // On every successful parse the seven dates get DateTime.MinValue, and the other
                // fields below get empty strings or zeros.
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
                _des_obj.extern_code = "LantaViaParsing";
            }
            catch(Exception e)
            {
                // Any exception is logged by its message and turns into false. Fields assigned
                // before the failure stay set on _des_obj.
                KnLog.writeLog(e.Message);
                return false;
            }

            return true;
        }

        //운임번호
        private string getParsingValue_order_unique_number(string[] _recv_data, string _order_num_head, ref int _line_offset)
        {
            // Scans from the cursor for the first line containing '주문NO'. Lines without it, or
            // with it but no ':', are skipped.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("주문NO");
                if(-1 != label_offset)
                {
                    // The value starts after the first ':' anywhere on the line.
                    label_offset = work_data.IndexOf(":");

                    if(-1 != label_offset)
                    {
                        label_offset = label_offset + 1;

                        // The value ends where the ESC character followed by '!' appears after the
                        // colon, or at the end of the line when that pair is absent.
                        int reg_off = work_data.IndexOf("\u001B!", label_offset);

                        if(-1 == reg_off)
                        {
                            reg_off = work_data.Length;
                        }

                        if(-1 < reg_off)
                        {
                            // The cursor moves to the line after the order number, so the next
                            // search cannot match this line again.
                            _line_offset = i + 1;

                            string start_data = work_data.Substring(label_offset, reg_off-label_offset).Trim();
                            start_data = start_data.Replace("\u001B!","").Replace("\u001B!","").Trim();


                            // The prefix is prepended as given: with head 'S' and a line '주문NO :
                            // 1234' the result is 'S1234'. With no matching line the result is
                            // empty and the cursor stays where it was.
                            return (_order_num_head + start_data);
                        }
                    }
                }
            }

            return "";
        }




        //주문일시
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            /**
             * 원본 SPC에서 제공데이터가 없어서 현재시간으로 조치
             */
            return AppMain.AppCore.Instance.LocalDateTime;
        }



        //receiver_phone_num
        private string getParsingValue_call_num(string[] _recv_data, string _compare_text, ref int _line_offset)
        {
            // Works like the order-number scan, but the label to find is passed in and the value
            // runs to the end of the line.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf(_compare_text);
                if(-1 != label_offset)
                {
                    label_offset = work_data.IndexOf(":");

                    if(-1 != label_offset)
                    {
                        label_offset = label_offset + 1;
                        int reg_off = work_data.Length;

                        if(-1 < reg_off)
                        {
                            _line_offset = i + 1;

                            // Dashes are removed before the text goes to KnUtil.getDigitString.
                            // For ' 010-1234-5678' the text handed over is '01012345678'.
                            string digit_only = KnUtil.getDigitString(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace("-",""));
                           return digit_only;
                        }
                    }
                }
            }

            return "";
        }

        //주소지
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _compare_text, ref int _line_offset)
        {
            // multi_line becomes true once the label line is found. After that, every line is
            // appended whole until a stop line.
            bool multi_line = false;
            System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                // A stop line is a run of dashes, or, once collecting has begun, a '도로명주소' line.
                // The check runs on the raw line before any cleanup.
                if(-1 < work_data.IndexOf("----------------") || (multi_line && -1 <  work_data.IndexOf("도로명주소")))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                // The ESC character followed by 'a0' or by '!' is removed, along with CR and LF,
                // before the label is searched. This keeps those sequences out of the address.
                string work_data_trim = work_data.Replace("\x001B" + "a0","").Replace("\x001B"  + "!","").Replace("\n","").Replace("\r","");

                label_offset = work_data_trim.IndexOf(_compare_text);
                if(-1 == label_offset)
                {
                    // Continuation lines are copied from their first character.
                    label_offset = 0;
                    if(!multi_line)
                    {
                        continue;
                    }
                }
                else
                {
                    multi_line = true;

                    // On the label line, the text after its first ':' is kept. A label line with
                    // no ':' is skipped but still counts as started.
                    label_offset = work_data_trim.IndexOf(":");
                    if(-1 == label_offset)
                    {
                        continue;
                    }
                    label_offset = label_offset + 1;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    // Pieces are joined with no separator, so text split across two lines comes
                    // back joined with no space between the parts. Only the two ends are trimmed
                    // on return.
                    sb.Append(work_str);
                }
            }

            // If the lines run out before a stop line, the collected text is dropped and an empty
            // string is returned.
            return "";
        }


        private string getParsingValue_arv_locate_alternative_address(string[] _recv_data, ref int _line_offset)
        {
            bool multi_line = false;
            System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                // The alternative address is collected the same way as the address, but its label
                // is '도로명주소'. Once collecting has started, a raw line holding the ESC '!' pair
                // ends it.
                if(-1 < work_data.IndexOf("----------------") || (multi_line && -1 <  work_data.IndexOf("\u001B!")))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                string work_data_trim = work_data.Replace("\x001B" + "a0","").Replace("\x001B"  + "!","").Replace("\n","").Replace("\r","");

                label_offset = work_data_trim.IndexOf("도로명주소");
                if(-1 == label_offset)
                {
                    label_offset = 0;
                    if(!multi_line)
                    {
                        continue;
                    }
                }
                else
                {
                    multi_line = true;

                    label_offset = work_data_trim.IndexOf(":");
                    if(-1 == label_offset)
                    {
                        continue;
                    }
                    label_offset = label_offset + 1;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    sb.Append(work_str);
                }
            }

            return "";
        }

        private string getParsingValue_customer_request_memo(string[] _recv_data,ref int _line_offset)
        {
            bool multi_line = false;
            System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                // The memo uses the same pattern with the label '특기사항', ending at a dash line or,
                // once started, at a raw line with the ESC '!' pair. The stop test sees the raw
                // line while collection uses the cleaned one, so a continuation line carrying that
                // pair is never appended.
                if(-1 < work_data.IndexOf("----------------") || (multi_line && -1 <  work_data.IndexOf("\u001B!")))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                string work_data_trim = work_data.Replace("\x001B" + "a0","").Replace("\x001B"  + "!","").Replace("\n","").Replace("\r","");

                label_offset = work_data_trim.IndexOf("특기사항");
                if(-1 == label_offset)
                {
                    label_offset = 0;
                    if(!multi_line)
                    {
                        continue;
                    }
                }
                else
                {
                    multi_line = true;

                    label_offset = work_data_trim.IndexOf(":");
                    if(-1 == label_offset)
                    {
                        continue;
                    }
                    label_offset = label_offset + 1;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    sb.Append(work_str);
                }
            }

            return "";
        }


        //결제수단
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("예상결제:");
                if(-1 != label_offset)
                {
                    label_offset = work_data.IndexOf(":");

                    if(-1 != label_offset)
                    {
                        label_offset = label_offset + 1;
                        int reg_off = work_data.Length;

                        if(-1 < reg_off)
                        {
                            _line_offset = i + 1;

                            string work_founc_pay = work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace("-","");

                            int method_val = 0;

                            if(-1 < work_founc_pay.IndexOf("선결제"))
                            {
                                method_val = 2;
                            }
                            else if(-1 < work_founc_pay.IndexOf("카드"))
                            {
                                method_val = 1;
                            }


                            return method_val;
                        }
                    }
                }

            }

            return 0;
        }


        //배달비
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            // Finds the first line containing '합계금액' at or below the cursor and reads what follows
            // its first ':' as money.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("합계금액");
                if(-1 != label_offset)
                {
                    label_offset = work_data.IndexOf(":");

                    if(-1 != label_offset)
                    {
                        label_offset = label_offset + 1;
                        int reg_off = work_data.Length;

                        if(-1 < reg_off)
                        {
                            _line_offset = i + 1;

                            // Commas are removed before conversion, so '합계금액 : 12,000' hands
                            // '12000' to KnUtil.formatInt32FromMoneyFormat. No matching line gives
                            // 0 and leaves the cursor unchanged.
                            return KnUtil.formatInt32FromMoneyFormat(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace(",",""));
                        }
                    }
                }
            }

            return 0;
        }






        //주소지 참조내용
        private string getParsingValue_arv_locate_memo(string[] _recv_data,ref int _line_offset)
        {
            return "";
        }

    }
}
