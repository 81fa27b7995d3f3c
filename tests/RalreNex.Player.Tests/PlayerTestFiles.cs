using System;
using System.IO;
using GALVETIX.Swift.Audio.Formats.Wav;

namespace RalreNex.Player.Tests
{
    /// <summary>
    /// Audio files that the tests make in a folder of their own.
    /// </summary>
    internal sealed class PlayerTestFiles : IDisposable
    {
        public PlayerTestFiles()
        {
            // A fresh GUID folder per instance keeps tests that run in parallel from sharing or
            // deleting each other's files.
            Folder = Path.Combine(Path.GetTempPath(), "RalreNexPlayerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; }

        /// <summary>
        /// A 16-bit PCM WAVE file; each channel holds one value throughout.
        /// </summary>
        public string Wave(string name, int sampleRate, double seconds, params short[] channelValues)
        {
            // The frame count is truncated, not rounded: 8000 Hz for 0.001 s gives 8 frames.
            int frames = (int)(sampleRate * seconds);
            int channels = channelValues.Length;
            var samples = new byte[frames * channels * 2];
            for (int f = 0; f < frames; f++)
            {
                for (int c = 0; c < channels; c++)
                {
                    // Samples are interleaved, so channel c of frame f starts at byte (f *
                    // channels + c) * 2.
                    BitConverter.GetBytes(channelValues[c]).CopyTo(samples, (f * channels + c) * 2);
                }
            }
            string path = Path.Combine(Folder, name + ".wav");
            File.WriteAllBytes(path, new WavAudio(name, samples, sampleRate, 16, (short)channels).GetBytes());
            return path;
        }

        public void Dispose()
        {
            // A file still held open makes the delete throw, and that must not fail the test.
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
