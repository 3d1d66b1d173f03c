/*
 * Picks one of four parsing engines for the FIRSTDATA_ALL type by searching the received slip for
 * marker text, and passes "FD-" as the order-number head text to whichever engine is chosen. No
 * framing bytes are declared, and raw-data parsing stays with the base class.
 */
using System;
using System.Timers;

namespace BelleNor.ShopUserPc.Parser
{
    internal class ParserOrderInputFirstDataAll : ParserOrderInputBase
    {
        public ParserOrderInputFirstDataAll()
            : base()
        {
            // none
        }

        public override PARSER_TYPE ParserType
        {
            get
            {
                return PARSER_TYPE.FIRSTDATA_ALL;
            }
        }

        /// <summary>
        /// Null, as is InputData_EOD: this type declares no start or end marker bytes.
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
                return "FD-";
            }
        }

        public override bool parsingOrderInputString(string _recv_data_string, ref Object.ObjOrder _des_obj)
        {
            // The checks run in order and the first hit wins: "배달(" selects Type_01, then "배달전표"
            // selects Type_02, then "(지번)" selects ParsingEngineCommonYogiyo, so a slip holding
            // both of the first two markers goes to Type_01.
            if (-1 < _recv_data_string.IndexOf("배달("))
            {
                return new ParsingEngineFirstData_Type_01().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            else if (-1 < _recv_data_string.IndexOf("배달전표"))
            {
                return new ParsingEngineFirstData_Type_02().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            else if (-1 < _recv_data_string.IndexOf("(지번)"))
            {
                return new ParsingEngineCommonYogiyo().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
            else
            {
                // Text matching none of the markers, including empty text, falls through to
                // ParsingEngineCommonBaemin.
                return new ParsingEngineCommonBaemin().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }
        }
    }
}
