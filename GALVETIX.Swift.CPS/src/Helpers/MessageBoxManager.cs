using System;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.MessageBox;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// The program's short forms of the message box (SwiftMessageBoxManager): an error, a warning
    /// or an information with its title, a warning that asks OK or Cancel, and an exception (logged,
    /// its message shown as an error).
    /// </summary>
    public static class MessageBoxManager
    {
        public static void ShowError(string message)
        {
            SwiftMessageBoxManager.ShowMessageBox(message, SwiftMessageBoxType.Error, Resources._msg_Title_Error, SwiftMessageBoxButtons.OnlyOK);
        }

        public static void ShowWarning(string message)
        {
            SwiftMessageBoxManager.ShowMessageBox(message, SwiftMessageBoxType.Warning, Resources._msg_Title_Warning, SwiftMessageBoxButtons.OnlyOK);
        }

        public static void ShowInfo(string message)
        {
            SwiftMessageBoxManager.ShowMessageBox(message, SwiftMessageBoxType.Information, Resources._msg_Title_Information, SwiftMessageBoxButtons.OnlyOK);
        }

        /// <summary>
        /// True when the user goes on (OK), false when not.
        /// </summary>
        public static bool? ShowWarningReq(string message)
        {
            return SwiftMessageBoxManager.ShowMessageBox(message, SwiftMessageBoxType.Warning, Resources._msg_Title_Warning, SwiftMessageBoxButtons.OkAndCancel) == SwiftMessageBoxResult.OK;
        }

        public static void ShowException(Exception exception)
        {
            Logger.WriteError(exception.Message, exception);
            ShowError(exception.Message);
        }
    }
}
