using GALVETIX.Swift.Audio.Info;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Audio data and the codec it is coded with.
    /// </summary>
    public class AudioDataInfo
    {
        public AudioDataInfo(AudioCodecInfo codec, byte[] data)
        {
            Codec = codec;
            Data = data;
        }

        public AudioCodecInfo Codec { get; private set; }

        public byte[] Data { get; private set; }
    }
}
