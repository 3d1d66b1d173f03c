/*
 * Wraps one chunk of text read from the listen-read port, together with the local time it was
 * read, as raised by SerialPipeline for each DataReceived callback.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs
{
    using System;

    public class ReceivedDataChunkEventArgs : System.EventArgs
    {
        #region Properties
        public String Data { get; private set; }
        public DateTime InvokedAt { get; private set; }
        #endregion

        #region Lifecycle
        public ReceivedDataChunkEventArgs(string data, DateTime invokedAt)
        {
            Data = data;
            InvokedAt = invokedAt;
        }
        #endregion
    }
}
