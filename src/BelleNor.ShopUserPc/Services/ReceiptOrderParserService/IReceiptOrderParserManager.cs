using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
using Microsoft.Win32;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;

namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService
{
    /// <summary>
    /// 小票订单解析服务封装类
    /// </summary>
    public interface IReceiptOrderParserManager
    {
        //小票解析管道配置
        ReadOnlyCollection<SerialPipelineConfig> SerialPipelineConfigs { get; }
        //串口调试管道列表
        ReadOnlyCollection<ISerialPipeline> SerialPipelines { get; }
        //原始数据接收事件(原样传递，未经过滤)
        event EventHandler<UnfilteredReceiptDataEventArgs> OnUnfiltedDataReceived;
        //成功接收订单数据
        event EventHandler<ReceiptParsedOrderEventArgs> OnReceiptParsedOrderReceived;
        /// <summary>
        /// 清除所有的管道配置
        /// </summary>
        void ClearPipelineConfigs();

        /// <summary>
        /// 注册管道配置
        /// </summary>
        /// <param name="serialPipelineConfig">管道配置对象</param>
        void RegisterPipelineConfig(SerialPipelineConfig serialPipelineConfig);

        /// <summary>
        /// 反注册管道配置
        /// </summary>
        void UnregisterPipelineConfig(SerialPipelineConfig serialPipelineConfig);

        /// <summary>
        /// 开启监听，包括的动作如下
        /// 1.调用解析对象进行解析
        /// 2.如果有配置其他口转发端口，那么则转发
        /// </summary>
        void Listen();

        /// <summary>
        /// 停止串口监听
        /// </summary>
        void Stop();

        /// <summary>
        /// 写入测试数据到串口
        /// </summary>
        void WriteTestData(string portName, string data);

        /// <summary>
        /// 写入测试数据到串口（字节）
        /// </summary>
        void WriteTestData(string portName, byte[] data);

        /// <summary>
        /// 保存当前配置到文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        void SaveConfiguration(string filePath);

        /// <summary>
        /// 从文件加载配置
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>加载的配置列表</returns>
        List<SerialPipelineConfig> LoadConfiguration(string filePath);
    }
}
