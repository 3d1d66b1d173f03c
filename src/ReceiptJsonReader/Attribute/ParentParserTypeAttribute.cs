/*
 * Tags an enum field with the ParserType it belongs to, so that ParserParam options can be grouped
 * under one parser kind.
 */
using ReceiptJsonReader.Model;
using System;

namespace ReceiptJsonReader.Attribute
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ParentParserTypeAttribute : System.Attribute
    {
        public ParserType ParentParserType { get; private set; }

        public ParentParserTypeAttribute(ParserType parentParserType)
        {
            ParentParserType = parentParserType;
        }
    }
}
