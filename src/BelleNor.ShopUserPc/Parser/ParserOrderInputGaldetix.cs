/*
 * Recognizes delivery order text, hands it to a dedicated parsing engine along with the "BN-"
 * order number prefix, and leaves raw-byte parsing to the base class without start or end byte
 * markers.
 */
using System;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParserOrderInputGaldetix : ParserOrderInputBase
    {
        // ------------------------------------------------------------------------------------
        public ParserOrderInputGaldetix() : base()
        {
        }

        // ------------------------------------------------------------------------------------
        public override PARSER_TYPE ParserType { get { return PARSER_TYPE.GALDETIX; } }

        // ------------------------------------------------------------------------------------
        public override byte[] InputData_SOD { get { return null; } }

        // ------------------------------------------------------------------------------------
        public override byte[] InputData_EOD { get { return null; } }

        // ------------------------------------------------------------------------------------
        protected override Object.ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }

        // ------------------------------------------------------------------------------------
        public override string OrderNumHeadText { get { return "BN-"; } }

        // ------------------------------------------------------------------------------------
        public override bool parsingOrderInputString(
                                string _recv_data_string
                              , ref Object.ObjOrder _des_obj )
        {
            // Null text is rejected first, because || short-circuits before any IndexOf call;
            // since && binds tighter, text is also rejected when neither the space-prefixed nor
            // the hyphen-prefixed delivery marker appears.
            if( null == _recv_data_string
                || -1 == _recv_data_string.IndexOf(" 배달")
                  && -1 == _recv_data_string.IndexOf("-배달")
              )
            {
                return false;
            }

            // Only text that also carries the menu-name header reaches the Type_01 engine;
            // otherwise false is returned and _des_obj is left untouched.
            if( -1 < _recv_data_string.IndexOf("@메 뉴 명") )
            {
                var _parsing_engine = new ParsingEngineGaldetix_Type_01();
                // The engine fills _des_obj through ref, and its success flag is returned as this
                // method's result.
                return _parsing_engine.procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            
            return false;
        }
    }
}
