/*
 * Drives ReceiptOrderParserManager end to end. A pipeline config reads pair end A and writes B,
 * with a parser composite built from one JSON package. Listen starts the pipeline, and
 * WriteTestData sends text wrapped in printer commands into B. The pipeline's read handler is then
 * invoked by reflection, and the assertions follow with no further wait. Two more tests cover the
 * manager's state rules (configs change only while stopped, test data only while listening) and a
 * save/load round trip of the configuration file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
using Newtonsoft.Json;
using ReceiptJsonReader.Model;
using Xunit;

namespace ShopUserPc.Tests
{
    // The V3 capture: a POS prints into one end of a virtual serial pair and the pipeline reads the other.
    // A socat pty pair stands in for the com0com pair (the pty shim answers its modem-control ioctls).
    public sealed class ReceiptCaptureTests : IDisposable
    {
        /// <summary>
        /// In the first test, "주소: 서울시 강남구 역삼동 123-4" becomes "서울시 강남구 역삼동 123-4" after the
        /// AddressOld units: range from "주소:", pick index 0, remove the keyword, trim. Likewise
        /// "합계: 23,000원" yields 23000 from the Price digits. The Validate word "배달주문" appears in
        /// the first test's receipt but not in the second's "[포장주문]". pack_id "7" and pack_extern
        /// "POS7" are asserted as AppliedPackagedId and ExternCode.
        /// </summary>
        private const string PackageJson = @"{
  ""pack_id"": ""7"", ""pack_name"": ""배달전표"", ""pack_extern"": ""POS7"",
  ""blocks"": [
    { ""target"": ""Validate"", ""units"": [ { ""type"": ""Word"", ""method"": ""OnlyMatch"", ""value"": ""배달주문"" } ] },
    { ""target"": ""Contact"", ""units"": [ { ""type"": ""Regex"", ""method"": ""Contact"", ""value"": """" } ] },
    { ""target"": ""AddressOld"", ""units"": [
        { ""type"": ""Range"", ""method"": ""Keyword_From"", ""value"": ""주소:"" },
        { ""type"": ""Range"", ""method"": ""Index_Pick"", ""value"": ""0"" },
        { ""type"": ""Word"", ""method"": ""Remove"", ""value"": ""주소:"" },
        { ""type"": ""Trim"", ""method"": ""Both"", ""value"": """" } ] },
    { ""target"": ""Price"", ""units"": [
        { ""type"": ""Range"", ""method"": ""Keyword_From"", ""value"": ""합계"" },
        { ""type"": ""Regex"", ""method"": ""Digit"", ""value"": """" } ] }
  ] }";

        /// <summary>
        /// Receipt text is turned into code page 949 bytes. The Korean values in the assertions
        /// hold only if the pipeline reads them back with the same code page.
        /// </summary>
        private static readonly Encoding Cp949 = Encoding.GetEncoding(949);
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh pair, and Dispose
        /// kills its socat.
        /// </summary>
        private readonly PtyPair _pair = new PtyPair();   // the pipeline reads A (listen read); the POS prints into B (listen write)

        public void Dispose()
        {
            _pair.Dispose();
        }

        private ReceiptOrderParserManager StartManager(List<ReceiptParsedOrderEventArgs> orders)
        {
            // Enabled must be set: a disabled config opens no port, so no pipeline would exist
            // (see the third test).
            var config = new SerialPipelineConfig(7, new SerialConfig(_pair.A, 9600, 100, 100), new SerialConfig(_pair.B, 9600, 100, 100)) { Enabled = true };
            // The composite is built with the same code 7 as the config, from the single
            // deserialized package.
            config.SetComposite(new ReceiptParserComposite(7, new List<ParserPackageModel> { JsonConvert.DeserializeObject<ParserPackageModel>(PackageJson) }));
            var manager = new ReceiptOrderParserManager();
            manager.RegisterPipelineConfig(config);
            manager.OnReceiptParsedOrderReceived += (s, e) => orders.Add(e);
            Listen(manager);
            return manager;
        }

        // A pipeline starts its start-up read with Task.Factory.StartNew, on the current scheduler: Listen runs on an exclusive
        // scheduler and a task queued behind it waits that read out, so it can't take the first line a test prints.
        internal static void Listen(ReceiptOrderParserManager _manager)
        {
            TaskScheduler exclusive = new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler;
            Task.Factory.StartNew(_manager.Listen, CancellationToken.None, TaskCreationOptions.None, exclusive).Wait();
            Task.Factory.StartNew(() => { }, CancellationToken.None, TaskCreationOptions.None, exclusive).Wait();
        }

        // Mono never raises SerialPort.DataReceived: once the printed bytes are in the port, the pipeline's own handler is called as the port would
        internal static void PortDataArrived(ISerialPipeline _pipeline, int _bytes)
        {
            // The private field is looked up by name, so renaming it in SerialPipeline makes
            // GetField return null and this line throw.
            var port = (SerialPort)typeof(SerialPipeline).GetField("_listenReadSerialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_pipeline);
            // Waits up to 250 × 20 ms = 5 s for the whole frame. On timeout it still calls the
            // handler, which then sees only the bytes that arrived.
            for (int i = 0; i < 250 && port.BytesToRead < _bytes; i++)
                Thread.Sleep(20);
            // The event args are created uninitialized, without a constructor; the handler
            // receives a null sender.
            var args = (SerialDataReceivedEventArgs)FormatterServices.GetUninitializedObject(typeof(SerialDataReceivedEventArgs));
            typeof(SerialPipeline).GetMethod("OnListenReadDataReceived", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_pipeline, new object[] { null, args });
        }

        private static void PrintReceipt(ReceiptOrderParserManager manager, string port, string text)
        {
            // ESC @, ESC a 1, ESC E 1 … text … GS V 1: the commands a POS sends around the text
            var bytes = new List<byte> { 0x1B, 0x40, 0x1B, 0x61, 0x01, 0x1B, 0x45, 0x01 };
            bytes.AddRange(Cp949.GetBytes(text));
            bytes.AddRange(new byte[] { 0x1D, 0x56, 0x01 });
            // WriteTestData is given end B, which socat passes through to A, where the pipeline
            // reads.
            manager.WriteTestData(port, bytes.ToArray());
            // Single holds because exactly one enabled config is registered. bytes.Count covers
            // the commands plus the text, which is 8 + text + 3 bytes.
            PortDataArrived(manager.SerialPipelines.Single(), bytes.Count);
        }

        [Fact]
        public void PrintedDeliveryReceiptBecomesAnOrder()
        {
            var orders = new List<ReceiptParsedOrderEventArgs>();
            var manager = StartManager(orders);
            try
            {
                PrintReceipt(manager, _pair.B, "[배달주문]\r\n연락처: 010-1234-5678\r\n주소: 서울시 강남구 역삼동 123-4\r\n합계: 23,000원\r\n");

                var order = Assert.Single(orders);
                Assert.True(order.IsValid);
                Assert.Equal("010-1234-5678", order.PhoneNumber);
                Assert.Equal("서울시 강남구 역삼동 123-4", order.Address);
                Assert.Equal(23000, order.Cost);
                Assert.Equal(7, order.AppliedPackagedId);
                Assert.Equal("POS7", order.ExternCode);
            }
            finally
            {
                manager.Stop();
            }
        }

        [Fact]
        public void ReceiptThePackageDoesNotMatchMakesNoOrder()
        {
            var orders = new List<ReceiptParsedOrderEventArgs>();
            var manager = StartManager(orders);
            try
            {
                PrintReceipt(manager, _pair.B, "[포장주문]\r\n연락처: 010-1234-5678\r\n합계: 9,000원\r\n");

                // Only the absence of a valid order is checked; an event with IsValid false would
                // still pass.
                Assert.DoesNotContain(orders, o => o.IsValid);
            }
            finally
            {
                manager.Stop();
            }
        }

        [Fact]
        public void PipelinesChangeOnlyWhileStoppedAndTakeTestDataOnlyWhileListening()
        {
            var manager = new ReceiptOrderParserManager();
            var config = new SerialPipelineConfig(7, new SerialConfig(_pair.A, 9600, 100, 100), new SerialConfig(_pair.B, 9600, 100, 100));
            // Nothing is listening yet, so test data is rejected.
            Assert.Throws<InvalidOperationException>(() => manager.WriteTestData(_pair.B, "x"));
            manager.RegisterPipelineConfig(config);
            manager.Listen();
            // Without Enabled set, the config stays disabled, and Listen creates no pipeline from
            // it.
            Assert.Empty(manager.SerialPipelines); // a disabled config opens no port
            Assert.Throws<InvalidOperationException>(() => manager.RegisterPipelineConfig(config));
            Assert.Throws<InvalidOperationException>(() => manager.ClearPipelineConfigs());
            manager.Stop();
            // Once stopped, configs can be changed again, and removing the only one leaves the
            // list empty.
            manager.UnregisterPipelineConfig(config);
            Assert.Empty(manager.SerialPipelineConfigs);
        }

        [Fact]
        public void ConfigurationSurvivesTheFileAndKeepsAtMostFourPipelines()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            try
            {
                var manager = new ReceiptOrderParserManager();
                // A missing file is created and yields an empty list.
                Assert.Empty(manager.LoadConfiguration(file)); // a missing file is created empty
                Assert.True(File.Exists(file));
                for (int i = 1; i <= 5; i++)
                    manager.RegisterPipelineConfig(new SerialPipelineConfig(i, new SerialConfig("COM" + i, 9600, 100, 100), new SerialConfig("COM1" + i, 19200, 200, 300)) { Enabled = i % 2 == 1 });
                manager.SaveConfiguration(file);

                var loaded = new ReceiptOrderParserManager().LoadConfiguration(file);

                // Five configs were registered, but only the first four come back from the
                // save/load round trip.
                Assert.Equal(new[] { 1, 2, 3, 4 }, loaded.Select(c => c.BillCode));
                Assert.Equal(new[] { true, false, true, false }, loaded.Select(c => c.Enabled));
                Assert.Equal("COM13", loaded[2].ListenWriteSerialConfig.PortName);
                Assert.Equal(19200, loaded[2].ListenWriteSerialConfig.BaudRate);
                Assert.Equal(300, loaded[2].ListenWriteSerialConfig.WriteTimeout);
                // No print-write config was given to the constructor, so none survives the file.
                Assert.Null(loaded[2].PrintWriteSerialConfig);
            }
            finally
            {
                // The temp file is removed even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
