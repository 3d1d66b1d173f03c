/*
 * Keeps a per-port registry of order-input parsers and picks which one should handle a received
 * buffer. AddParser registers parsers under a port string through CheckParserPool, which creates
 * the port's inner dictionary on first use. GetParser looks up the port. When more than one parser
 * is registered there, it passes the buffer to PredictParser, which decodes the start of the
 * buffer and matches known marker text to a parser type. ClearAll empties both levels of the
 * registry.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace BelleNor.ShopUserPc.Parser
{
    public class ManagerOrderInputParser
    {
        /// <summary>
        /// The outer key is the port string, and each inner dictionary holds at most one parser per
        /// PARSER_TYPE.
        /// </summary>
        private Dictionary<string, Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase>> _m_dic_parser = new Dictionary<string, Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase>>();
        public Dictionary<string, Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase>> m_dic_parser
        {
            get
            {
                return _m_dic_parser;
            }
            set
            {
                _m_dic_parser = value;
            }
        }

        public ManagerOrderInputParser() { }
        /// <summary>
        /// Each inner dictionary is cleared before the outer one, so an inner dictionary still
        /// referenced elsewhere is emptied too.
        /// </summary>
        public void ClearAll()
        {
            foreach (var dic in m_dic_parser.Values)
            {
                if (dic != null)
                {
                    dic.Clear();
                }
            }

            m_dic_parser.Clear();
        }

        /// <summary>
        /// Duplicate types for the same port are ignored: the first parser registered for a type
        /// stays, and later ones are dropped silently.
        /// </summary>
        public void AddParser(string _port_num, ParserOrderInputBase.PARSER_TYPE _parser_type, ParserOrderInputBase _parser_obj)
        {
            Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase> parserListForPort = CheckParserPool(_port_num);

            if (!parserListForPort.ContainsKey(_parser_type))
            {
                parserListForPort.Add(_parser_type, _parser_obj);
            }
        }

        /// <summary>
        /// Returns the port's existing dictionary, or adds a new empty one under that port and
        /// returns it, so the caller can add to the result directly.
        /// </summary>
        private Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase> CheckParserPool(string _port_num)
        {
            Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase> parserListForPort = new Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase>();
            if (m_dic_parser.ContainsKey(_port_num))
            {
                parserListForPort = m_dic_parser[_port_num];
            }
            else
            {
                m_dic_parser.Add(_port_num, parserListForPort);
            }

            return parserListForPort;
        }

        /// <summary>
        /// An unknown port returns null. With one parser, that parser is returned without looking
        /// at the data. With an empty inner dictionary, FirstOrDefault yields a default pair whose
        /// Value is null.
        /// </summary>
        public ParserOrderInputBase GetParser(string _port_num, byte[] _recv_buf, int _recv_len)
        {
            Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase> parserListForPort = null;
            if (m_dic_parser.ContainsKey(_port_num))
            {
                parserListForPort = m_dic_parser[_port_num];

                return parserListForPort.Count>1? PredictParser(parserListForPort, _recv_buf, _recv_len) : parserListForPort.FirstOrDefault().Value;
            }

            return null;
        } 
        
        private ParserOrderInputBase PredictParser(Dictionary<ParserOrderInputBase.PARSER_TYPE, ParserOrderInputBase> parserListForPort, byte[] _recv_buf, int _recv_len)
        {
            if (parserListForPort == null)
            {
                return null;
            }
            // With no data to inspect, it falls back to the first entry in the dictionary's
            // enumeration order.
            if (_recv_buf == null || _recv_len <= 0)
            {
                return parserListForPort.ElementAt(0).Value;
            }

            // Only the first 2048 bytes are decoded, so for a 5000-byte buffer any marker after
            // byte 2048 is not seen.
            var parseLen = _recv_len >= 2048 ? 2048 : _recv_len;
            string parse_data = ParserOrderInputBase.ReceiptEncoding.GetString(_recv_buf, 0, parseLen);
            // Ten characters or fewer count as too little to identify, and the first entry is
            // used.
            if (string.IsNullOrEmpty(parse_data)
                || parse_data.Length <= 10)
            {
                return parserListForPort.ElementAt(0).Value;
            }

            // Checks run in a fixed order (WHEEPARAM, then YOGIYO, then BAEMIN), so text holding
            // several markers goes to the earliest matching type.
            if (parserListForPort.ContainsKey(ParserOrderInputBase.PARSER_TYPE.WHEEPARAM) 
                && parse_data.Contains("[휘파람]주문이 접수되었습니다."))
            {
                return parserListForPort[ParserOrderInputBase.PARSER_TYPE.WHEEPARAM];
            }


            if (parserListForPort.ContainsKey(ParserOrderInputBase.PARSER_TYPE.YOGIYO))
            {  // 요기요 파서
                // This marker contains control character 1 and NUL characters between the letters,
                // so it only matches decoded text that has those characters in place.
                if (parse_data.Contains("\x01요\0기\0요"))
                {
                    return parserListForPort[ParserOrderInputBase.PARSER_TYPE.YOGIYO];
                }
            }

            if (parserListForPort.ContainsKey(ParserOrderInputBase.PARSER_TYPE.BAEMIN))
            {  // 배달의민족
                if (parse_data.Contains("고객안심센터(1600-9880)") 
                 || parse_data.Contains("배달 주문전표"))
                {
                    return parserListForPort[ParserOrderInputBase.PARSER_TYPE.BAEMIN];
                }
            }

            // Without a marker match, BAEMIN and YOGIYO are skipped and the first other registered
            // parser is taken. If only those two are registered, the first entry is returned
            // instead.
            var other_parser = parserListForPort.Where(i => i.Key != ParserOrderInputBase.PARSER_TYPE.BAEMIN && i.Key != ParserOrderInputBase.PARSER_TYPE.YOGIYO).FirstOrDefault().Value;
            return other_parser ?? parserListForPort.ElementAt(0).Value;
        }
    }
}
