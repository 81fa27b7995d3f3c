using System;

namespace NS.Logger
{
    /// <summary>
    /// A log that keeps nothing: the logger used where no other is given.
    /// </summary>
    public class LoggerEmpty : ILogger
    {
        public LogSeverity LoggingLevel { get; set; }

        public void WriteLog(Exception ex)
        {
        }

        public void WriteLog(LogSeverity severity, string message)
        {
        }
    }
}
