using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// A call of the live audio: its kind, where it comes from, its parties and its state.
    /// </summary>
    public class SwiftAudioCallInfo
    {
        public SwiftAudioCallInfo(CallControlTypes callType, AudioSources audioSource, int source, int destination, CallControlStates state)
        {
            CallType = callType;
            AudioSource = audioSource;
            Source = source;
            Destination = destination;
            State = state;
        }

        public CallControlTypes CallType { get; }

        public AudioSources AudioSource { get; }

        public int Source { get; }

        public int Destination { get; }

        public CallControlStates State { get; }

        public override string ToString()
        {
            return $"{CallType} {AudioSource} {Source} -> {Destination} ({State})";
        }
    }
}
