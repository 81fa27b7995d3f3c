using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Common
{
    /// <summary>
    /// Application-wide values that the libraries read.
    /// </summary>
    public static class Base
    {
        private static object s_mainApplicationWindow;

        /// <summary>
        /// The culture the user interface is shown in.
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }

        /// <summary>
        /// Set by the program when it runs in its debug mode; controls then show their debug tools.
        /// </summary>
        public static bool IsDebugMode { get; set; }

        /// <summary>
        /// True while a designer, not the program, creates the controls.
        /// </summary>
        public static bool IsInDesignMode
        {
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }

        /// <summary>
        /// The program's main window, which owns dialogs that find no window of their own; the
        /// application's main window while the program has set none.
        /// </summary>
        public static object MainApplicationWindow
        {
            get
            {
                if (s_mainApplicationWindow == null && Application.Current != null)
                {
                    return Application.Current.MainWindow;
                }
                return s_mainApplicationWindow;
            }
            set { s_mainApplicationWindow = value; }
        }

        /// <summary>
        /// Logs the exception and tells the user of it; with <paramref name="showDetails"/> the
        /// message holds the whole exception, else its message only.
        /// </summary>
        public static void ShowException(Exception exception, object owner, bool showDetails)
        {
            Logger.WriteLog(exception);
            MessageBox.ShowDialogErrorMessage(showDetails ? exception.ToString() : exception.Message, owner);
        }

        /// <summary>
        /// The message box of the libraries. The program hands in its own box through
        /// <see cref="Implementation"/>; while it has none, the system message box is shown.
        /// </summary>
        public static class MessageBox
        {
            public static IMessageBox Implementation { get; set; }

            public static void ShowDialogErrorMessage(string errorText, object parent)
            {
                if (Implementation != null && !Implementation.IsEmpty)
                {
                    Implementation.ShowDialogErrorMessage(errorText, parent);
                    return;
                }
                ShowMessage(errorText, null, EnumMsgIcons.Error, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, parent);
            }

            public static IMessageBoxState ShowMessage(string message, string title = null, EnumMsgIcons icon = EnumMsgIcons.Information,
                EnumMessageDialogMode mode = EnumMessageDialogMode.Modal, EnumMsgBtns btns = EnumMsgBtns.OK, object owner = null)
            {
                if (Implementation != null && !Implementation.IsEmpty)
                {
                    return Implementation.ShowMessage(message, title, icon, mode, btns, owner);
                }

                MessageBoxButton buttons = btns == EnumMsgBtns.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK;
                MessageBoxImage image;
                switch (icon)
                {
                    case EnumMsgIcons.Question:
                        image = MessageBoxImage.Question;
                        break;
                    case EnumMsgIcons.Warning:
                        image = MessageBoxImage.Warning;
                        break;
                    case EnumMsgIcons.Error:
                    case EnumMsgIcons.RedError:
                    case EnumMsgIcons.critical:
                        image = MessageBoxImage.Error;
                        break;
                    default:
                        image = MessageBoxImage.Information;
                        break;
                }

                Window ownerWindow = findWindow(owner);
                MessageBoxResult answer = ownerWindow != null
                    ? System.Windows.MessageBox.Show(ownerWindow, message, title ?? string.Empty, buttons, image)
                    : System.Windows.MessageBox.Show(message, title ?? string.Empty, buttons, image);
                return new State(answer == MessageBoxResult.OK || answer == MessageBoxResult.Yes);
            }

            private static Window findWindow(object owner)
            {
                Window window = owner as Window;
                if (window == null && owner is DependencyObject)
                {
                    window = Window.GetWindow((DependencyObject)owner);
                }
                return window ?? MainApplicationWindow as Window;
            }

            private class State : IMessageBoxState
            {
                public State(bool? result)
                {
                    Result = result;
                }

                public bool? Result { get; private set; }
            }
        }

        /// <summary>
        /// The log of the libraries: entries go to the trace listeners the program configures.
        /// </summary>
        public static class Logger
        {
            public static void WriteLog(Exception exception)
            {
                Trace.TraceError(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, exception));
            }

            public static void WriteLog(NS.Logger.LogSeverity severity, string message)
            {
                // Formatted here: a listener gets the message form of TraceEvent, one entry at its level.
                message = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
                switch (severity)
                {
                    case NS.Logger.LogSeverity.Error:
                        Trace.TraceError(message);
                        break;
                    case NS.Logger.LogSeverity.Warning:
                        Trace.TraceWarning(message);
                        break;
                    default:
                        Trace.TraceInformation(message);
                        break;
                }
            }
        }
    }
}
