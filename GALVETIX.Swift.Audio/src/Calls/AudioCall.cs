using System;

namespace GALVETIX.Swift.Audio.Calls
{
    /// <summary>
    /// One recorded call as a device lists it: who called whom, when (device tick and, once known,
    /// date), for how long, and the codec of its audio.
    /// </summary>
    public abstract class AudioCall
    {
        /// <summary>
        /// Largest pause between the end of one call and the start of the next for the two to
        /// count as one conversation.
        /// </summary>
        public static readonly TimeSpan ContinuityGap = TimeSpan.FromSeconds(10);

        protected AudioCall(AudioCodecIds codec)
        {
            Codec = codec;
        }

        protected AudioCall(CallControlTypes callType, int source, int destination, uint tickNumber, AudioCodecIds codec)
            : this(codec)
        {
            CallType = callType;
            Source = source;
            Destination = destination;
            TickNumber = tickNumber;
        }

        public AudioCodecIds Codec { get; }

        public CallControlTypes CallType { get; protected set; }

        /// <summary>
        /// Device tick (seconds) at which the call started.
        /// </summary>
        public uint TickNumber { get; protected set; }

        public int Source { get; protected set; }

        public int Destination { get; protected set; }

        public TimeSpan Duration { get; protected set; }

        /// <summary>
        /// Start of the call; null while no session of the device gives the tick a date.
        /// </summary>
        public DateTime? CallDateTime { get; set; }

        /// <summary>
        /// True when <paramref name="call"/> goes on this call: the same kind of call between the
        /// same parties, starting no more than <see cref="ContinuityGap"/> after this one ends.
        /// </summary>
        public virtual bool IsContinuous(AudioCall call)
        {
            if (call == null || call.CallType != CallType)
            {
                return false;
            }

            var sameParties = CallType == CallControlTypes.GroupCall
                ? call.Destination == Destination
                : (call.Source == Source && call.Destination == Destination) || (call.Source == Destination && call.Destination == Source);
            if (!sameParties)
            {
                return false;
            }

            var end = TickNumber + (long)Duration.TotalSeconds;
            return call.TickNumber >= TickNumber && call.TickNumber <= end + (long)ContinuityGap.TotalSeconds;
        }

        public override string ToString()
        {
            return $"{TickNumber:X8}_{CallType}_{Source}_{Destination}";
        }
    }
}
