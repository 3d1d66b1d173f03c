/*
 * Turns a delivery-slip print stream into an ObjOrder for the DELGEN type, with ESC @ and ESC i as
 * the start and end byte markers. The text is split into segments, and private helpers read the
 * fields in the order they appear on the slip, each resuming at a shared line offset that the
 * previous helper either moved past its match or left on the segment where it stopped. Fields the
 * slip does not carry are then reset to fixed defaults. Any exception during parsing is logged and
 * reported as false.
 */
using System;
using System.Globalization;
using System.Text;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParserOrderInputDelgen : ParserOrderInputBase
    {
        public ParserOrderInputDelgen()
        {
            // none
        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.DELGEN;
            }
        }

        public override byte[] InputData_SOD
        {
            get
            {
                // Encoding.Default builds a new array on every read of this property and of
                // InputData_EOD.
                return Encoding.Default.GetBytes("\x1B@");// ESC+@
            }
        }

        public override byte[] InputData_EOD
        {
            get
            {
                return Encoding.Default.GetBytes("\x1Bi");// ESC+i
            }
        }

        protected override BelleNor.ShopUserPc.Object.ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }

        public override string OrderNumHeadText
        {
            get
            {
                return "DG-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref Object.ObjOrder _des_obj)
        {
            try
            {
                // Text without the "배 달 전 표" heading is rejected before _des_obj is touched; a
                // null string throws here and ends in the catch, which returns false.
                if (-1 == _recv_data_string.IndexOf("배 달 전 표"))
                {
                    return false;
                }

                // Every helper below walks these segments starting at line_offset and moves it on,
                // so the helpers must be called in this order.
                string[] split_string_array = _recv_data_string.Split(new string[] { "\u001Bd" }, System.StringSplitOptions.None);
                int line_offset = 0;

                _des_obj.setOrderFlagWithLinkMask(BelleNor.ShopUserPc.Object.ObjOrder.ORDER_FLAG.LINK_ETC);

                // 주문(영수증) 고유 번호
                _des_obj.extern_data_string = getParsingValue_order_unique_number(split_string_array, ref line_offset);

                // 점포 전송 날짜/시간 파싱
                _des_obj.call_datetime = getParsingValue_call_datetime(split_string_array, ref line_offset);

                // 주문 발생 일자
                _des_obj.order_biz_date = KnUtil.getIntDateYMD(_des_obj.call_datetime);

                // 수신 전화 번호
                _des_obj.arv_person_tel_num = getParsingValue_call_num(split_string_array, ref line_offset);

                // 간혹 '이름 [자택]' 같은 문장이 있으므로 '[자택]' 부분 날리고 기록한다(2017.03.02)
                _des_obj.arv_locate_address = getParsingValue_arv_locate_address(split_string_array, ref line_offset);
                // Trailing bracket text is split off: "Name [Home]" gives an alternative address
                // of "Home" and an address of "Name " with its trailing space kept; an address
                // with no "[" is left whole.
                int bracket_val_index = _des_obj.arv_locate_address.LastIndexOf("[");
                if (-1 < bracket_val_index)
                {
                    int bracket_val_close_index = _des_obj.arv_locate_address.LastIndexOf("]");
                    if (-1 < bracket_val_close_index)
                    {
                        _des_obj.arv_locate_alternative_address = _des_obj.arv_locate_address.Substring(bracket_val_index + 1, bracket_val_close_index - bracket_val_index - 1);
                        _des_obj.arv_locate_address = _des_obj.arv_locate_address.Substring(0, bracket_val_index);
                    }
                }

                // 주문 메모
                _des_obj.shop_request_memo = getParsingValue_customer_request_memo(split_string_array, ref line_offset);

                // 고객 결제 타입
                _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(split_string_array, ref line_offset);
                _des_obj.customer_pay_type_memo = "";//이 타입은 배달 결제 메모가 없음

                // 고객 주문 가격
                _des_obj.customer_cost = getParsingValue_customer_cost(split_string_array, ref line_offset);

                // 도착지 기타 정보
                _des_obj.arv_locate_memo = getParsingValue_arv_locate_memo(split_string_array, ref line_offset);

                // These defaults are written after parsing, so they replace whatever _des_obj held
                // in these fields before the call.
                _des_obj.state_cd = 0;                          // 설계서 기준 Delivery 최초 상태 코드
                _des_obj.date_1 = DateTime.MinValue;            // 설계서 기준 Delivery 최초 상태 코드 변경 일시
                _des_obj.date_2 = DateTime.MinValue;
                _des_obj.date_3 = DateTime.MinValue;
                _des_obj.date_4 = DateTime.MinValue;
                _des_obj.date_5 = DateTime.MinValue;
                _des_obj.date_6 = DateTime.MinValue;
                _des_obj.date_7 = DateTime.MinValue;
                _des_obj.shop_name = "";                        // 점포 명칭이 주문 데이터 안에 없음
                _des_obj.shop_request_time = 0;                 // 배달 업체 요청(제공) 조리소요시간
                _des_obj.shop_request_option = 0;               // 배달 업체 요청(제공) 옵션 플래그
                _des_obj.shop_cost = 0;                         // 배달 업체로의 실제 주문건 결제 입금 금액
                _des_obj.customer_name = "";                    // 배달 주문 받은 고객 명
                _des_obj.customer_additional_cost = 0;          // 배달에 대한 추가 지불 금액
                _des_obj.customer_additional_cost_memo = "";    // 배달 추가 결제에 대한 설명
                _des_obj.customer_request_option = 0;           // 배달 업체에 대한 고객 요청 옵션 플래그
                _des_obj.customer_request_time = 0;             // 고객이 요청하는 조리소요 시간
                _des_obj.arv_locate_name = "";                  // 도착지 이름 : 대부분 고객 이름
                _des_obj.arv_person_memo = "";                  // 배달원 입장에서 배달 받는 사람에 대한 메모
                _des_obj.extern_code = "BaedalGeniusParsing";   // 주문 생성 소스 코드
            }
            catch (System.Exception ex)
            {
                // An exception from any helper, such as a Substring running past a short segment,
                // makes the whole parse return false; fields assigned before the throw stay on
                // _des_obj.
                Snc.PcLibrary.KnLog.writeLog(ex.Message);
                return false;
            }

            return true;
        }

        // 1. 주문(영수증) 고유 번호
        private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
        {
            // Finds the first segment holding "No:" and leaves the offset on that same segment,
            // because the date/time helper reads the same segment. Fewer than 11 characters after
            // "No:" throws and fails the parse; no match returns an empty string.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int startIndex = text_data.IndexOf("No:");
                
                if (-1 < startIndex)
                {
                    _line_offset = i;

                    // No: 뒤에 재주문 응답 문구가 붙는 경우가 있어 11자리만 사용
                    string temp = text_data.Substring(startIndex + 3, 11);

                    return OrderNumHeadText + temp;
                }
            }

            return "";
        }

        // 2. 점포 전송 날짜/시간 파싱
        private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                // The date text is the 17 characters just before ESC !, trimmed and prefixed with
                // the terminal's current year and a hyphen. An ESC ! fewer than 17 characters from
                // the segment start throws; an unparsable value or no match falls back to
                // AppCore's local time.
                int idmts = text_data.IndexOf("\x1B!");

                if (-1 < idmts)
                {
                    _line_offset = i + 1;

                    // 연도는 단말기 날짜 시간 기준으로 채운다.
                    string temp = AppCore.Instance.LocalDateTime.Year.ToString() + "-" + text_data.Substring(idmts - 17, 17).Trim();
                    DateTime parser_dt = DateTime.MinValue;

                    if (!DateTime.TryParse(temp, null, System.Globalization.DateTimeStyles.AssumeLocal, out parser_dt))
                    {
                        return AppCore.Instance.LocalDateTime;
                    }

                    return parser_dt;
                }
            }

            return AppCore.Instance.LocalDateTime;
        }

        // 3. 수신 전화 번호
        private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int idmts = text_data.IndexOf("☎ ");

                if (-1 < idmts)
                {
                    _line_offset = i + 1;

                    // Takes exactly 13 characters after "☎ " (a hyphenated 3-4-4 number fits
                    // exactly), passes them through KnUtil.getDigitString, then removes hyphens
                    // and trims; a shorter remainder throws.
                    string temp = text_data.Substring(idmts + 2, 13);
                    return KnUtil.getDigitString(temp).Replace("-", "").Trim();
                }
            }

            return "";
        }

        // 4. 배달 도착지 주소
        private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
        {
            StringBuilder address_val = new StringBuilder();

            // Segments containing "고객No:" are skipped. Every other segment adds its text before
            // ESC !, after \x01 and GS ! bytes are removed; segments without ESC ! add nothing.
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int idmts = text_data.IndexOf("고객No:");

                if (-1 < idmts)
                {
                    continue;
                }

                int dispen = text_data.IndexOf("\x10");                    //디스펜서
                int dispen1 = text_data.IndexOf("\x01-----------------------");//배달 전표 고객 정보와 다음 행 부분
                // A segment with \x10 or the \x01 dashed rule ends the address, and the offset
                // stays on it so the memo helper checks that same segment.
                if (-1 < dispen || -1 < dispen1)
                {
                    _line_offset = i;
                    return address_val.ToString();
                }

                string convert_item_line_str = text_data.Replace("\x01", "").Replace("\x1d!", ""); // 배달전표 도착지의 전체 글자 틀어짐 현상 방지
                int cut_index = convert_item_line_str.IndexOf("\x1B!");
                if (-1 < cut_index)
                {
                    string cut_str = convert_item_line_str.Substring(0, cut_index);
                    address_val.Append(cut_str);
                }
            }

            // When no ending segment is found, the collected text is discarded and an empty
            // address is returned.
            return "";
        }

        // 5. 주문 메모
        private string getParsingValue_customer_request_memo(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int idmts = text_data.IndexOf("\x01-----------------------");
                
                // Reaching the dashed rule first means the slip has no memo; the offset stays on
                // the rule for the later helpers.
                if (-1 < idmts)
                {
                    _line_offset = i;
                    return "";
                }

                int cut_index = text_data.IndexOf("\x10");
                int cut_index2 = text_data.IndexOf("\x1B!");
                // The memo is the text strictly between \x10 and ESC !, so "\x10Ring bell\x1B!"
                // yields "Ring bell".
                if (-1 < cut_index && -1 < cut_index2)
                {
                    _line_offset = i + 1;
                    return text_data.Substring(cut_index + 1, cut_index2 - (cut_index + 1));
                }
            }

            return "";
        }

        // 6. 고객 결제 타입 (0=현금 / 1=선불 / 2=카드 / 3=후불)
        private int getParsingValue_customer_pay_type_cd(string[] _recv_data, ref int _line_offset)
        {
            // Always 0, whatever the slip says, and the offset is not moved, so the price helper
            // starts where the memo helper stopped.
            return 0;
        }

        // 7. 고객 주문 가격
        private int getParsingValue_customer_cost(string[] _recv_data, ref int _line_offset)
        {
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int idmts = text_data.IndexOf("합 계:");
                int idmts2 = text_data.IndexOf("원");

                if (-1 < idmts && -1 < idmts2)
                {
                    _line_offset = i + 1;
                    // Both markers must be in one segment; idmts + 4 skips the four characters of
                    // "합 계:", so "합 계: 12,000원" passes "12,000" to
                    // KnUtil.formatInt32FromMoneyFormat. No match returns 0.
                    return KnUtil.formatInt32FromMoneyFormat(text_data.Substring(idmts + 4, idmts2 - (idmts + 4)).Trim());
                }
            }

            return 0;
        }

        // 8. 도착지 기타 정보
        private string getParsingValue_arv_locate_memo(string[] _recv_data, ref int _line_offset)
        {
            bool flag1 = false;
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                string text_data = _recv_data[i];
                int idmts = text_data.IndexOf("\x01------------------");

                // The first segment containing \x01 followed by 18 dashes is skipped once; the
                // 23-dash rule also contains this pattern.
                if (false == flag1 && -1 < idmts)
                {
                    flag1 = true;
                    continue;
                }

                idmts = text_data.IndexOf("\x01");
                int idmts2 = text_data.IndexOf("\x1B!");

                // The next segment with both \x01 and ESC ! supplies the text between them; if
                // none is found, an empty string is returned.
                if (-1 < idmts && -1 < idmts2)
                {
                    _line_offset = i + 1;
                    return text_data.Substring(idmts + 1, idmts2 - (idmts + 1));
                }
            }

            return "";
        }
    }
}
