/*
 * Fills an ObjOrder from a receipt containing "영수증", splitting the text on "[lf]". Amount, order
 * time, phone, address and request memo are read with private getters that scan from the shared
 * line_offset. The amount getter leaves line_offset untouched, while the others move it past the
 * line they read, so the time, phone, address and memo must appear in that order. The payment type
 * is not read from the text and is always set to 2. Other fields are reset, and exceptions are
 * logged and reported as false.
 */
using System;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParsingEngineKakaoTalk : ParsingEngineBase
    {
        public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
        {
            try
            {
                
                // The marker is a plain substring test, so any text containing "영수증" anywhere
                // passes and is parsed by this engine.
                if (_recv_data_string.IndexOf("영수증") == -1)
                {
                    return false;
                }

                // Empty entries are kept, so blank lines still take an index.
                string[] _recv_data = _recv_data_string.Split(new string[] { "[lf]" }, System.StringSplitOptions.None);

                int line_offset = 0;
                _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                if (setParsingValue_start_line("받은금액", _recv_data, ref line_offset))
                {
                    _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "받은금액", ref line_offset);
                }

                if (setParsingValue_start_line("주문시각 : ", _recv_data, ref line_offset))
                {
                    _des_obj.call_datetime = getParsingValue_call_datetime(_recv_data, "주문시각 : ", ref line_offset);
                }

                if (setParsingValue_start_line("전화번호 : ", _recv_data, ref line_offset))
                {
                    _des_obj.arv_person_tel_num = getParsingValue_call_num(_recv_data, "전화번호 : ", ref line_offset);
                }

                if (setParsingValue_start_line("배달주소 : ", _recv_data, ref line_offset))
                {//도착지 주소
                    _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_recv_data, "배달주소 : ", ref line_offset);
                }

                if (setParsingValue_start_line("요청사항 : ", _recv_data, ref line_offset))
                {//샵 요청사항
                    _des_obj.shop_request_memo = getParsingValue_shop_request_memo(_recv_data, "요청사항 : ", ref line_offset);
                }

                // Every order parsed here gets payment code 2 whatever the receipt says, because
                // no getter writes this field.
                _des_obj.customer_pay_type_cd = 2;
                _des_obj.customer_pay_type_memo = "";
                _des_obj.arv_locate_memo = "";
                _des_obj.state_cd = 0;
                _des_obj.date_1 = new System.DateTime();
                _des_obj.date_2 = new System.DateTime();
                _des_obj.date_3 = new System.DateTime();
                _des_obj.date_4 = new System.DateTime();
                _des_obj.date_5 = new System.DateTime();
                _des_obj.date_6 = new System.DateTime();
                _des_obj.date_7 = new System.DateTime();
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
                _des_obj.extern_code = "KakaoTalkParsing";
            }
            catch (Exception _e)
            {
                // Only the message is logged; a partly filled _des_obj is left as is.
                Snc.PcLibrary.KnLog.writeLog(_e.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the parsed order time, or the application's local time from AppCore when no line
        /// matches or TryParse fails. It moves _line_offset to the next line. Unlike the other
        /// engines, no " - " replacement is done before parsing.
        /// </summary>
        private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_index += _keyword.Length;
                    int _record_len = _recv_data[i].Length;

                    // A string length is never negative, so this test always passes and the first
                    // matching line is used.
                    if (-1 < _record_len)
                    {
                        _line_offset = i + 1;

                        string _cut_string = _recv_data[i].Substring(_record_index, _record_len - _record_index).Trim();
                        DateTime _tmp = DateTime.MinValue;

                        if (!DateTime.TryParse(_cut_string, null, System.Globalization.DateTimeStyles.AssumeLocal, out _tmp))
                        {// 파싱 실패 시 서버시간 주입
                            return AppMain.AppCore.Instance.LocalDateTime;
                        }
                        return _tmp;
                    }
                }
            }

            return AppMain.AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Passes the trimmed rest of the label line straight to the digit helper, without removing
        /// hyphens first, and moves _line_offset past the phone line.
        /// </summary>
        private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //전화번호 or 연락쳐 등 - hyphen 표시된 문자열에서 숫자만 return
            int record_index = 0;
            int record_len = 0;

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != record_index)
                {
                    record_index += _keyword.Length;
                    record_len = _recv_data[i].Length;

                    if (-1 < record_len)
                    {
                        _line_offset = i + 1;
                        return Lanlabex.Utility.KnUtil.getDigitString(_recv_data[i].Substring(record_index, record_len - record_index).Trim());
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Returns the trimmed rest of the "배달주소 : " line and moves _line_offset past it, so the
        /// request memo must appear below the address.
        /// </summary>
        private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //도착지 주소
            int record_index = 0;
            int record_len = 0;

            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != record_index)
                {
                    record_index = record_index + _keyword.Length;
                    record_len = _recv_data[i].Length;

                    if (-1 < record_len)
                    {
                        _line_offset = i + 1;
                        string _cut_string = _recv_data[i];
                        _cut_string = _cut_string.Substring(record_index, record_len - record_index).Trim();

                        return _cut_string;
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Searches each line after removing the card and pay tags, and does not move _line_offset.
        /// </summary>
        private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //주문 금액
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                // Stripping the payment-method tags lets a label such as "받은금액(카카오페이머니) : 9,000"
                // match as "받은금액 : 9,000".
                string _cut_string_for_replace = _recv_data[i].Replace(@"(일반카드)","").Replace(@"(카카오페이카드)", "").Replace(@"(카카오페이머니)", ""); // 파싱 에러를 발생시키는 요인제거를 위해 replace 수행.
                int _record_index = _cut_string_for_replace.IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    // The cut skips the keyword plus " : ", that is 4 + 3 = 7 characters, so "받은금액
                    // : 9,000" yields "9,000". A line shorter than that makes Substring throw, and
                    // procParsing then returns false.
                    string _trim_string = _keyword + " : ";
                    _record_index = _record_index + _trim_string.Length;
                    int _record_len = _cut_string_for_replace.Length;

                    if (-1 < _record_len)
                    {
                        return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(_cut_string_for_replace.Substring(_record_index, _record_len - _record_index).Trim());
                    }
                }
                
            }

            return 0;
        }
        /// <summary>
        /// Returns the trimmed rest of the "요청사항 : " line and moves _line_offset past it; text
        /// wrapped onto later lines is not collected.
        /// </summary>
        private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
        {
            //고객요청 
            for (int i = _line_offset; i < _recv_data.Length; ++i)
            {
                int _record_index = _recv_data[i].IndexOf(_keyword);

                if (-1 != _record_index)
                {
                    _record_index = _record_index + _keyword.Length;
                    int _record_len = _recv_data[i].Length;

                    if (-1 < _record_len)
                    {
                        _line_offset = i + 1;
                        return _recv_data[i].Substring(_record_index, _record_len - _record_index).Trim();
                    }
                }
            }

            return "";
        }
    }
}
