using System;
using System.IO;
using RalreNex.Player.Core;
using Xunit;

namespace RalreNex.Player.Tests
{
    public class RecordTests : IDisposable
    {
        private readonly PlayerTestFiles m_files = new PlayerTestFiles();

        public void Dispose()
        {
            m_files.Dispose();
        }

        [Fact]
        public void The_speakers_and_the_muted_channels_shape_the_mix()
        {
            PlayerRecord record = RecordLoader.Load(m_files.Wave("stereo", 8000, 0.1, 8192, 4096));
            Assert.Equal(2, record.Channels.Count);
            var mix = new RecordSampleProvider(record);
            var buffer = new float[8];

            mix.Read(buffer, 0, 8);
            // The samples scale as 8192/32768 = 0.25 and 4096/32768 = 0.125, and both speakers
            // carry their sum, 0.375.
            Assert.Equal(0.375f, buffer[0], 4);
            Assert.Equal(0.375f, buffer[1], 4);

            mix.LeftSpeakerOn = false;
            record.Channels[1].Muted = true;
            mix.Read(buffer, 0, 8);
            Assert.Equal(0f, buffer[0]);
            // Muting channel 1 leaves 0.25, and the left speaker is off, so the left output is 0.
            Assert.Equal(0.25f, buffer[1], 4);

            mix.Volume = 0.5f;
            mix.RightSpeakerOn = false;
            mix.LeftSpeakerOn = true;
            mix.Read(buffer, 0, 8);
            // Only channel 0 is left, halved by the volume: 0.25 * 0.5 = 0.125.
            Assert.Equal(0.125f, buffer[0], 4);
            Assert.Equal(0f, buffer[1]);
        }

        [Fact]
        public void The_mix_ends_with_the_record_and_a_seek_is_kept_within_it()
        {
            PlayerRecord record = RecordLoader.Load(m_files.Wave("short", 8000, 0.001, 100));
            var mix = new RecordSampleProvider(record);
            var buffer = new float[100];

            // 8 mono frames come out as 16 floats, one per speaker each.
            Assert.Equal(16, mix.Read(buffer, 0, buffer.Length));
            Assert.Equal(0, mix.Read(buffer, 0, buffer.Length));

            // A seek past the end stops at Length, and a negative seek stops at 0.
            mix.Position = 1000;
            Assert.Equal(record.Length, mix.Position);
            mix.Position = -5;
            Assert.Equal(0, mix.Position);
        }

        [Fact]
        public void An_AMBE_recording_is_decoded_frame_by_frame_into_its_length()
        {
            // The devices' AMBE audio as saved: frames of 7 bytes, 20 ms each; a partial frame at
            // the end is dropped.
            string path = Path.Combine(m_files.Folder, "call.ambe");
            // 50 whole frames of 20 ms each make 1 s; the trailing 3 bytes don't form a frame.
            File.WriteAllBytes(path, new byte[7 * 50 + 3]);

            PlayerRecord record = RecordLoader.Load(path);

            Assert.Equal(8000, record.SampleRate);
            Assert.Single(record.Channels);
            Assert.Equal(TimeSpan.FromSeconds(1), record.Duration);
        }
    }
}
