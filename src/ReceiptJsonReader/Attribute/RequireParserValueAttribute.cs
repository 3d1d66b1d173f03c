/*
 * Marker with no data, placed on ParserParam options that need a user-supplied value.
 */
using System;

namespace ReceiptJsonReader.Attribute
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RequireParserValueAttribute : System.Attribute
    {

    }
}
