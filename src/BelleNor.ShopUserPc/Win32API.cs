/*
 * Declares the WM_COPYDATA message number and its payload layout, used to pass data between
 * processes.
 */
using System;
using System.Runtime.InteropServices;

namespace BelleNor.ShopUserPc
{
    /// <summary>
    /// 프로세스 간 WM_COPYDATA 메시지
    /// </summary>
    public static class Win32API
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// Marshaled as an ANSI string pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
