/*
 * Parses order text for the input type whose order numbers start with "PO-". Any non-null text
 * goes to ParsingEngineCommonBaemin without a marker check. No start or end byte markers are set,
 * and raw byte parsing falls through to the base class.
 */
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputPerfectOrder : ParserOrderInputBase
    {
        public ParserOrderInputPerfectOrder()
        {

        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.PERFECT_ORDER;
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
                return "PO-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            if (_recv_data_string == null)
            {
                return false;
            }

            // A new engine instance is made on each call and fills _des_obj through the ref
            // parameter. Its boolean is returned unchanged.
            return new ParsingEngineCommonBaemin().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
