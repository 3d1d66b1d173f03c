/*
 * Parses BAEMIN receipt text, choosing between two engines by marker and tagging orders with the
 * "BM-" prefix. Data boundaries are the byte sequences ESC '@' and ESC 'i', encoded with
 * Encoding.Default.
 */
using System.Text;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParserOrderInputBaemin : ParserOrderInputBase
    {
        public ParserOrderInputBaemin() { }

        /// <summary>
        /// 파서 타입
        /// </summary>
        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.BAEMIN;
            }
        }
        /// <summary>
        /// Each get builds a new byte array.
        /// </summary>
        public override byte[] InputData_SOD
        {
            get { return Encoding.Default.GetBytes("\x1b" + "@"); }
        }
        public override byte[] InputData_EOD
        {
            get { return Encoding.Default.GetBytes("\x1b" + "i"); }
        }
        protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }
        public override string OrderNumHeadText
        {
            get { return "BM-"; }
        }
        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            // The "[고객용]" marker is checked first. Text with neither marker is rejected with false
            // and no engine runs.
            if (-1 < _recv_data_string.IndexOf("[고객용]"))
                return new ParsingEngineCommonBaemin().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            else if (-1 < _recv_data_string.IndexOf("배달 주문전표"))
                return new ParsingEngineCommonBaemin_Type_02().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);

            return false;
        }
    }
}
