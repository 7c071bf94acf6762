/*
 * Declares the user32 and kernel32 calls behind window-style changes and the global mouse hook,
 * with a wrapper that picks the SetWindowLong entry point by pointer size.
 */
using System;
using System.Runtime.InteropServices;
namespace Screenshots.Tools.Interop
{
    internal static class InteropMethods
    {
        /// <summary>
        /// Windows calls this signature for each hooked event, so callers must keep the delegate
        /// referenced while the hook is installed.
        /// </summary>
        internal delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(IntPtr hWnd, int index, int value);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int index, IntPtr value);

        /// <summary>
        /// SetWindowLongPtr in a 64-bit process; a 32-bit user32 has only SetWindowLong.
        /// </summary>
        internal static IntPtr SetWindowLong(IntPtr hWnd, int index, IntPtr value)
        {
            // In a 32-bit process ToInt32 narrows the value without loss, since pointers are four
            // bytes there, and the returned int is widened back.
            return IntPtr.Size == 8
                ? SetWindowLongPtr64(hWnd, index, value)
                : new IntPtr(SetWindowLong32(hWnd, index, value.ToInt32()));
        }

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr SetWindowsHookEx(int hookType, HookProc hookProc, IntPtr module, uint threadId);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool UnhookWindowsHookEx(IntPtr hook);

        [DllImport("user32.dll")]
        internal static extern IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetModuleHandle(string moduleName);
    }
}
