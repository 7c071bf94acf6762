/*
 * Pins a captured screen region as an image window placed exactly over the area it was taken from.
 * The image is the window background, and the window can be dragged with the left mouse button.
 * Copy, save and close come either from the context menu or from Ctrl+C, Ctrl+S and Escape. Copy
 * and save are forwarded with the image and its capture rectangle to the shared screenshot control
 * instance. A global mouse hook runs between Loaded and Closed, and on load the border flashes
 * through a short sequence of colors.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Screenshots.Controls;
using Screenshots.Data;
using Screenshots.Tools;
using Screenshots.Tools.Interop;
namespace Screenshots.Windows
{
    /// <summary>
    /// Interaction logic for PinToScreenWindow.xaml
    /// </summary>
    public partial class PinToScreenWindow : Window
    {
        private IntPtr _hWnd;
        /// <summary>
        /// Capture rectangle passed in at construction. It is only assigned there, so dragging the
        /// window does not change what is forwarded with copy or save.
        /// </summary>
        private InteropValues.RECT _rect;
        private readonly BitmapSource _bitmapSource;

        internal PinToScreenWindow(BitmapSource bitmapSource, InteropValues.RECT rect)
        {
            InitializeComponent();
            _bitmapSource = bitmapSource;
            _rect = rect;
            _hWnd = WindowHelper.GetHandle(this);
            // The window is grown by the border on every side so that the image area lines up with
            // the captured rectangle. For example, a rect Left of 100 with a left border of 2
            // gives a window Left of 98, and the Width becomes rect.Width plus both side borders.
            Top = rect.Top - BorderThickness.Top;
            Left = rect.Left - BorderThickness.Left;
            Width = rect.Width + BorderThickness.Left + BorderThickness.Right;
            Height = rect.Height + BorderThickness.Top + BorderThickness.Bottom;
            PreviewMouseMove += PinToScreenWindow_PreviewMouseMove;
            PreviewKeyDown += PinToScreenWindow_PreviewKeyDown;
            Background = new ImageBrush(bitmapSource);
            Loaded += PinToScreenWindow_Loaded;
            Closed += PinToScreenWindow_Closed;
            // Binds the context menu to this window so that its bindings resolve against it.
            ContextMenu.DataContext = this;
        }

        private void ContextMenuItem_Clicked(object sender, RoutedEventArgs e)
        {
            // The clicked item's Tag carries the action. A Tag that is not a
            // PinWindowContextMenuType, or one that is None, leaves the window unchanged.
            var item = (sender as FrameworkElement).Tag;
            if (item is PinWindowContextMenuType type)
            {
                switch (type)
                {
                    case PinWindowContextMenuType.None:
                        break;
                    case PinWindowContextMenuType.CopyToClipboard:
                        ScreenshotEventHandle(ScreenshotEventType.CopyToClipboard);
                        break;
                    case PinWindowContextMenuType.SaveToFolder:
                        ScreenshotEventHandle(ScreenshotEventType.SaveToFolder);
                        break;
                    case PinWindowContextMenuType.Closed:
                        Close();
                        break;
                }
            }
        }

        private void PinToScreenWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // The modifier check is an exact match, so Ctrl+Shift+C or Ctrl+Alt+S fall through
                // and do nothing.
                case Key.C when e.KeyboardDevice.Modifiers == ModifierKeys.Control:
                    ScreenshotEventHandle(ScreenshotEventType.CopyToClipboard);
                    break;
                case Key.S when e.KeyboardDevice.Modifiers == ModifierKeys.Control:
                    ScreenshotEventHandle(ScreenshotEventType.SaveToFolder);
                    break;
                case Key.Escape:
                    Close();
                    break;
            }
        }

        private void PinToScreenWindow_Loaded(object sender, RoutedEventArgs e)
        {
            StartHooks();
            // Flashes the border red, yellow, green and finally dark blue in 150 ms steps on a
            // worker thread. Each brush change is marshalled through the dispatcher because the
            // window's properties can only be set on the UI thread.
            var task = new Task(() =>
            {
                Thread.Sleep(150);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                });
                Thread.Sleep(150);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 0));
                });
                Thread.Sleep(150);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 0, 255, 0));
                });
                Thread.Sleep(150);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 0, 0, 50));
                });
            });
            task.Start();
        }

        private void PinToScreenWindow_Closed(object sender, EventArgs e)
        {
            // Pairs with StartHooks in Loaded so that the global hook and its subscription do not
            // outlive the window.
            StopHooks();
        }

        private void PinToScreenWindow_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void StopHooks()
        {
            MouseHook.Stop();
            MouseHook.StatusChanged -= MouseHook_StatusChanged;
        }

        private void StartHooks()
        {
            MouseHook.Start();
            MouseHook.StatusChanged += MouseHook_StatusChanged;
        }

        private void MouseHook_StatusChanged(object sender, MouseHookEventArgs e)
        {
            switch (e.MessageType)
            {
                case MouseHookMessageType.MouseMove:
                case MouseHookMessageType.LeftButtonDown:
                case MouseHookMessageType.LeftButtonUp:
                case MouseHookMessageType.LeftButtonDoubleDown:
                case MouseHookMessageType.RightButtonDown:
                case MouseHookMessageType.RightButtonUp:
                    break;
            }
        }

        private void ScreenshotEventHandle(ScreenshotEventType type)
        {
            // Closed is handled here. Every other type goes to the shared control with the pinned
            // image and its original capture rectangle.
            if (type == ScreenshotEventType.Closed)
            {
                Close();
            }
            else
            {
                ScreenshotControl.Instance.OnToolbarButtonClickedEventHandler(type, _bitmapSource, _rect);
            }
        }
    }
}
