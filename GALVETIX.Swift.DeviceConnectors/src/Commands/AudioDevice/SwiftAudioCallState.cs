using System.Diagnostics;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// State of the call an audio device plays: in progress until it is stopped, or aborted by the
    /// device.
    /// </summary>
    public class SwiftAudioCallState
    {
        public enum CallStates
        {
            Idle,
            InProgress,
            Stopped,
            Aborted
        }

        private readonly object m_sync = new object();
        private CallStates m_state;

        public CallStates State
        {
            get { lock (m_sync) return m_state; }
            set { lock (m_sync) m_state = value; }
        }

        public SwiftAudioCallInfo CurrentCall { get; set; }

        /// <summary>
        /// Ends a call in progress; true when there was one to end.
        /// </summary>
        public bool Stop()
        {
            lock (m_sync)
            {
                if (m_state != CallStates.InProgress)
                    return false;
                m_state = CallStates.Stopped;
                return true;
            }
        }

        /// <summary>
        /// Marks the call as ended by the device.
        /// </summary>
        public void Abort(string reason)
        {
            Trace.TraceWarning("Audio call aborted: {0}", reason);
            State = CallStates.Aborted;
        }
    }
}
