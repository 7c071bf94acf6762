using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Screenshots.Controls;
using Screenshots.Data;
using Screenshots.Tools.Interop;
namespace PinExample
{
    /// <summary>
    /// Does a host's part: pins the image named on the command line at (100, 50), ends the
    /// screenshot (which shows the interstitial), and runs until the last window closes.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var application = new Application();
            var image = new BitmapImage(new Uri(Path.GetFullPath(args[0])));
            var rect = new InteropValues.RECT { Left = 100, Top = 50, Right = 100 + image.PixelWidth, Bottom = 50 + image.PixelHeight };
            ScreenshotControl.Instance.OnToolbarButtonClickedEventHandler(ScreenshotEventType.PinToScreen, image, rect);
            ScreenshotControl.Instance.OnToolbarButtonClickedEventHandler(ScreenshotEventType.Closed, image, rect);
            application.Run();
        }
    }
}
