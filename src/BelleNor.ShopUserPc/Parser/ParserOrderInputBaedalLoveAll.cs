/*
 * Routes BAEDALLOVE_ALL receipt text to one of three parsing engines by marker text, passing along
 * the "BL-" order-number prefix. It defines no start or end byte markers and leaves raw-buffer
 * handling to the base class.
 */
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputBaedalLoveAll : ParserOrderInputBase
    {
        public ParserOrderInputBaedalLoveAll() { }

        /// <summary>
        /// 파서 타입
        /// </summary>
        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.BAEDALLOVE_ALL;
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
            get { return "BL-"; }
        }
        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            // Checks are ordered, so the first marker wins over "(지번)". Text with neither marker
            // falls through to ParsingEngineCommonBaemin. No input is rejected here, and the
            // result is whatever the chosen engine returns.
            if (-1 < _recv_data_string.IndexOf("주    소:"))
            {
                return new ParsingEngineBaedalLove().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            if (-1 < _recv_data_string.IndexOf("(지번)"))
            {
                return new ParsingEngineCommonYogiyo().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }

            return new ParsingEngineCommonBaemin().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
