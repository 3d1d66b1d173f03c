/*
 * Turns a SerialConfig into an unopened SerialPort fixed at 8 data bits, no parity, one stop bit,
 * no handshake and 16384-byte buffers, taking only name, baud rate and read timeout from the
 * config.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs
{
    using System.IO.Ports;
    using System.Text;

    public static class SerialConfigExtension
    {
        /// <summary>
        /// Fallback text encoding, Windows code page 949, used for string reads and writes when the
        /// caller passes none.
        /// </summary>
        private static readonly Encoding KscEncoding = Encoding.GetEncoding(949);

        public static SerialPort CreateSerialPort(this SerialConfig config, Encoding encoding = null)
        {
            return new SerialPort
            {
                PortName = config.PortName,
                BaudRate = config.BaudRate,
                Parity = Parity.None, 
                ReadBufferSize = 16384, 
                WriteBufferSize = 16384, 
                DataBits = 8,
                StopBits = StopBits.One,
                Handshake = Handshake.None,
                ReadTimeout = config.ReadTimeout,


                Encoding = encoding ?? KscEncoding,
                DtrEnable = true
            };
        }
    }
}
