using System;
using Screenshots.Data;
using Screenshots.Tools.Interop;
namespace Screenshots.Tools
{
    /// <summary>
    /// A global low-level mouse hook shared by every pinned window: the calls are counted, so the
    /// first Start installs the hook and the last Stop removes it.
    /// </summary>
    internal static class MouseHook
    {
        private const int WH_MOUSE_LL = 14;

        // Held in a field so the delegate that Windows calls is not collected while hooked.
        private static readonly InteropMethods.HookProc _hookProc = HookCallback;
        private static IntPtr _hookId = IntPtr.Zero;
        private static int _startCount;

        public static event EventHandler<MouseHookEventArgs> StatusChanged;

        public static void Start()
        {
            if (_startCount++ == 0)
            {
                _hookId = InteropMethods.SetWindowsHookEx(WH_MOUSE_LL, _hookProc, InteropMethods.GetModuleHandle(null), 0);
            }
        }

        public static void Stop()
        {
            if (_startCount > 0 && --_startCount == 0)
            {
                InteropMethods.UnhookWindowsHookEx(_hookId);
                _hookId = IntPtr.Zero;
            }
        }

        private static IntPtr HookCallback(int code, IntPtr wParam, IntPtr lParam)
        {
            if (code >= 0)
            {
                StatusChanged?.Invoke(null, new MouseHookEventArgs { MessageType = (MouseHookMessageType)wParam.ToInt32() });
            }
            return InteropMethods.CallNextHookEx(_hookId, code, wParam, lParam);
        }
    }
}
