using System;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// Audio a device sent: where from, for which call, in which codec.
    /// </summary>
    public class AudioFrameReceivedEventArgs : EventArgs
    {
        public AudioFrameReceivedEventArgs(SwiftXnlEndPoint endPoint, SwiftAudioCallInfo call, AudioCodecIds codec, byte[] audio)
        {
            EndPoint = endPoint;
            Call = call;
            Codec = codec;
            Audio = audio;
        }

        public SwiftXnlEndPoint EndPoint { get; }

        public SwiftAudioCallInfo Call { get; }

        public AudioCodecIds Codec { get; }

        public byte[] Audio { get; }
    }
}
