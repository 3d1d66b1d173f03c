/*
 * Rejects cancellation slips and slips carrying either spacing of one marker word, then parses all
 * remaining text with ParsingEngineEdiyaPops_Type_01, passing "EDYA-" as the order-number head
 * text. No framing bytes are declared.
 */
using System;
using System.Timers;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParserOrderInputEdiyaPops : ParserOrderInputBase
    {
        public ParserOrderInputEdiyaPops()
            : base()
        {
            // none
        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.EDIYA_POPS;
            }
        }

        /// <summary>
        /// Null here and in InputData_EOD, so no byte marker frames the input.
        /// </summary>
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

        protected override BelleNor.ShopUserPc.Object.ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }

        public override string OrderNumHeadText
        {
            get
            {
                return "EDYA-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref Object.ObjOrder _des_obj)
        {
            // Any slip containing "취소정보" stops here with false, before any engine is created.
            if (-1 < _recv_data_string.IndexOf("취소정보"))
            {
                return false;
            }

            // Coupang Eats의 경우, 별도 전표 번호가 존재하지 않으므로 배제함
            if ((-1 < _recv_data_string.IndexOf("쿠팡이츠")) || (-1 < _recv_data_string.IndexOf("쿠 팡 이 츠")))
            {
                // Both the spaced and the unspaced spelling are checked, and either one ends
                // parsing with false, leaving _des_obj to the caller unchanged by this method.
                return false;
            }

            // 그 외의 경우는 무조건 기본 타입으로 파싱
            return new ParsingEngineEdiyaPops_Type_01().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
