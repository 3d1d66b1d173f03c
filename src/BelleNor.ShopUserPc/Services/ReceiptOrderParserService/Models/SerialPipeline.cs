/*
 * Relays text arriving on a listen-read serial port to subscribers and, when copying is enabled,
 * to a separate print port. It can also push test data out through a listen-write port. A
 * single-slot semaphore is shared by the test writers and the data-received handler, so a write
 * and a read never overlap. A cancellation token set by Dispose stops handlers that are waiting
 * and copy tasks that have not started yet.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models
{
    using System;
    using System.Linq;
    using System.IO.Ports;
    using System.Threading;
    using System.Threading.Tasks;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Extensions;
    using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;

    public class SerialPipeline : ISerialPipeline, IDisposable
    {
        #region Fields
        /// <summary>
        /// Created with one slot in the constructor. It serializes both WriteTestData overloads and
        /// OnListenReadDataReceived.
        /// </summary>
        private readonly SemaphoreSlim _streamAccessLocker;

        private readonly ReceiptParserComposite _receiptParserBill;

        private readonly SerialPort _listenWriteSerialPort, _listenReadSerialPort, _printWriteSerialPort;

        private readonly SerialPipelineConfig _serialPipelineConfig;
        private EventHandler<ReceivedDataChunkEventArgs> _onListenDataChunkReceived;
        private EventHandler<ReceivedDataChunkEventArgs> _onPrintDataChunkReceived;

        #endregion
        #region Properties
        public string ListenWriteSerialPortName => _listenWriteSerialPort.PortName;
        public string ListenReadSerialPortName => _listenReadSerialPort.PortName;
        public string PrintWriteSerialPortName => _printWriteSerialPort.PortName;
        /// <summary>
        /// PrintWriteSerialPortName reads from this port, so it is only usable when this is true.
        /// </summary>
        public bool HasPrintWriteSerial => _printWriteSerialPort != null;
        /// <summary>
        /// Starts false and can become true only through EnableCopyToPrintPort when a print port
        /// exists.
        /// </summary>
        public bool CopyToPrintSerialEnabled { get; private set; }
        public ReceiptParserComposite ParserComposite => _receiptParserBill;
        #endregion
        #region Events
        public event EventHandler<ReceivedDataChunkEventArgs> OnListenDataChunkReceived
        {
            add => _onListenDataChunkReceived += value;
            remove => _onListenDataChunkReceived -= value;
        }

        /// <summary>
        /// Subscribing the same delegate twice keeps a single entry, so it is called once per
        /// raise. Removing a handler that is not subscribed does nothing.
        /// </summary>
        public event EventHandler<ReceivedDataChunkEventArgs> OnPrintDataChunkReceived
        {
            add
            {
                if (_onPrintDataChunkReceived == null
                    || !_onPrintDataChunkReceived.GetInvocationList().Contains(value))
                {
                    _onPrintDataChunkReceived += value;
                }
            }
            remove
            {
                if (_onPrintDataChunkReceived != null
                    && _onPrintDataChunkReceived.GetInvocationList().Contains(value))
                {
                    _onPrintDataChunkReceived -= value;
                }
            }
        }

        #endregion
        /// <summary>
        /// Cancelled by Dispose. It wakes handlers blocked on the semaphore or the timeout wait,
        /// and it stops print-copy tasks that are still queued.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Makes background copies to the print port run one at a time, because each copy opens and
        /// then closes the port.
        /// </summary>
        private object _locker = new object();

        #region Life Cycle

        /// <summary>
        /// The listen-write and listen-read configs are required, and the print config may be null.
        /// Only the listen-read port is opened here. The two write ports open lazily on first use.
        /// </summary>
        public SerialPipeline(SerialPipelineConfig serialPipelineConfig)
        {
            _serialPipelineConfig = serialPipelineConfig;
            _streamAccessLocker = new SemaphoreSlim(1);
            _receiptParserBill = serialPipelineConfig.ReceiptParserBill;
            _listenWriteSerialPort = serialPipelineConfig.ListenWriteSerialConfig.CreateSerialPort();
            _listenReadSerialPort = serialPipelineConfig.ListenReadSerialConfig.CreateSerialPort();
            _printWriteSerialPort = serialPipelineConfig.PrintWriteSerialConfig?.CreateSerialPort();

            // The handler is attached before Open, so no DataReceived event raised after opening
            // is missed.
            _listenReadSerialPort.DataReceived += OnListenReadDataReceived;
            _listenReadSerialPort.Open();

            // Runs on a background task so the constructor does not block. It drops whatever is
            // buffered, then reads and discards one line. ReadLine blocks until a newline arrives
            // or ReadTimeout expires, and any exception, including a timeout, is swallowed.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    _listenReadSerialPort.DiscardInBuffer();
                    _listenReadSerialPort.DiscardOutBuffer();
                    _listenReadSerialPort.BaseStream.Flush();
                    _listenReadSerialPort.ReadLine();
                }
                catch
                {
                }
            });
        }
        #endregion
        #region Methods
        /// <summary>
        /// Null or empty text is ignored. The semaphore makes the write wait while a received chunk
        /// is being handled, and the port is opened on first use.
        /// </summary>
        public void WriteTestData(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            _streamAccessLocker.Wait();
            try
            {
                if (!_listenWriteSerialPort.IsOpen)
                {
                    _listenWriteSerialPort.Open();
                }
                _listenWriteSerialPort.Write(data);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _streamAccessLocker.Release();
            }
        }

        /// <summary>
        /// Same flow as the string overload, but only a zero-length array is skipped.
        /// </summary>
        public void WriteTestData(byte[] data)
        {
            if (data.Length ==0)
            {
                return;
            }

            _streamAccessLocker.Wait();
            try
            {
                if (!_listenWriteSerialPort.IsOpen)
                {
                    _listenWriteSerialPort.Open();
                }
                _listenWriteSerialPort.Write(data);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _streamAccessLocker.Release();
            }
        }

        public void EnableCopyToPrintPort()
        {
            if (_printWriteSerialPort == null)
            {
                return;
            }
            CopyToPrintSerialEnabled = true;
        }

        /// <summary>
        /// Besides clearing the flag, this closes the print port if it is open. Without a print
        /// port it does nothing.
        /// </summary>
        public void DisableCopyToPrintPort()
        {
            if (_printWriteSerialPort == null)
            {
                return;
            }

            if (_printWriteSerialPort.IsOpen)
            {
                _printWriteSerialPort.Close();
            }
            CopyToPrintSerialEnabled = false;
        }


        #endregion
        /// <summary>
        /// Runs on the serial port's event thread. If Dispose has already cancelled the token, Wait
        /// throws OperationCanceledException instead of entering.
        /// </summary>
        private void OnListenReadDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            _streamAccessLocker.Wait(_cancellationTokenSource.Token);
            try
            {
                // 기다리는 동안 Stop/Listen 이 파이프라인을 닫았으면 (Dispose) 닫힌 포트를 읽지 않고 끝낸다
                if (_cancellationTokenSource.Token.WaitHandle.WaitOne(_serialPipelineConfig.ListenReadSerialConfig.ReadTimeout))
                {
                    return;
                }

                string data = _listenReadSerialPort.ReadExisting();
                var eventArgs = new ReceivedDataChunkEventArgs(data, DateTime.Now);
                // The copy runs on its own task, so subscribers are notified without waiting for
                // the print port.
                if (CopyToPrintSerialEnabled)
                {
                    Task.Factory.StartNew(() =>
                    {
                        lock (_locker) PrintReceivedData(data);
                    }, _cancellationTokenSource.Token);
                }

                _onListenDataChunkReceived?.Invoke(this, eventArgs);
            }
            finally
            {
                _streamAccessLocker.Release();
            }
        }

        /// <summary>
        /// The port is opened, given the text plus the port's NewLine, and closed in finally on
        /// every call. Write or open failures are swallowed, so a copy can be lost silently.
        /// </summary>
        private void PrintReceivedData(string data)
        {
            try
            {
                if (_printWriteSerialPort == null)
                {
                    return;
                }
                if (!_printWriteSerialPort.IsOpen)
                {
                    _printWriteSerialPort?.Open();
                }

                _printWriteSerialPort?.WriteLine(data);
            }
            catch
            {
            }
            finally
            {
                _printWriteSerialPort?.Close();
            }
        }

        /// <summary>
        /// The token is cancelled first so that handlers blocked on the semaphore or the timeout
        /// wait return before the ports close. The handler is detached before Close so no new chunk
        /// starts on a closing port.
        /// </summary>
        public void Dispose()
        {
            _cancellationTokenSource.Cancel();

            _listenReadSerialPort.DataReceived -= OnListenReadDataReceived;
            _listenReadSerialPort.DiscardInBuffer();
            _listenReadSerialPort.DiscardOutBuffer();

            _listenWriteSerialPort?.Close();
            _listenReadSerialPort?.Close();
            _printWriteSerialPort?.Close();

            _listenWriteSerialPort?.Dispose();
            _listenReadSerialPort?.Dispose();
            _printWriteSerialPort?.Dispose();
        }
    }
}
