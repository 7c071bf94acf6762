/*
 * Dispatches capture events through one shared instance: copying puts the bitmap on the clipboard,
 * pinning opens a window at the given rect, saving asks for a PNG path and encodes the bitmap
 * there, and closing opens an AdsJumboWindow. Each pin or close call creates a new window, so
 * repeated calls stack windows.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Screenshots.Data;
using Screenshots.Tools.Interop;
using Screenshots.Windows;
namespace Screenshots.Controls
{
    public class ScreenshotControl
    {
        /// <summary>
        /// The single instance is created when the class is first used, and the class holds no
        /// other state.
        /// </summary>
        public static ScreenshotControl Instance { get; } = new ScreenshotControl();

        /// <summary>
        /// Carries out a toolbar or pinned-window event on the captured image; InkCanvas is drawn
        /// by no part of this library and is left unhandled.
        /// </summary>
        public void OnToolbarButtonClickedEventHandler(ScreenshotEventType type, BitmapSource bitmapSource, InteropValues.RECT rect)
        {
            switch (type)
            {
                case ScreenshotEventType.CopyToClipboard:
                    Clipboard.SetImage(bitmapSource);
                    break;
                case ScreenshotEventType.PinToScreen:
                    // Only this case uses rect; the other cases ignore it.
                    new PinToScreenWindow(bitmapSource, rect).Show();
                    break;
                case ScreenshotEventType.SaveToFolder:
                    SaveToFolder(bitmapSource);
                    break;
                case ScreenshotEventType.Closed:
                    new AdsJumboWindow().Show();
                    break;
            }
        }

        private static void SaveToFolder(BitmapSource bitmapSource)
        {
            // The suggested name holds local time to the second, so two saves within one second
            // suggest the same name.
            var dialog = new SaveFileDialog
            {
                Filter = "PNG (*.png)|*.png",
                FileName = "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png"
            };
            // ShowDialog returns a nullable bool, and cancelling gives false, so nothing is
            // written.
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            using (var stream = File.Create(dialog.FileName))
            {
                encoder.Save(stream);
            }
        }
    }
}
