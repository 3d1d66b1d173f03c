/*
 * Hands received order text for the HOLLYSCOFFEE type to ParsingEngineHollysCoffee along with the
 * "HC-" order-number head text. No framing bytes are set, and raw-data parsing stays in the base
 * class.
 */
using System;
using System.Timers;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParserOrderInputHollysCoffee : ParserOrderInputBase
    {
        public ParserOrderInputHollysCoffee()
            : base()
        {
            // none
        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.HOLLYSCOFFEE;
            }
        }

        /// <summary>
        /// Null here and in InputData_EOD, so this type has no byte markers around an order.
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
                return "HC-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref Object.ObjOrder _des_obj)
        {
            // Null text yields false before any engine is made; otherwise a new engine parses into
            // _des_obj by reference and its result is returned directly.
            if (null == _recv_data_string)
            {
                return false;
            }

            return new ParsingEngineHollysCoffee().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
