/*
 * Parses BANANAPOS receipt text into an order by picking one of four engines from marker text,
 * using the "BN-" order-number prefix. No start or end byte markers are defined, and raw-buffer
 * handling is left to the base class.
 */
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputBananapos : ParserOrderInputBase
    {
        public ParserOrderInputBananapos() { }
        /// <summary>
        /// 파서 타입
        /// </summary>
        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.BANANAPOS;
            }
        }
        public override byte[] InputData_SOD
        {
            get { return null; }
        }
        public override byte[] InputData_EOD
        {
            get { return null; }
        }
        protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }
        public override string OrderNumHeadText
        {
            get { return "BN-"; }
        }
        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            // Null input and the two excluded receipt kinds return false before any engine runs.
            // The short-circuit || keeps IndexOf from being called on null.
            if (null == _recv_data_string
                || -1 < _recv_data_string.IndexOf("< 영 수 증 >")
                || -1 < _recv_data_string.IndexOf("< 포 장 전 표 >"))
            {
                return false;
            }

            // A "★배달전표" match takes priority over the other markers.
            if (-1 < _recv_data_string.IndexOf("★배달전표"))
            {
                return new ParsingEngineBananapos_Type_01().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            else if (-1 < _recv_data_string.IndexOf("◐ 계 산 서 ◑")
                    || -1 < _recv_data_string.IndexOf("배달출고증"))
            {
                // Within the second group, the presence of "주문금액:" separates Type_03 from Type_02.
                if (-1 < _recv_data_string.IndexOf("주문금액:"))
                {
                    return new ParsingEngineBananapos_Type_03().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
                }
                else
                {
                    return new ParsingEngineBananapos_Type_02().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
                }
            }

            // Anything unmatched falls back to ParsingEngineCommonYogiyo rather than being
            // rejected.
            return new ParsingEngineCommonYogiyo().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
