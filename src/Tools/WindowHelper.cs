using System;
using System.Windows;
using System.Windows.Interop;
namespace Screenshots.Tools
{
    internal static class WindowHelper
    {
        /// <summary>
        /// The window's HWND, created now if the window has none yet (it is not shown).
        /// </summary>
        public static IntPtr GetHandle(Window window)
        {
            return new WindowInteropHelper(window).EnsureHandle();
        }
    }
}
