using System;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;

namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces
{
    /// <summary>
    /// The pipeline derives from IDisposable, so whoever creates one must dispose it when finished.
    /// </summary>
    public interface ISerialPipeline : IDisposable
    {
        /// <summary>
        /// 监听端口名称
        /// </summary>
        string ListenWriteSerialPortName { get; }

        /// <summary>
        /// 监听端口名称
        /// </summary>
        string ListenReadSerialPortName { get; }

        /// <summary>
        /// 快速打印端口名称
        /// </summary>
        string PrintWriteSerialPortName { get; }

        /// <summary>
        /// 启用到打印端口的转发
        /// </summary>
        bool CopyToPrintSerialEnabled { get; }

        /// <summary>
        /// 是否存在打印串口
        /// </summary>
        bool HasPrintWriteSerial { get; }

        /// <summary>
        /// 解析组件
        /// </summary>
        ReceiptParserComposite ParserComposite { get; }

        /// <summary>
        /// 监听到数据块
        /// </summary>
        event EventHandler<ReceivedDataChunkEventArgs> OnListenDataChunkReceived;

        /// <summary>
        /// 打印到数据块
        /// </summary>
        event EventHandler<ReceivedDataChunkEventArgs> OnPrintDataChunkReceived;

        /// <summary>
        /// Whether a print port exists is reported separately by HasPrintWriteSerial, so turning
        /// forwarding on does not by itself mean a print port is present.
        /// </summary>
        void EnableCopyToPrintPort();

        /// <summary>
        /// Counterpart of EnableCopyToPrintPort; CopyToPrintSerialEnabled exposes the current
        /// setting.
        /// </summary>
        void DisableCopyToPrintPort();

        /// <summary>
        /// 写入测试数据
        /// </summary>
        void WriteTestData(string data);

        /// <summary>
        /// 写入测试数据（字节）
        /// </summary>
        void WriteTestData(byte[] data);
    }
}
