/*
 * Implements ILogger by sending each entry both to log4net through Logger and to an inner
 * LoggerEmpty instance, which also holds LoggingLevel.
 */
using System;
using NS.Logger;
using GALVETIX.Swift.CPS.Logging;

namespace GALVETIX.Swift.CPS.Logging
{
    public class TwinLogger : ILogger
    {
        private ILogger m_enterpiseLogger = new LoggerEmpty();

        public TwinLogger(string logFile, LogSeverity logSeverityLevel)
        {
        }

        public LogSeverity LoggingLevel
        {
            get { return m_enterpiseLogger.LoggingLevel; }
            set { m_enterpiseLogger.LoggingLevel = value; }
        }

        public void WriteLog(Exception ex)
        {
            if (ex != null)
            {
                Logger.WriteError(ex.Message, ex);
                m_enterpiseLogger.WriteLog(ex);
            }
        }

        public void WriteLog(LogSeverity severity, string message)
        {
            // The log4net copy is written at error level whatever the severity; only the inner
            // logger receives the severity.
            Logger.WriteError(message);
            m_enterpiseLogger.WriteLog(severity, message);
        }
    }
}
