using System;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Audio.Formats.Wav
{
    /// <summary>
    /// PCM audio saved as a RIFF/WAVE file.
    /// </summary>
    public class WavAudio : AudioFile
    {
        private const int HeaderLength = 44;

        public WavAudio(string name, byte[] samples, int sampleRate, short bitsPerSample, short channels)
            : base(name, samples)
        {
            SampleRate = sampleRate;
            BitsPerSample = bitsPerSample;
            Channels = channels;
        }

        public int SampleRate { get; }

        public short BitsPerSample { get; }

        public short Channels { get; }

        /// <summary>
        /// Audio stored by the devices as 8 kHz, 16-bit mono PCM: either a whole WAVE file, whose
        /// data chunk is taken, or the bare samples.
        /// </summary>
        public static WavAudio ParsePcm8000X16(string name, byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            return new WavAudio(name, FindDataChunk(data) ?? data, 8000, 16, 1);
        }

        public override AudioCodecIds GetAudioCodecInfo()
        {
            return AudioCodecInfoId(SampleRate);
        }

        public override byte[] GetBytes()
        {
            using (var ms = new MemoryStream(HeaderLength + Payload.Length))
            using (var w = new BinaryWriter(ms))
            {
                var blockAlign = (short)(Channels * BitsPerSample / 8);
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + Payload.Length);
                w.Write(Encoding.ASCII.GetBytes("WAVE"));
                w.Write(Encoding.ASCII.GetBytes("fmt "));
                w.Write(16);
                w.Write((short)WaveFormatEncoding.Pcm);
                w.Write(Channels);
                w.Write(SampleRate);
                w.Write(SampleRate * blockAlign);
                w.Write(blockAlign);
                w.Write(BitsPerSample);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(Payload.Length);
                w.Write(Payload);
                w.Flush();
                return ms.ToArray();
            }
        }

        private static AudioCodecIds AudioCodecInfoId(int sampleRate)
        {
            return (AudioCodecIds)Info.AudioCodecInfo.GetBestPcmCodec(sampleRate).Id;
        }

        private static byte[] FindDataChunk(byte[] data)
        {
            if (data.Length < 12 || Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
            {
                return null;
            }

            var offset = 12;
            while (offset + 8 <= data.Length)
            {
                var id = Encoding.ASCII.GetString(data, offset, 4);
                var size = BitConverter.ToInt32(data, offset + 4);
                offset += 8;
                if (id == "data")
                {
                    var length = Math.Max(0, Math.Min(size, data.Length - offset));
                    var samples = new byte[length];
                    Buffer.BlockCopy(data, offset, samples, 0, length);
                    return samples;
                }

                offset += size + (size & 1);
            }

            return null;
        }
    }
}
