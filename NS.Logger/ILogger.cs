using System;

namespace NS.Logger
{
    /// <summary>
    /// A log that takes exceptions and messages; entries below LoggingLevel may be dropped.
    /// </summary>
    public interface ILogger
    {
        LogSeverity LoggingLevel { get; set; }

        void WriteLog(Exception ex);

        void WriteLog(LogSeverity severity, string message);
    }
}
