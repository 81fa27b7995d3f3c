using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DvsiDongle;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Audio.Info;
using NAudio.Wave;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// Reads an audio file into a record. A RIFF/WAVE file is read by NAudio, each of its channels
    /// a line; any other file is the devices' AMBE audio as it is saved (GALVETIX.Swift.Audio's
    /// SwiftAmbeAudioFile: frames of 20 ms one after another), decoded frame by frame by the AMBE
    /// decoder into one 8 kHz line.
    /// </summary>
    public static class RecordLoader
    {
        public static PlayerRecord Load(string filePath)
        {
            // The type is decided by the content, not by the extension.
            byte[] data = File.ReadAllBytes(filePath);
            string name = Path.GetFileNameWithoutExtension(filePath);
            DateTime time = File.GetLastWriteTime(filePath);
            if (isWave(data))
            {
                return loadWave(filePath, name, time, data);
            }
            // Every file that is not RIFF/WAVE, including one shorter than 12 bytes, is read as
            // AMBE.
            return loadAmbe(filePath, name, time, new SwiftAmbeAudioFile(name, data));
        }

        private static bool isWave(byte[] data)
        {
            // A RIFF/WAVE file has "RIFF" in bytes 0 to 3, the chunk size in 4 to 7 and "WAVE" in
            // 8 to 11.
            return data.Length >= 12 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF" && Encoding.ASCII.GetString(data, 8, 4) == "WAVE";
        }

        private static PlayerRecord loadWave(string filePath, string name, DateTime time, byte[] data)
        {
            using (var reader = new WaveFileReader(new MemoryStream(data)))
            {
                ISampleProvider samples = reader.ToSampleProvider();
                int channels = samples.WaveFormat.Channels;
                // NAudio's SampleCount counts frames, one sample per channel each, so it is the
                // length of each line.
                long frames = reader.SampleCount;
                var lines = new float[channels][];
                for (int c = 0; c < channels; c++)
                {
                    lines[c] = new float[frames];
                }
                // The buffer holds 1024 interleaved frames: 2048 floats in stereo.
                var buffer = new float[channels * 1024];
                long frame = 0;
                int read;
                while (frame < frames && (read = samples.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i + channels <= read && frame < frames; i += channels, frame++)
                    {
                        for (int c = 0; c < channels; c++)
                        {
                            lines[c][frame] = buffer[i + c];
                        }
                    }
                }
                var result = new List<PlayerChannel>();
                for (int c = 0; c < channels; c++)
                {
                    // Channel numbers start at 1.
                    result.Add(new PlayerChannel(c + 1, lines[c]));
                }
                return new PlayerRecord(filePath, name, time, samples.WaveFormat.SampleRate, result);
            }
        }

        private static PlayerRecord loadAmbe(string filePath, string name, DateTime time, AudioFile file)
        {
            AudioCodecInfo codec = AudioCodecInfo.GetCodec((byte)file.GetAudioCodecInfo());
            int frameSize = codec.GetFrameSize(20);
            // Bytes after the last whole frame are dropped. With a 9-byte frame, 1000 bytes give
            // 111 frames and 1 byte is left.
            int frames = file.Payload.Length / frameSize;
            var decoder = new DvsiAmbeDecoder();
            var line = new float[frames * DvsiAmbeDecoder.SamplesPerFrame];
            var frameData = new byte[frameSize];
            for (int f = 0; f < frames; f++)
            {
                Buffer.BlockCopy(file.Payload, f * frameSize, frameData, 0, frameSize);
                short[] pcm = decoder.Decode(frameData);
                for (int i = 0; i < pcm.Length; i++)
                {
                    // 16-bit samples scale to −1.0 up to 32767 / 32768 ≈ 0.99997.
                    line[f * DvsiAmbeDecoder.SamplesPerFrame + i] = pcm[i] / 32768f;
                }
            }
            return new PlayerRecord(filePath, name, time, codec.SampleRate, new List<PlayerChannel> { new PlayerChannel(1, line) });
        }
    }
}
