using System;


namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// ObjSystemMessageToClient 의 빠진 조각 : option_flag 비트 정의
    /// </summary>
    public partial class ObjSystemMessageToClient
    {
        /// <summary>
        /// 시스템 메시지 옵션 (option_flag 비트)
        /// </summary>
        [Flags]
        public enum OPTION_FLAG
        {
        }
    }
}
