using GALVETIX.Swift.Audio.Info;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// The audio of one channel within a frame.
    /// </summary>
    public class AudioFrameDataInfo : AudioDataInfo
    {
        public AudioFrameDataInfo(AudioChannelInfo channel, AudioCodecInfo codec, byte[] data)
            : base(codec, data)
        {
            Channel = channel;
        }

        public AudioChannelInfo Channel { get; private set; }
    }
}
