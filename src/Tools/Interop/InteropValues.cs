using System.Runtime.InteropServices;
namespace Screenshots.Tools.Interop
{
    public class InteropValues
    {
        /// <summary>
        /// A Win32 RECT: the edges in screen pixels, in the layout that user32 uses.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public int Width => Right - Left;

            public int Height => Bottom - Top;
        }
    }

    internal enum WindowLongType
    {
        GWL_EXSTYLE = -20
    }

    internal enum WindowStylesEx
    {
        WS_EX_TOOLWINDOW = 0x80
    }
}
