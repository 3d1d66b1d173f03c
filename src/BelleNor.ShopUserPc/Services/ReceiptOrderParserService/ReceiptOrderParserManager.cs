/*
 * Runs the receipt service. It keeps a list of pipeline configs that may only change while
 * stopped, builds one SerialPipeline per enabled config on Listen, and turns each received text
 * chunk into parsed-order events. A chunk first goes out raw through OnUnfiltedDataReceived. It
 * then has printer command sequences and control characters stripped, and is run through the
 * pipeline's parser packages in order until one yields a valid order. Stop unhooks and disposes
 * every pipeline, and configs are persisted as a JSON list that replaces the registered list on
 * load.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using ReceiptJsonReader.Model;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
    using Newtonsoft.Json;

    public sealed class ReceiptOrderParserManager:IReceiptOrderParserManager
    {
        /// <summary>
        /// Matches command sequences that begin with ESC (0x1B) or GS (0x1D) followed by a command
        /// byte and its operand bytes, so only receipt text remains. For example, the two
        /// characters ESC and '@' (0x40) are removed as a whole.
        /// </summary>
        private const string PrintCommandPattern =
            @"([\x1B](([\x64][\x00-\xFF]{0,32}[\x00])|([\x24][\x00-\xFF][\x00-\xFF])|([\x4D][\x00-\x01|\x30-\x31])|([\x61][\x00-\x02|\x30-\x32])|([\x21][\x00-\xFF])|([\x33][\x00-\xFF])|([\x45][\x00-\xFF])|([\x30])|([\x32])|([\x40])|([\x69])|([\x6D])))|([\x1D](([\x6B][\x01-\x06|\x41-\x49][\x01-\xFF]{0,}[\x00]?)|([\x76][\x30][\x00-\x03|\x30-\x33][\x00-\xF0][\x00][\x00-\xFF][\x00-\x0F])|([\x56][\x00-\x01|\x31|\x42-\x43][\x00-\xFF]?)|([\x24][\x00-\xFF][\x00-\xFF])|([\x48][\x00-\x03|\x30-\x33])|([\x77][\x02-\x06])|([\x21][\x00-\xFF])|([\x42][\x00-\xFF])|([\x68][\x01-\xFF])))";

        #region Fields
        public EventHandler<UnfilteredReceiptDataEventArgs> _onUnfiltedDataReceived;
        private EventHandler<ReceiptParsedOrderEventArgs> _onReceiptParsedOrderReceived;
        private readonly List<SerialPipelineConfig> _serialPipelineConfigs = new List<SerialPipelineConfig>();
        private readonly List<ISerialPipeline> _serialPipelines = new List<ISerialPipeline>();
        #endregion

        #region Events
        public event EventHandler<UnfilteredReceiptDataEventArgs> OnUnfiltedDataReceived
        {
            add => _onUnfiltedDataReceived += value;
            remove => _onUnfiltedDataReceived -= value;
        }

        public event EventHandler<ReceiptParsedOrderEventArgs>
            OnReceiptParsedOrderReceived
        {
            add => _onReceiptParsedOrderReceived += value;
            remove => _onReceiptParsedOrderReceived -= value;
        }
        #endregion
        #region Properties
        public ReadOnlyCollection<SerialPipelineConfig> SerialPipelineConfigs => _serialPipelineConfigs.AsReadOnly();
        public ReadOnlyCollection<ISerialPipeline> SerialPipelines => _serialPipelines.AsReadOnly();
        /// <summary>
        /// Set true at the start of Listen and false at the start of Stop; the register,
        /// unregister, clear and test-write methods check it.
        /// </summary>
        public bool IsListening { get; private set; }
        #endregion

        #region Lifecycle
        public ReceiptOrderParserManager()
        {
        }
        #endregion

        #region Methods
        public void ClearPipelineConfigs()
        {
            if (IsListening)
            {
                throw new InvalidOperationException("수신(Listen)을 중지한 후에만 RegisterPipelineConfig를 호출할 수 있습니다.");
            }

            _serialPipelineConfigs.Clear();
        }
        public void RegisterPipelineConfig(SerialPipelineConfig serialPipelineConfig)
        {
            if (IsListening)
            {
                throw new InvalidOperationException("수신(Listen)을 중지한 후에만 RegisterPipelineConfig를 호출할 수 있습니다.");
            }

            _serialPipelineConfigs.Add(serialPipelineConfig);
        }

        public void UnregisterPipelineConfig(SerialPipelineConfig serialPipelineConfig)
        {
            if (IsListening)
            {
                throw new InvalidOperationException("수신(Listen)을 중지한 후에만 UnregisterPipelineConfig를 호출할 수 있습니다.");
            }

            // Removal is by reference, since SerialPipelineConfig does not override Equals; a
            // config not in the list is ignored.
            _serialPipelineConfigs.Remove(serialPipelineConfig);
        }

        public void WriteTestData(String portName, string data)
        {
            if (IsListening == false)
            {
                throw new InvalidOperationException("수신(Listen)을 시작한 후에만 Write를 호출할 수 있습니다.");
            }

            // Only the first pipeline whose listen-write port name matches exactly is used; an
            // unknown name does nothing.
            _serialPipelines.FirstOrDefault(pipe => pipe.ListenWriteSerialPortName == portName)?.WriteTestData(data);
        }

        public void WriteTestData(String portName, byte[] data)
        {
            if (IsListening == false)
            {
                throw new InvalidOperationException("수신(Listen)을 시작한 후에만 Write를 호출할 수 있습니다.");
            }

            _serialPipelines.FirstOrDefault(pipe => pipe.ListenWriteSerialPortName == portName)?.WriteTestData(data);
        }

        public void Listen()
        {
            // Any pipelines left from an earlier Listen are disposed first, so their ports are
            // free to reopen.
            _serialPipelines.ToList().ForEach(pipe => pipe.Dispose());
            _serialPipelines.Clear();

            // Set before building pipelines, so even if every pipeline fails the manager still
            // reports listening, and Stop is needed before configs can be registered, unregistered
            // or cleared.
            IsListening = true;

            var exceptionTrackingList = new List<Exception>();
            foreach (var serialPipelineConfig in _serialPipelineConfigs)
            {
                if (!serialPipelineConfig.Enabled)
                {
                    continue;
                }

                try
                {
                    var serialPipeline = new SerialPipeline(serialPipelineConfig);
                    serialPipeline.OnListenDataChunkReceived += SerialPipeline_OnListenDataChunkReceived;
                    if (serialPipeline.HasPrintWriteSerial)
                    {
                        serialPipeline.EnableCopyToPrintPort();
                    }
                    _serialPipelines.Add(serialPipeline);
                }
                catch (Exception ex)
                {
                    exceptionTrackingList.Add(ex);
                }
            }

            // The pipelines that did start stay running and listed even though this throws.
            if (exceptionTrackingList.Count > 0)
            {
                throw new AggregateException(exceptionTrackingList);
            }
        }

        public void Stop()
        {
            IsListening = false;
            foreach (var serialPipeline in _serialPipelines)
            {
                serialPipeline.OnListenDataChunkReceived -= SerialPipeline_OnListenDataChunkReceived;
                serialPipeline.Dispose();
            }
            _serialPipelines.Clear();
        }

        private void SerialPipeline_OnListenDataChunkReceived(object sender, ReceivedDataChunkEventArgs e)
        {
            if (!(sender is ISerialPipeline serialPipeline))
            {
                return;
            }

            if (String.IsNullOrEmpty(e.Data))
            {
                return;
            }

            var unfiltedReceiptDataEventArgs = new UnfilteredReceiptDataEventArgs(e.Data);
            // Raised before parsing so a subscriber can call SetNid; that Nid is then copied into
            // every parsed order from this chunk.
            _onUnfiltedDataReceived?.Invoke(serialPipeline, unfiltedReceiptDataEventArgs);

            var str = e.Data;

            str = Regex.Replace(str, PrintCommandPattern, String.Empty);
            // Removes every Unicode Other-category character (controls, format, private-use and
            // the like) except line feed, using .NET class subtraction. For example, "A\r\nB\t"
            // becomes "A\nB".
            str = Regex.Replace(str, @"[\p{C}-[\n]]", String.Empty);

            // A pipeline whose config never got a composite has no packages here, so no
            // parsed-order event is raised for its chunks.
            var packages = serialPipeline.ParserComposite?.ParserPackages ?? Enumerable.Empty<ParserPackageModel>();
            foreach (var package in packages)
            {
                var result = package.ExecuteParsing(str);
                var output = result.Results;
                // Packages that fail are skipped silently, and the next one in list order is
                // tried.
                if (!result.IsSuccess)
                {
                    continue;
                }

                // A non-numeric PackageId becomes -1. Missing or unparsable fields fall back to
                // empty text, 0 or DateTime.MinValue instead of throwing.
                var appliedPackagedId = Int32.TryParse(package.PackageId, out var packageId) ? packageId : -1;
                var validation = output.TryGetValue(ReceiptData.Validate, out var _value) ? _value : "";
                var phoneNumber = output.TryGetValue(ReceiptData.Contact, out var _value2) ? _value2 : "";
                var roadAddress = output.TryGetValue(ReceiptData.AddressNew, out var _value3) ? _value3 : "";
                var address = output.TryGetValue(ReceiptData.AddressOld, out var _value4) ? _value4 : "";
                var cost = output.TryGetValue(ReceiptData.Price, out var _value5) && Int32.TryParse(_value5, out var _value6) ? _value6 : 0;
                var calledAt = output.TryGetValue(ReceiptData.RequestDt, out var _value7) && DateTime.TryParse(_value7, out var _value8) ? _value8 : DateTime.MinValue;
                var paymentType = output.TryGetValue(ReceiptData.Payment, out var _value9) && Int32.TryParse(_value9, out var _value10) ? _value10 : 0;
                var memo = output.TryGetValue(ReceiptData.Memo, out var _value11) ? _value11 : "";

                var receiptParsedOrderEventArgs = new ReceiptParsedOrderEventArgs(
                    appliedPackagedId,
                    validation,
                    phoneNumber,
                    address,
                    roadAddress,
                    cost,
                    calledAt,
                    paymentType,
                    memo,
                    package.PackageExternCode);
                receiptParsedOrderEventArgs.SetNid(unfiltedReceiptDataEventArgs.Nid);
                // Every successful package raises this event, including ones whose result is not
                // valid.
                _onReceiptParsedOrderReceived?.Invoke(serialPipeline, receiptParsedOrderEventArgs);
                // The first valid result ends the loop. For example, if package one succeeds
                // without a phone number and package two is valid, both are raised and a third is
                // never tried.
                if (receiptParsedOrderEventArgs.IsValid)
                {
                    break;
                }
            }
        }

        public List<SerialPipelineConfig> LoadConfiguration(String filePath)
        {
            // A missing file is created holding an empty JSON list, so a first run loads zero
            // configs.
            if (!File.Exists(filePath))
            {
                var ret = new List<SerialPipelineConfig>();
                   File.WriteAllText(filePath,Newtonsoft.Json.JsonConvert.SerializeObject(ret));
            }

            string json = File.ReadAllText(filePath);
            var serialPipelineConfigs = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SerialPipelineConfig>>(json);
            // Only the first four configs in the file are kept; any beyond that are dropped.
            serialPipelineConfigs = serialPipelineConfigs.Take(4).ToList();
            
            _serialPipelineConfigs.Clear();
            _serialPipelineConfigs.AddRange(serialPipelineConfigs);
            // Returns the internal list itself, so a caller's changes to it alter the registered
            // configs directly.
            return _serialPipelineConfigs;
        }

        public void SaveConfiguration(String filePath)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(_serialPipelineConfigs);
            // Written as UTF-8 with a byte-order mark. The parser composite is marked JsonIgnore
            // and is not saved, so it must be attached again after the next load.
            File.WriteAllText(filePath, json, Encoding.UTF8);
        }

        #endregion
    }
}
