using System;
using GALVETIX.Swift.Audio.Info;
using Xunit;

namespace GALVETIX.Swift.Audio.Tests
{
    public class AudioCodecInfoTests
    {
        [Fact]
        public void A_codec_gives_its_frame_sizes_and_times()
        {
            var ambe = AudioCodecInfo.GetCodec(AudioCodecInfo.C_AMBE_CODEC);
            Assert.Equal(21, ambe.GetFrameSize());
            // A byte count is turned into a duration, here 75 bytes into 200 ms.
            Assert.Equal(TimeSpan.FromMilliseconds(200), ambe.GetFrameTime(75));
            Assert.Equal("AMBE/8000", ambe.FullName);

            var pcmu = AudioCodecInfo.GetCodec(AudioCodecInfo.C_PCMU_CODEC);
            Assert.Equal(480, pcmu.GetFrameSize());
            Assert.Equal("G711µ", pcmu.ShortName);

            var pcm16 = AudioCodecInfo.GetCodec(AudioCodecInfo.C_PCM_CODEC_16000);
            Assert.Equal(1920, pcm16.GetFrameSize());
            // 1920 bytes are 960 16-bit samples, which is 60 ms at 16000 Hz.
            Assert.Equal(TimeSpan.FromMilliseconds(60), pcm16.GetFrameTime(1920));
        }

        [Fact]
        public void Opus_frames_have_no_size_and_count_60_ms_each()
        {
            var opus = AudioCodecInfo.GetCodec(AudioCodecInfo.C_OPUS_CODEC);

            Assert.True(opus.IsVariableLength);
            Assert.Equal(0, opus.GetFrameSize());
            // A bare byte count gives no time for a variable-length codec. Only a frame buffer
            // does, and an empty one counts as nothing.
            Assert.Equal(TimeSpan.Zero, opus.GetFrameTime(1000));
            Assert.Equal(TimeSpan.FromMilliseconds(60), opus.GetFrameTime(new byte[7]));
            Assert.Equal(TimeSpan.Zero, opus.GetFrameTime(new byte[0]));
            Assert.Equal("OPUS/48000/2", opus.FullSipName);
        }

        [Fact]
        public void An_unknown_codec_id_gives_no_codec()
        {
            // An unknown id returns null rather than throwing.
            Assert.Null(AudioCodecInfo.GetCodec(99));
            // For 32000 Hz, the 22050 PCM codec is the one returned.
            Assert.Equal(AudioCodecInfo.C_PCM_CODEC_22050, AudioCodecInfo.GetBestPcmCodec(32000).Id);
        }
    }
}
