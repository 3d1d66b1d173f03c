/*
 * Pairs a bill code with the ordered list of parser packages tried against each received receipt;
 * only BillCode is marked for JSON, and the list is kept as passed.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models
{
    using System.Collections.Generic;
    using ReceiptJsonReader.Model;
    using Newtonsoft.Json;

    public class ReceiptParserComposite
    {
        #region Properties

        [JsonProperty]
        public int BillCode { get; private set; }
        public List<ParserPackageModel> ParserPackages { get; }

#endregion

        #region Life Cycle

        public ReceiptParserComposite(int billId, List<ParserPackageModel> parserPackages)
        {
            BillCode = billId;
            ParserPackages = parserPackages;
        }
        #endregion
    }
}
