/*
 * Shows a topmost window that fills the desktop work area and hosts an interstitial ad inside a
 * WinForms host element. The constructor loads the ad, hides the ad's own close button and routes
 * that button's click to Close, so every exit path goes through the same teardown. Close hides the
 * window, disposes the ad and its host, closes the window and then trims the process's memory.
 */
using System;
using System.Diagnostics;
using System.Windows;
using AdsJumboWinForm;
using Screenshots.Tools;
using Screenshots.Tools.Interop;
namespace Screenshots.Windows
{
    /// <summary>
    /// Interaction logic for AdsJumboWindow.xaml
    /// </summary>
    public partial class AdsJumboWindow : Window
    {
        private InterstitialAd _adsJumbo = new InterstitialAd();

        internal AdsJumboWindow()
        {
            InitializeComponent();
            Topmost = true;
            Left = 0;
            Top = 0;
            Width = SystemParameters.WorkArea.Width;
            Height = SystemParameters.WorkArea.Height;
            Title = Guid.NewGuid().ToString();
            AdHost.Child = _adsJumbo;
            _adsJumbo.ShowInterstitialAd("YOUR_AD_UNIT_ID");
            _adsJumbo.closeButton.Visible = false;
            _adsJumbo.closeButton.Click += CloseButton_Click;
            // Replaces the whole extended style with only the tool-window style, which keeps the
            // window off the taskbar and out of the Alt+Tab list.
            InteropMethods.SetWindowLong(WindowHelper.GetHandle(this), (int)WindowLongType.GWL_EXSTYLE,
                (IntPtr)(int)WindowStylesEx.WS_EX_TOOLWINDOW);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Close()
        {
            Hide();
            if (!_adsJumbo.IsDisposed)
            {
                _adsJumbo.Dispose();
            }

            AdHost.Child = null;
            AdHost.Dispose();
            base.Close();
            FlushMemory();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        private static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to remove as many pages as it can from
                // the working set, after the collection above has released the ad's objects.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
