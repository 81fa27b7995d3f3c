/*
 * Shows message boxes on top of the main window using the resource culture. Each call sets
 * IsMessageBoxShowing and raises MessageBoxOpening before the box appears, then clears the flag
 * and raises MessageBoxClosing after it is dismissed.
 */
using System.Windows;
using GALVETIX.Swift.MessageBox;
using GALVETIX.Swift.CPS.Properties;

namespace GALVETIX.Swift.CPS.Helpers
{
    internal delegate void SwiftMessageBoxOpeningEventHandler();
    internal delegate void SwiftMessageBoxClosingEventHandler();

    public static class SwiftMessageBoxManager
    {
        /// <summary>
        /// This is a plain flag, not a count: it is set to true before every box and to false after
        /// every box.
        /// </summary>
        public static bool IsMessageBoxShowing;

        internal static event SwiftMessageBoxOpeningEventHandler MessageBoxOpening;
        /// <summary>
        /// This uses the opening delegate type, which has the same empty signature as the closing
        /// delegate.
        /// </summary>
        internal static event SwiftMessageBoxOpeningEventHandler MessageBoxClosing;

        private static void OnMessageBoxOpening()
        {
            var handler = MessageBoxOpening;
            if (handler != null)
            {
                handler();
            }
        }

        private static void OnMessageBoxClosing()
        {
            var handler = MessageBoxClosing;
            if (handler != null)
            {
                handler();
            }
        }

        

        /// <summary>
        /// When no buttons are given, only the OK button is shown.
        /// </summary>
        internal static SwiftMessageBoxResult ShowMessageBox(string text, SwiftMessageBoxType messageBoxType, string title, SwiftMessageBoxButtons buttons = SwiftMessageBoxButtons.OnlyOK)
        {
            IsMessageBoxShowing = true;
            OnMessageBoxOpening();

            // This initial OK value is always overwritten by the Show call in either branch.
            var result = SwiftMessageBoxResult.OK;

            // On the UI thread the box is shown directly. From any other thread, Dispatcher.Invoke
            // blocks until the box closes, so the closure has assigned result before execution
            // continues.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                result = MessageBox.MessageBox.Show(text, messageBoxType, title, buttons,
                    Application.Current.MainWindow, Resources.Culture);
            }
            else
            {
                Application.Current.Dispatcher.Invoke(() => result =
                    MessageBox.MessageBox.Show(text, messageBoxType, title, buttons,
                        Application.Current.MainWindow, Resources.Culture));
            }

            // The flag is cleared and MessageBoxClosing is raised only after Show returns; if Show
            // throws, neither happens.
            IsMessageBoxShowing = false;

            OnMessageBoxClosing();
            return result;
        }

        internal static SwiftMessageBoxResult ShowMessageBoxWithAdditionalContent(string text, SwiftMessageBoxType messageBoxType, string title, SwiftMessageBoxButtons buttons, FrameworkElement additionalControl)
        {
            IsMessageBoxShowing = true;
            OnMessageBoxOpening();

            // Unlike ShowMessageBox, this call does not marshal to the dispatcher, so the caller
            // must already be on the UI thread.
            var result = MessageBox.MessageBox.Show(text, messageBoxType, title, buttons, Application.Current.MainWindow, Resources.Culture, additionalControl);

            IsMessageBoxShowing = false;

            OnMessageBoxClosing();
            return result;
        }
    }
}
