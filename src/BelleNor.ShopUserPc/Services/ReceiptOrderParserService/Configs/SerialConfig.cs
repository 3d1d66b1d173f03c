/*
 * Holds one serial port's settings and rejects unusable values up front. A blank port name throws,
 * and so does a baud rate or either timeout that is zero or negative, so every built instance
 * carries a usable name and positive numbers.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs
{
    using System;
    using System.IO.Ports;

    using Newtonsoft.Json;

    public class SerialConfig
    {
        #region Properties
        /// <summary>
        /// [JsonProperty] lets Newtonsoft.Json write these private setters when the config is read
        /// back from the saved pipeline file.
        /// </summary>
        [JsonProperty]
        public String PortName { get; private set; }
        [JsonProperty]
        public int BaudRate { get; private set; }
        [JsonProperty]
        public int ReadTimeout { get; private set; }
        [JsonProperty]
        public int WriteTimeout { get; private set; }
        #endregion

        #region Constructors
        public SerialConfig(string portName, int baudRate, int readTimeout, int writeTimeout)
        {
            if (String.IsNullOrWhiteSpace(portName))
            {
                throw new ArgumentNullException(nameof(portName));
            }

            if (baudRate <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(baudRate));
            }

            if (readTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(readTimeout));
            }

            if (writeTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(writeTimeout));
            }

            PortName = portName;
            BaudRate = baudRate;
            ReadTimeout = readTimeout;
            WriteTimeout = writeTimeout;
        }
        #endregion
    }
}
