/*
 * Writes a whole byte array to a serial port and flushes the underlying stream right after.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Extensions
{
    using System.IO.Ports;

    public static class SerialPortExtension
    {
        public static void Write(this SerialPort serialPort, byte[] bytes)
        {
            serialPort.Write(bytes, 0, bytes.Length);
            serialPort.BaseStream.Flush();
        }
    }
}
