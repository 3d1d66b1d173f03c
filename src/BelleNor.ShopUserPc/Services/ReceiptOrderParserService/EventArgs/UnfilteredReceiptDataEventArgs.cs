/*
 * Carries the raw received text before printer commands are stripped. Nid starts at 0 and a
 * subscriber may set it, and the manager then copies it into each parsed order.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs
{
    using System;

    public class UnfilteredReceiptDataEventArgs : System.EventArgs
    {
        public long Nid { get; private set; }
        public String UnfiltedText { get; }
        public UnfilteredReceiptDataEventArgs(String unfiltedText)
        {
            UnfiltedText = unfiltedText;
        }

        public void SetNid(long nid)
        {
            Nid = nid;
        }
    }
}
