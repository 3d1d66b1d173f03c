/*
 * Defines the parser contract: procParsing fills an order from one message and reports success,
 * and setParsingValue_start_line moves an offset to a matching line.
 */
using System;

using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    public abstract class ParsingEngineBase
    {
        public abstract bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj);

        protected bool setParsingValue_start_line(string _start_text, string[] _recv_data, ref int _line_offset)
        {
            int jump_num = 0;
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                int index = _recv_data[i].IndexOf(_start_text);
                if (-1 < index)
                {
                    _line_offset = _line_offset + jump_num;
                    return true;
                }
                jump_num++;
            }
            return false;
        }
    }
}
