/*
 * Holds a success flag, false until set, and the extracted text keyed by each ReceiptData field.
 */
using System.Collections.Generic;

namespace ReceiptJsonReader.Model
{
    public class ParserResultModel
    {
        public bool IsSuccess { get; set; } = false;

        public Dictionary<ReceiptData, string> Results { get; set; } = new Dictionary<ReceiptData, string>();
    }
}
