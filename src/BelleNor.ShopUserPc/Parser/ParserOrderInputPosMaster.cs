/*
 * Routes received POS order text to one of two parsing engines and returns that engine's result.
 * Both engines get "FD-" as the order number head and fill the caller's order object. The start
 * and end byte markers are both null, and raw byte parsing is handed straight to the base class.
 */
using System;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    class ParserOrderInputPosMaster : ParserOrderInputBase
    {
        public ParserOrderInputPosMaster() { }

        public override ParserOrderInputBase.PARSER_TYPE ParserType
        {
            get { return PARSER_TYPE.POS_MASTER; }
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

        protected override ObjOrder parsingInputOrderRawData( byte[] _raw_data_buf, int _raw_data_len )
        {
            return base.parsingInputOrderRawData( _raw_data_buf, _raw_data_len );
        }

        public override string OrderNumHeadText
        {
            get { return "FD-"; }
        }

        public override bool parsingOrderInputString( string _recv_data_string, ref ObjOrder _des_obj )
        {
            // Text containing the "(지번)" marker goes to the Yogiyo engine; any other text goes to
            // the PosMaster engine.
            if (-1 < _recv_data_string.IndexOf("(지번)"))
            {
                return new Parser.ParsingEngineCommonYogiyo().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
            }

            return new Parser.ParsingEnginePosMaster().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
