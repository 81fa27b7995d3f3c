using System;
using GALVETIX.Swift.Audio.Info;

namespace GALVETIX.Swift.Audio
{
    /// <summary>
    /// Frame sizes and times of the stream codecs, as AudioCodecInfo gives them.
    /// </summary>
    public static class NsAudio
    {
        /// <summary>
        /// Bytes of a frame of the given length in ms.
        /// </summary>
        public static int GetFrameSize(AudioCodecIds codec, int frameSizeMs)
        {
            return get_codec(codec).GetFrameSize(frameSizeMs);
        }

        /// <summary>
        /// Time that a frame of the given size in bytes lasts.
        /// </summary>
        public static TimeSpan GetFrameTime(AudioCodecIds codec, int frameSize)
        {
            return get_codec(codec).GetFrameTime(frameSize);
        }

        private static AudioCodecInfo get_codec(AudioCodecIds codec)
        {
            var info = AudioCodecInfo.GetCodec((byte)codec);
            if (info == null)
            {
                throw new ArgumentOutOfRangeException(nameof(codec), codec, "Codec is not supported");
            }

            return info;
        }
    }
}
