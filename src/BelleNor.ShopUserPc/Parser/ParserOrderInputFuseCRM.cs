/*
 * Sends received order text for the FUSECRM type to ParsingEngineFuseCRM with "FCRM-" as the
 * order-number head text. The base class handles raw data, and no framing bytes are declared.
 */
using System;
using System.Timers;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParserOrderInputFuseCRM : ParserOrderInputBase
    {
        public ParserOrderInputFuseCRM()
            : base()
        {
            // none
        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.FUSECRM;
            }
        }

        /// <summary>
        /// Null, matching InputData_EOD: no start or end marker bytes are supplied.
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
                return "FCRM-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref Object.ObjOrder _des_obj)
        {
            // Null input is turned away with false; other text is parsed into _des_obj by a newly
            // built engine, and that engine's result is returned.
            if (null == _recv_data_string)
            {
                return false;
            }

            return new ParsingEngineFuseCRM().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
