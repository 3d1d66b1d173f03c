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
            NONE = 0,
            SHOW_MESSAGE = 1 << 0,          // 메시지 표시
            EXIT_CLIENT = 1 << 1,           // 표시 후 클라이언트 종료
        }
    }
}
