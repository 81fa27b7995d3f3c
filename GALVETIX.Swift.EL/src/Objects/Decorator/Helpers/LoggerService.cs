/*
 * Appends timestamped error lines to one Service.log file under a Log folder beside the running
 * executable. Both Error overloads go through Cheking, which holds a static lock so concurrent
 * calls write one at a time. When the file is missing, Cheking creates the folder and an empty
 * file, then hands the text to LogMessageToFile.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace GALVETIX.Swift.EL.Objects.Decorator.Helpers
{
    internal sealed class LoggerService
    {
        private static readonly object Locker = new object();
        /// <summary>
        /// The path is built once, on first use of the class, from the executable's folder; the Log
        /// folder is created when the log file is first created, if it is missing.
        /// </summary>
        private static readonly string LOG_FILENAME = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName)+"\\Log\\"+"\\Service.log";
        public static void Error(string message, string module)
        {
            Cheking(message, module);
        }

        public static void Error(Exception ex, string module)
        {
            // Only the exception's Message is written, not its type or stack trace.
            Cheking(ex.Message, module);
        }

        private static void Cheking(string msg, string module)
        {
            lock (Locker)
            {
                if (File.Exists(LOG_FILENAME))
                {
                    LogMessageToFile(msg, module);
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LOG_FILENAME));
                    // The stream is closed at once so the StreamWriter below can open the file.
                    FileStream _f = new FileStream(LOG_FILENAME, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    _f.Close();
                    if (File.Exists(LOG_FILENAME))
                    {
                        LogMessageToFile(msg, module);
                    }
                }
            }
        }

        private static void LogMessageToFile(string msg, string module)
        {
            StreamWriter sw = new StreamWriter(LOG_FILENAME, true);
            try
            {
                // Each line is local time as yyyy-MM-dd HH:mm:ss, a dash, the module, a dash and
                // the message.
                msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "-" + module + "-" + msg;
                sw.WriteLine(msg);

            }
            finally
            {
                sw.Close();
            }
        }
    }

}
