/*
 * Parses Jalrato order text with ParsingEngineJalrato_Type_02 and prefixes order numbers with
 * "JALRATO-". Text is rejected in this order: null, then the direct-delivery tag, then a missing
 * address label. Only text that passes all three checks reaches the engine. No start or end byte
 * markers are defined, and raw byte parsing stays with the base class.
 */
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputJalrato : ParserOrderInputBase
    {
        public ParserOrderInputJalrato()
        {

        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.JALRATO;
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
            if (_recv_data_string.IndexOf("[ 직접배달 ]") > -1)
            {
                // Returning false here leaves _des_obj unchanged, which is the same result the
                // caller gets for text that is not an order at all.
                return false;
            }

            // The spaced address label is the only test here that the text is in the layout the
            // Type_02 engine reads.
            if (_recv_data_string.IndexOf("주 소 지 :") > -1)
            {
                return new ParsingEngineJalrato_Type_02().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            return false;
        }
    }
}
