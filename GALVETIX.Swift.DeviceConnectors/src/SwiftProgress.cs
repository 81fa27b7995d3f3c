/*
 * Progress reporter built on Progress<T> that also carries a cancellation token and an optional
 * abort callback. ThrowHelper consults that callback to decide whether an exception propagates.
 */
using System;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftProgress: Progress<SwiftProgressEventArgs>, IProgress<SwiftProgressEventArgs>
    {
        public SwiftProgress(Action<SwiftProgressEventArgs> handler) : base(handler)
        {
        }

        public SwiftProgress(Action<SwiftProgressEventArgs> handler, OperationAbortedCallback abortedCallback): base(handler)
        {
            AbortedCallback = abortedCallback;
        }

        public SwiftProgress(Action<SwiftProgressEventArgs> handler, CancellationToken token)
            : base(handler)
        {
            Token = token;
        }

        public SwiftProgress(Action<SwiftProgressEventArgs> handler, CancellationToken token, OperationAbortedCallback abortedCallback)
            : base(handler)
        {
            Token = token;
            AbortedCallback = abortedCallback;
        }

        public CancellationToken Token { get; }

        public OperationAbortedCallback AbortedCallback { get; }

        /// <summary>
        /// Re-implements IProgress&lt;T&gt;.Report so calls through the interface reach OnReport,
        /// which derived classes override to rewrite the event before the base class passes it to
        /// the handler.
        /// </summary>
        public void Report(SwiftProgressEventArgs e)
        {
            OnReport(e);
        }

        /// <summary>
        /// Rethrows ex unless the progress has a callback and that callback returns true; a null
        /// progress also rethrows.
        /// </summary>
        public static void ThrowHelper(SwiftProgress progress, Exception ex, object source)
        {
            if (progress?.AbortedCallback != null)
            {
                if(!progress.AbortedCallback(source, ex))
                    throw ex;
            }
            else
            {
                    throw ex;
            }
        }

    }
}
