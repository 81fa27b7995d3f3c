using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace NS.AppFramework.Helpers
{
    /// <summary>
    /// Window settings that WPF itself does not offer.
    /// </summary>
    public static class WindowHelper
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Takes the maximize button (and so maximizing) from the window, or gives it back. A
        /// window whose handle does not exist yet gets it as soon as the handle is made.
        /// </summary>
        public static void SetDisableMaximizeButton(this Window window, bool disable)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            if (handle == IntPtr.Zero)
            {
                window.SourceInitialized += (sender, e) => SetDisableMaximizeButton(window, disable);
                return;
            }
            int style = GetWindowLong(handle, GWL_STYLE);
            SetWindowLong(handle, GWL_STYLE, disable ? style & ~WS_MAXIMIZEBOX : style | WS_MAXIMIZEBOX);
        }
    }
}
