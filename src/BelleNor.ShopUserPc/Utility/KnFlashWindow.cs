/*
 * Flashes a form's caption and taskbar button through the user32 FlashWindowEx call, stopping
 * after the given count or once the window comes to the foreground.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.Utility
{
    /// <summary>
    /// 작업 표시줄 버튼 깜빡임 (FlashWindowEx)
    /// </summary>
    public static class KnFlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        public static bool Flash(Form _form, int _count)
        {
            // Without a handle there is nothing to flash, so false is returned and user32 is never
            // called.
            if (_form == null || !_form.IsHandleCreated)
                return false;
            FLASHWINFO info = new FLASHWINFO
            {
                hwnd = _form.Handle,
                dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG,
                uCount = (uint)_count,
                dwTimeout = 0
            };
            // cbSize can only be filled in once the struct exists, and the call expects it to
            // match the struct's size.
            info.cbSize = (uint)Marshal.SizeOf(info);
            try
            {
                return FlashWindowEx(ref info);
            }
            catch (Exception)
            {
                // user32 이 없는 환경 (Mono): 깜빡임 없이 진행
                return false;
            }
        }
    }
}
