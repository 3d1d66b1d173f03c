/*
 * Contract for the receipt service: register or clear pipeline configs only while stopped, then
 * Listen to open the ports and raise raw-text and parsed-order events. It also writes test data to
 * a listening port by name and uses Stop to close everything, and configs can be loaded from and
 * saved to a JSON file.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces
{
    using System;
    using System.Collections.Generic;

    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;

    public interface IReceiptOrderParserManager
    {
        event EventHandler<UnfilteredReceiptDataEventArgs> OnUnfiltedDataReceived;
        event EventHandler<ReceiptParsedOrderEventArgs> OnReceiptParsedOrderReceived;

        void RegisterPipelineConfig(SerialPipelineConfig serialPipelineConfig);
        void UnregisterPipelineConfig(SerialPipelineConfig serialPipelineConfig);

        void WriteTestData(String portName, string data);
        void WriteTestData(String portName, byte[] data);
        void ClearPipelineConfigs();
        void Listen();
        void Stop();
        List<SerialPipelineConfig> LoadConfiguration(string filePath);
        void SaveConfiguration(string filePath);
    }
}
