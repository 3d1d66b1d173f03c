/*
 * Two parsers turn a received text block into an ObjOrder, each for its own text layout. Both
 * split the text on '\n' and keep a line cursor that the private extractors read from and advance
 * by ref, so the order of calls in procParsing decides where each label is searched. Type_01 reads
 * fields in a fixed sequence and copies the cursor where a search must not move it. Type_02 reads
 * each field only when setParsingValue_start_line reports its label. Both end by deriving a
 * payment code from keywords and giving the remaining fields fixed values.
 */
using System;
using System.Text;

using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParsingEngineJalrato_Type_01 : ParsingEngineBase
    {
        //sample_type_01
        /*
            발신전화:
            배달주소:
            선수금:
            부가정보:
            주문메모:
            예상결제:

            주문번호:
            주문유형:
            합계:
            거래일시:
         */
        public override bool procParsing(string _recv_data_string,  string _order_num_head, ref ObjOrder _des_obj)
        {


            try
            {
                // The lines are split on '\n' alone, so a trailing '\r' may stay on each token.
                // The extractors trim the value or strip '\r' themselves.
                string[] tokens_01 = _recv_data_string.Split(new[] { "\n" }, StringSplitOptions.None);
                
                int parsing_start_line = 0;

                _des_obj.arv_person_tel_num = getParsingValue_call_num(tokens_01, ref parsing_start_line);

                // The result of this label search is not checked. The address extractor looks for
                // '배달주소:' on its own, starting from wherever the cursor is after this call.
                setParsingValue_start_line("배달주소:", tokens_01, ref parsing_start_line);    //picked up location address

                // The address extractor leaves the cursor on the stop line it reached, which can
                // be the '예상결제' or the '주문메모' line.
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(tokens_01, ref parsing_start_line);
                _des_obj.arv_locate_alternative_address = "";
                // The payment search runs on a copy of the cursor, so parsing_start_line does not
                // move. The memo search that follows therefore starts from the address stop line,
                // which may lie above the '예상결제' line.
                int pay_type_line = parsing_start_line;
                _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(tokens_01, ref pay_type_line);
                _des_obj.customer_pay_type_memo = "";

                // The memo ends on an '온라인No' or '주문번호' line and leaves the cursor on that line.
                // The order-number search that follows can then match that same line.
                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(tokens_01, ref parsing_start_line);
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                //주문번호
                _des_obj.extern_data_string = getParsingValue_order_unique_number(tokens_01, _order_num_head ,ref parsing_start_line);

                // The time search also works on a copy, so the cost search starts just after the
                // order-number line rather than after the '거래일시' line.
                int datetime_line = parsing_start_line;
                _des_obj.call_datetime = getParsingValue_call_datetime(tokens_01, ref datetime_line);    //Pickup registeration time
                 _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);     // 20160719

                //합계금액
                if(-1 < _recv_data_string.IndexOf("받을금액"))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost_type_2(tokens_01, ref parsing_start_line);
                }
                else
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(tokens_01, ref parsing_start_line);
                }

                // The location memo extractor always returns an empty string.
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(tokens_01, ref parsing_start_line);

                //parse adjust
                if(_des_obj.customer_pay_type_cd == 0
                && -1 == _recv_data_string.IndexOf("예상결제") )
                {//예상결제판단 안한 경우는 대부분 출발지-도착지 주소 순서가 바뀌어서 패킷을 분석했기 때문에 도착지가 카드, 선결제일텐데
                    // Line breaks are removed and the whole text is searched, so a keyword
                    // anywhere counts: '선결제' gives 2, otherwise '카드' gives 1, otherwise 0. This
                    // runs only when the code so far is 0 and no '예상결제' appears anywhere in the
                    // text.
                    string work_memo =_recv_data_string.Replace("\r","").Replace("\n","");

                    if(-1 < work_memo.IndexOf("선결제"))
                    {
                        _des_obj.customer_pay_type_cd = 2;
                    }
                    else if(-1 < work_memo.IndexOf("카드") )
                    {
                        _des_obj.customer_pay_type_cd = 1;
                    }
                    else
                    {
                        _des_obj.customer_pay_type_cd = 0;
                    }
                }

                //temporary value//
                _des_obj.state_cd = 0;
                // On each successful parse the seven dates get DateTime.MinValue, and the other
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
                _des_obj.extern_code = "JalratoParsing";
            }
            catch(Exception e)
            {
                // Any exception is logged by its message and reported as false. Fields assigned
                // before the failure stay on _des_obj.
                KnLog.writeLog(e.Message);
                return false;
            }

            return true;
        }

        //운임번호
        private string getParsingValue_order_unique_number(string[] _recv_data, string _order_num_head, ref int _line_offset)
        {
            // Takes the text after the first ':' on the first '주문번호' line at or below the cursor,
            // up to the end of the line, and puts _order_num_head in front. With head 'J' and
            // '주문번호: 5678' the result is 'J5678'.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("주문번호");
                if(-1 != label_offset)
                {
                    label_offset = work_data.IndexOf(":");

                    if(-1 != label_offset)
                    {
                        label_offset = label_offset + 1;
                        int reg_off = work_data.Length;

                        if(-1 < reg_off)
                        {
                            // The cursor moves past the order-number line. When no line matches,
                            // the cursor is unchanged and the result is empty.
                            _line_offset = i + 1;

                            string start_data = work_data.Substring(label_offset, reg_off-label_offset).Trim();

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
            // Looks for a '거래일시' line at or below the cursor and parses the text after its first
            // ':' as a time, with commas removed.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("거래일시");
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

                            string start_data = work_data.Substring(label_offset, reg_off-label_offset).Trim();
                            start_data = start_data.Replace( ",", "");
                            DateTime work_time = DateTime.MinValue;


                            // The parse uses the current culture (null provider) and treats a time
                            // without a zone as local. An unparsable value falls back to AppCore's
                            // LocalDateTime, as a missing label does, instead of failing.
                            if(!DateTime.TryParse(start_data,null,System.Globalization.DateTimeStyles.AssumeLocal ,out work_time))
                            {
                                return AppMain.AppCore.Instance.LocalDateTime;
                            }

                            return work_time;

                        }
                    }
                }
            }

            return AppMain.AppCore.Instance.LocalDateTime;
        }


        //receiver_phone_num
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            // Reads the first '발신전화' line at or below the cursor and takes everything after that
            // line's first ':'.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("발신전화");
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

                            // Dashes are removed before KnUtil.getDigitString gets the text. For
                            // '발신전화: 02-123-4567' the text handed over is '021234567'.
                            string digit_only = KnUtil.getDigitString(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace("-",""));
                           return digit_only;
                        }
                    }
                }
            }

            return "";
        }

        //주소지
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // multi_line marks that the '배달주소:' line has been seen. From then on, each line is
            // appended whole until a stop line.
            bool multi_line = false;
            System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                // Stop lines are tested on the raw line before the label search. A line containing
                // '예상결제', '주문메모' or a dash run therefore ends the scan even before the label is
                // found, and the result is then empty.
                if(-1 < work_data.IndexOf("예상결제") || -1 < work_data.IndexOf("주문메모")  || -1 <  work_data.IndexOf("-------------------"))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                // The cleanup removes ESC 'E' NUL, ESC '!', any other NUL, and CR and LF before
                // the label is searched.
                string work_data_trim = work_data.Replace("\x001B" + "E" + "\0","").Replace("\n","").Replace("\r","").Replace("\x001B" +"!","").Replace("\0","");

                label_offset = work_data_trim.IndexOf("배달주소:");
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
                    // The value starts right after the label itself rather than after a separate
                    // colon, so '배달주소: X' keeps ' X', trimmed only at the end.
                    label_offset = label_offset + "배달주소:".Length;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    // Continuation lines are joined with no separator. The whole result is trimmed
                    // only when a stop line returns it.
                    sb.Append(work_str);
                }
            }

            // Running out of lines without a stop line discards what was collected and returns an
            // empty string.
            return "";
        }



        private string getParsingValue_customer_request_memo(string[] _recv_data,ref int _line_offset)
        {
            // Collects from the '주문메모:' line onward. An '온라인No' or '주문번호' line ends the scan at
            // any point, and once collecting has started, a raw line holding the ESC '!' pair ends
            // it too.
            bool multi_line = false;
        System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                if(-1 < work_data.IndexOf("온라인No") || -1 < work_data.IndexOf("주문번호") || (multi_line && -1 < work_data.IndexOf("\x001B" +"!")))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                // Only ESC 'E' NUL and CR/LF are removed here. A continuation line with the ESC
                // '!' pair stops the scan before it is appended, but such a pair on the label line
                // itself stays in the memo.
                string work_data_trim = work_data.Replace("\x001B" + "E" + "\0","").Replace("\n","").Replace("\r","");

                label_offset = work_data_trim.IndexOf("주문메모:");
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
                    label_offset = label_offset + "주문메모:".Length;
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
            // Reads the text after '예상결제:' on the first line holding it: '선결제' gives 2, otherwise
            // '카드' gives 1, otherwise 0. In procParsing only the cursor copy it receives is moved.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("예상결제:");
                if(-1 != label_offset)
                {
                    label_offset = label_offset + "예상결제:".Length;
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

            // No '예상결제:' line gives 0. A '예상결제' written without the colon is not read here, yet it
            // still stops procParsing's whole-text fallback from running.
            return 0;
        }


        //배달비
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            // Takes everything after the first '합계' on the first line that contains it. For '합계
            // 12,000' the text '12000' goes to KnUtil.formatInt32FromMoneyFormat.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("합계");
                if(-1 != label_offset)
                {
                    label_offset = label_offset + "합계".Length;
                    int reg_off = work_data.Length;

                    if(-1 < reg_off)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace(",",""));
                    }
                }
            }

            // Returns 0 when no line at or below the cursor has the label.
            return 0;
        }



        //배달비
        private int getParsingValue_customer_cost_type_2(string[] _recv_data, ref int _line_offset)
        {
            // Works like the '합계' reader but is keyed on '받을금액'. procParsing picks it when the
            // word occurs anywhere in the text, yet this scan sees only lines from the cursor on,
            // so a '받을금액' above the cursor gives 0.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("받을금액");
                if(-1 != label_offset)
                {
                    label_offset = label_offset + "받을금액".Length;
                    int reg_off = work_data.Length;

                    if(-1 < reg_off)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace(",",""));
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





    /// <summary>
    /// A second layout, with labels such as '연 락 처 :' that have spaces between the letters and
    /// before the colon. Each field is read only after setParsingValue_start_line reports its
    /// label.
    /// </summary>
    class ParsingEngineJalrato_Type_02 : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string,  string _order_num_head, ref ObjOrder _des_obj)
        {


            try
            {
                // Uses the same '\n' split and shared cursor as Type_01, but without cursor
                // copies. Every extractor that reads lines advances parsing_start_line, so the
                // labels are sought in the order written below.
                string[] tokens_01 = _recv_data_string.Split(new[] { "\n" }, StringSplitOptions.None);
                
                int parsing_start_line = 0;

                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                if(setParsingValue_start_line("주문번호 :", tokens_01, ref parsing_start_line))
                {
                    //주문번호
                    _des_obj.extern_data_string = getParsingValue_order_unique_number(tokens_01, _order_num_head, ref parsing_start_line);
                }
                // The call time is the current local time from AppCore; it reads no lines and
                // leaves the cursor alone.
                _des_obj.call_datetime = getParsingValue_call_datetime(tokens_01, ref parsing_start_line);    //Pickup registeration time
                 _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);     // 20160719

                if(setParsingValue_start_line("연 락 처 :", tokens_01, ref parsing_start_line))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(tokens_01, ref parsing_start_line);
                }

                // The alternative address is cleared only in this branch, so it keeps its earlier
                // value when the '주 소 지 :' label is not reported.
                if(setParsingValue_start_line("주 소 지 :", tokens_01, ref parsing_start_line))
                {    //picked up location address
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(tokens_01, ref parsing_start_line);
                    _des_obj.arv_locate_alternative_address = "";
                }

                if(setParsingValue_start_line("라이더님 요청사항:", tokens_01, ref parsing_start_line))
                {
                    _des_obj.shop_request_memo = getParsingValue_customer_request_memo(tokens_01, ref parsing_start_line);
                }

                //합계금액
                if(setParsingValue_start_line("합계금액", tokens_01, ref parsing_start_line))
                {
                    // The amount is taken from the text that follows '합계금액' on its line.
                    _des_obj.customer_cost = getParsingValue_customer_cost_type(tokens_01, ref parsing_start_line);
                }

                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(tokens_01, ref parsing_start_line);
                

                // The payment code comes from the whole text with line breaks removed, checked in
                // the order '현금', '카드'. Any '현금' gives 0 even if '카드' also appears, '카드' alone
                // gives 1, and neither word gives 2.
                string work_memo =_recv_data_string.Replace("\r","").Replace("\n","");

                if(-1 < work_memo.IndexOf("현금"))
                {
                    _des_obj.customer_pay_type_cd = 0;
                }
                else if(-1 < work_memo.IndexOf("카드") )
                {
                    _des_obj.customer_pay_type_cd = 1;
                }
                else
                {
                    _des_obj.customer_pay_type_cd = 2;
                }

                _des_obj.customer_pay_type_memo = "";


                //temporary value//
                _des_obj.state_cd = 0;
                // On each successful parse the seven dates get DateTime.MinValue, and the other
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
                _des_obj.extern_code = "JalratoParsing";
            }
            catch(Exception e)
            {
                // Any exception is logged by its message and reported as false. Fields assigned
                // before the failure stay on _des_obj.
                KnLog.writeLog(e.Message);
                return false;
            }

            return true;
        }

        //운임번호
        private string getParsingValue_order_unique_number(string[] _recv_data, string _order_num_head, ref int _line_offset)
        {
            // Matches the full label '주문번호 :' with its space, then reads from the first ':' on the
            // line. With head 'K' and '주문번호 : 42' the result is 'K42'.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("주문번호 :");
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

                            string start_data = work_data.Substring(label_offset, reg_off-label_offset).Trim();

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
            return AppMain.AppCore.Instance.LocalDateTime;
        }


        //receiver_phone_num
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            // Matches '연 락 처 :' and hands the text after the first ':', trimmed and with dashes
            // removed, to KnUtil.getDigitString. No match gives an empty string and leaves the
            // cursor unchanged.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("연 락 처 :");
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

                            string digit_only = KnUtil.getDigitString(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace("-",""));
                            return digit_only;
                        }
                    }
                }
            }

            return "";
        }

        //주소지
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            // Starts at the '주 소 지 :' line and appends each following line until one holds
            // '[정성으로', a dash run or an asterisk run. These stop lines are tested on the raw line
            // before the label search, so one met before the label yields an empty address.
            bool multi_line = false;
            System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                if(-1 < work_data.IndexOf("[정성으로") || -1 <  work_data.IndexOf("-------------------") || -1 <  work_data.IndexOf("**************"))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                // The cleanup removes ESC 'E' NUL, ESC '!', any other NUL, and CR and LF before
                // the label search.
                string work_data_trim = work_data.Replace("\x001B" + "E" + "\0","").Replace("\n","").Replace("\r","").Replace("\x001B" +"!","").Replace("\0","");

                label_offset = work_data_trim.IndexOf("주 소 지 :");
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
                    // The value begins right after the label text, so '주 소 지 : X' keeps ' X'.
                    label_offset = label_offset + "주 소 지 :".Length;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    sb.Append(work_str);
                }
            }

            // Reaching the end without a stop line discards the collected text.
            return "";
        }



        private string getParsingValue_customer_request_memo(string[] _recv_data,ref int _line_offset)
        {
            // Collects from '라이더님 요청사항:' until a run of asterisks or dashes. Unlike the Type_01
            // memo, an ESC '!' line does not end it, because the cleanup strips that pair instead.
            bool multi_line = false;
        System.Text.StringBuilder sb = new StringBuilder();
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {

                string work_data = _recv_data[i];
                int  label_offset = 0;

                if(-1 < work_data.IndexOf("*****************") || -1 <  work_data.IndexOf("----------------"))
                {
                    _line_offset = i;
                    return (sb.ToString().Trim());
                }

                string work_data_trim = work_data.Replace("\x001B" + "E" + "\0","").Replace("\n","").Replace("\r","").Replace("\x001B" +"!","").Replace("\0","");

                label_offset = work_data_trim.IndexOf("라이더님 요청사항:");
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
                    // The memo text begins right after the label, so nothing before or including
                    // the label's colon is kept.
                    label_offset = label_offset + "라이더님 요청사항:".Length;
                }

                int reg_off = work_data_trim.Length;

                if(-1 < reg_off)
                {
                    string work_str = work_data_trim.Substring(label_offset, reg_off-label_offset);

                    sb.Append(work_str);
                }
            }

            // Reaching the end without a stop line returns an empty string.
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
                    label_offset = label_offset + "예상결제:".Length;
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

            return 0;
        }


        //배달비
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("합계");
                if(-1 != label_offset)
                {
                    label_offset = label_offset + "합계".Length;
                    int reg_off = work_data.Length;

                    if(-1 < reg_off)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace(",",""));
                    }
                }
            }

            return 0;
        }


        //배달비
        private int getParsingValue_customer_cost_type(string[] _recv_data, ref int _line_offset)
        {
            // Reads the text after '합계금액' on the first such line at or below the cursor. For '합계금액
            // 9,500', '9500' goes to KnUtil.formatInt32FromMoneyFormat; no match gives 0.
            for(int i = _line_offset; i < _recv_data.Length; ++i)
            {
                //first line//
                string work_data = _recv_data[i];

                int  label_offset = work_data.IndexOf("합계금액");
                if(-1 != label_offset)
                {
                    label_offset = label_offset + "합계금액".Length;
                    int reg_off = work_data.Length;

                    if(-1 < reg_off)
                    {
                        _line_offset = i + 1;

                        return KnUtil.formatInt32FromMoneyFormat(work_data.Substring(label_offset, reg_off-label_offset).Trim().Replace(",",""));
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
