/*
 * Parses order text with ParsingEngineJalrato_BR under the same "JALRATO-" prefix as
 * ParserOrderInputJalrato, so order numbers from the two types share a prefix. Besides the
 * direct-delivery tag, it also rejects text carrying a bracketed tag that holds either name in the
 * pattern, and it still requires the spaced address label before calling the engine.
 */
using BelleNor.ShopUserPc.Object;
using System.Text.RegularExpressions;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputJalratoBR : ParserOrderInputBase
    {
        public ParserOrderInputJalratoBR()
        {

        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.JALRATO_BR;
            }
        }
        public override byte[] InputData_SOD
        {
            get
            {
                return null;
            }
        }

        public override byte[] InputData_EOD
        {
            get
            {
                return null;
            }
        }

        protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }


        public override string OrderNumHeadText
        {
            get
            {
                return "JALRATO-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            if (_recv_data_string == null)
            {
                return false;
            }

            //직접배달 주문은 처리하지 않음.
            if (_recv_data_string.IndexOf("[ 직접배달 ]") > -1 || Regex.Match(_recv_data_string, @"\[.*(배민1|쿠팡이츠).*\]").Success)
            {
                // In the regex, '.' does not match a newline, so the '[', the name and the ']'
                // must all sit on one line. For example, "[ 배민1 주문 ]" matches, while a line that
                // has the name but no '[' before it and no ']' after it does not.
                return false;
            }

            if (_recv_data_string.IndexOf("주 소 지 :") > -1)
            {
                return new ParsingEngineJalrato_BR().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            return false;
        }
    }
}
