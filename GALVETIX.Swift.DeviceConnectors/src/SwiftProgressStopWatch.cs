/*
 * Progress reporter that appends the elapsed milliseconds to each event's description before
 * handing it on, timing from the first report.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftProgressStopwatch : SwiftProgress
    {
        private readonly Stopwatch m_stopwatch = new Stopwatch();

        public SwiftProgressStopwatch(Action<SwiftProgressEventArgs> handler) : base(handler)
        {
        }

        public SwiftProgressStopwatch(Action<SwiftProgressEventArgs> handler, CancellationToken token)
            : base(handler, token)
        {
        }

        protected override void OnReport(SwiftProgressEventArgs e)
        {
            // The stopwatch starts on the first report only, so that report shows 0 ms and later
            // ones show the time since it.
            if (!m_stopwatch.IsRunning)
            {
                m_stopwatch.Start();
            }

            e.OperationDescription += string.Format("{0} ms", m_stopwatch.ElapsedMilliseconds);

            base.OnReport(e);
        }


    }
}
