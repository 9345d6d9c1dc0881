using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CCMUI
{
    /// <summary>
    /// Flashes a window's caption and task bar button to draw the user's attention (user32 FlashWindowEx).
    /// </summary>
    public static class FlashWindow
    {
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes until the window comes to the foreground.
        /// </summary>
        public static bool Flash(Form form)
        {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            info.uCount = uint.MaxValue;
            return FlashWindowEx(ref info);
        }
    }
}
