using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Audio.Formats;

namespace GALVETIX.Swift.Audio.Calls
{
    /// <summary>
    /// A call header from a device's page of stored AMBE calls (the payload of the audio headers
    /// reply). Each header is five unsigned varints and a byte, as SwiftFormatter packs them:
    /// tick, call type (one byte), source id, destination id, length of the call's Swift AMBE
    /// audio in bytes.
    /// </summary>
    public class AmbeAudioCall : AudioCall
    {
        public AmbeAudioCall(byte[] data, ref int offset) : base(AudioCodecIds.AmbeCodec)
        {
            TickNumber = SwiftFormatter.UnPackU32var(data, ref offset);
            var callType = (CallControlTypes)data[offset++];
            CallType = Enum.IsDefined(typeof(CallControlTypes), callType) ? callType : CallControlTypes.Unknown;
            Source = (int)SwiftFormatter.UnPackU32var(data, ref offset);
            Destination = (int)SwiftFormatter.UnPackU32var(data, ref offset);
            PayloadLength = SwiftFormatter.UnPackU32var(data, ref offset);
            Duration = SwiftAmbeAudioFile.GetDuration(PayloadLength);
        }

        /// <summary>
        /// Bytes of Swift AMBE audio the device holds for the call.
        /// </summary>
        public uint PayloadLength { get; }
    }
}
