using System;
using System.Threading;
using NAudio.Wave;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// Plays a record: mixes its channels that are not muted into stereo at the record's sample
    /// rate, with the volume, and sends the mix to the left and the right speaker where each is
    /// on. Position is in samples of one channel and may be set while playing.
    /// </summary>
    public class RecordSampleProvider : ISampleProvider
    {
        private long m_position;

        public RecordSampleProvider(PlayerRecord record)
        {
            Record = record;
            WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(record.SampleRate, 2);
        }

        public PlayerRecord Record { get; }

        public WaveFormat WaveFormat { get; }

        public float Volume { get; set; } = 1f;

        public bool LeftSpeakerOn { get; set; } = true;

        public bool RightSpeakerOn { get; set; } = true;

        public long Position
        {
            get { return Interlocked.Read(ref m_position); }
            set { Interlocked.Exchange(ref m_position, Math.Max(0, Math.Min(value, Record.Length))); }
        }

        public int Read(float[] buffer, int offset, int count)
        {
            long position = Position;
            int frames = (int)Math.Min(count / 2, Record.Length - position);
            if (frames <= 0)
            {
                return 0;
            }
            float volume = Volume;
            float left = LeftSpeakerOn ? 1f : 0f;
            float right = RightSpeakerOn ? 1f : 0f;
            for (int i = 0; i < frames; i++)
            {
                long sample = position + i;
                float value = 0f;
                foreach (PlayerChannel channel in Record.Channels)
                {
                    if (!channel.Muted && sample < channel.Samples.Length)
                    {
                        value += channel.Samples[sample];
                    }
                }
                value = Math.Max(-1f, Math.Min(1f, value * volume));
                buffer[offset + 2 * i] = value * left;
                buffer[offset + 2 * i + 1] = value * right;
            }
            // A seek made while this block was mixed wins.
            Interlocked.CompareExchange(ref m_position, position + frames, position);
            return frames * 2;
        }
    }
}
