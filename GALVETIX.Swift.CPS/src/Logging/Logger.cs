/*
 * Static facade over one log4net logger that the rest of the application uses for error, warning
 * and debug entries. Each method forwards directly to the ILog call of the same level.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.CPS.Logging {
    internal static class Logger {
        private static readonly ILog m_log;

        static Logger() {
            // Inside the static constructor, GetCurrentMethod().DeclaringType is Logger, so
            // entries carry this class's logger name and follow the log4net configuration for it.
            m_log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        }

        internal static void WriteError(string errorMessage) {
            m_log.Error(errorMessage);
        }

        internal static void WriteError(string errorMessage, Exception handledException) {
            m_log.Error(errorMessage, handledException);
        }

        internal static void WriteWarning(string warningMessage) {
            m_log.Warn(warningMessage);
        }

        internal static void WriteWarning(ValidationInfo validationInfo) {
            // Logs the text of GetActualValidationMessage at warning level.
            WriteWarning(validationInfo.GetActualValidationMessage().ToString());
        }

        internal static void WriteWarning(string warningMessage, Exception handledException) {
            m_log.Warn(warningMessage, handledException);
        }

        internal static void WriteDebug(string message) {
            m_log.Debug(message);
        }

        internal static void WriteDebug(string message, Exception exception) {
            m_log.Debug(message, exception);
        }
    }
}
