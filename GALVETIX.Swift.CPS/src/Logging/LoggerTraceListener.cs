/*
 * Routes System.Diagnostics trace output into log4net. Trace events go to the log4net level of
 * matching severity, activity events are dropped, and plain Write and WriteLine text goes through
 * Logger as errors. Every override swallows its own exceptions, so a logging failure never reaches
 * the code being traced.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using log4net;

namespace GALVETIX.Swift.CPS.Logging {
    public class LoggerTraceListener : TraceListener {
        /// <summary>
        /// Named after this listener's type, so TraceEvent entries use a different logger name than
        /// Write and WriteLine, which go through Logger.
        /// </summary>
        private readonly ILog m_log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
            try {
                switch(eventType) {
                    case TraceEventType.Critical:
                        m_log.Fatal(message);
                        break;
                    case TraceEventType.Error:
                        m_log.Error(message);
                        break;
                    case TraceEventType.Warning:
                        m_log.Warn(message);
                        break;
                    case TraceEventType.Information:
                        m_log.Info(message);
                        break;
                    case TraceEventType.Verbose:
                        m_log.Debug(message);
                        break;
                    // The activity events Start, Stop, Suspend, Resume and Transfer produce no
                    // entry. Unlisted event types are logged at debug.
                    case TraceEventType.Start:
                        break;
                    case TraceEventType.Stop:
                        break;
                    case TraceEventType.Suspend:
                        break;
                    case TraceEventType.Resume:
                        break;
                    case TraceEventType.Transfer:
                        break;
                    default:
                        m_log.Debug(message);
                        break;
                }
            } catch(Exception) { }
        }

        public override void Write(string message) {
            try {
                Logging.Logger.WriteError(message);
            } catch(Exception) { }
        }

        public override void WriteLine(string message) {
            try {
                // Appends a line break to the text before logging it.
                Logging.Logger.WriteError(message + Environment.NewLine);
            } catch(Exception) { }
        }
    }
}
