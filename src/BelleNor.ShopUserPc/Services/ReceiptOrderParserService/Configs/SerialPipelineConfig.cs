/*
 * Describes one receipt pipeline: a listen-read port, a listen-write port, an optional print port,
 * an on/off flag and a bill code, all saved to JSON, plus a parser composite attached at run time
 * through SetComposite.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs
{
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
    using Newtonsoft.Json;

    public class SerialPipelineConfig
    {
        #region Properties
        [JsonProperty]
        public bool Enabled { get; set; }
        [JsonProperty]
        public int BillCode { get; set; }
        /// <summary>
        /// Not saved, so after loading configs from JSON this stays null until SetComposite is
        /// called. SerialPipeline copies it only when constructed, so it must be set before Listen.
        /// </summary>
        [JsonIgnore]
        public ReceiptParserComposite ReceiptParserBill { get; private set; }
        [JsonProperty]
        public SerialConfig ListenReadSerialConfig { get; private set; }
        [JsonProperty]
        public SerialConfig ListenWriteSerialConfig { get; private set; }
        [JsonProperty]
        public SerialConfig PrintWriteSerialConfig { get; private set; }
        #endregion

        #region LifeCycle

        public SerialPipelineConfig(
            int billCode,SerialConfig listenReadSerialPairConfig, SerialConfig listenWriteSerialPairConfig, SerialConfig printWriteSerialPairConfig = null)
        {
            BillCode = billCode;
            ListenReadSerialConfig = listenReadSerialPairConfig;
            ListenWriteSerialConfig = listenWriteSerialPairConfig;
            PrintWriteSerialConfig = printWriteSerialPairConfig ?? null;
        }

        #endregion
        public void SetComposite(ReceiptParserComposite composite)
        {
            ReceiptParserBill = composite;
        }
    }
}
