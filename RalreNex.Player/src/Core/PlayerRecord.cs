using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// A track of the track list: one audio file, decoded, with its channels.
    /// </summary>
    public class PlayerRecord
    {
        public PlayerRecord(string filePath, string name, DateTime time, int sampleRate, IList<PlayerChannel> channels)
        {
            FilePath = filePath;
            Name = name;
            Time = time;
            SampleRate = sampleRate;
            Channels = new ReadOnlyCollection<PlayerChannel>(channels);
            foreach (PlayerChannel channel in channels)
            {
                Length = Math.Max(Length, channel.Samples.Length);
            }
        }

        public string FilePath { get; }

        public string Name { get; }

        /// <summary>
        /// When the recording was made (the file's time).
        /// </summary>
        public DateTime Time { get; }

        public int SampleRate { get; }

        public ReadOnlyCollection<PlayerChannel> Channels { get; }

        /// <summary>
        /// Samples of the longest channel.
        /// </summary>
        public long Length { get; }

        public TimeSpan Duration
        {
            get { return TimeSpan.FromSeconds((double)Length / SampleRate); }
        }
    }
}
