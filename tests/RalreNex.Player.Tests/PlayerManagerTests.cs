using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using RalreNex.Player.Core;
using Xunit;

namespace RalreNex.Player.Tests
{
    /// <summary>
    /// The player as the windows drive it (PlayerWindow.PlayFileByFullpath hands the file of the
    /// command line, or of a second start, to AddRecords). No output device here: the audio goes
    /// to the silent stand-in, which keeps the pace.
    /// </summary>
    public class PlayerManagerTests : IDisposable
    {
        private readonly PlayerTestFiles m_files = new PlayerTestFiles();

        public void Dispose()
        {
            m_files.Dispose();
        }

        private static void waitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void A_file_handed_on_plays_to_its_end_and_the_list_plays_on()
        {
            var player = new WPFPlayerManager();
            string first = m_files.Wave("first", 8000, 2, 1000);
            string second = m_files.Wave("second", 8000, 2, 2000);

            player.AddRecords(new List<string> { first, second });

            Assert.Equal("first", player.CurrentRecord.Name);
            Assert.Equal(TimeSpan.FromSeconds(2), player.Duration);
            Assert.True(player.IsPlaying);
            waitFor(() => player.Position > TimeSpan.Zero);

            // The end of the first opens the second, then plays it: wait for both.
            waitFor(() => player.CurrentRecord.Name == "second" && player.IsPlaying);

            // After the last record, without Repeat, the player stops at its start.
            waitFor(() => !player.IsPlaying);
            Assert.Equal("second", player.CurrentRecord.Name);
            Assert.Equal(TimeSpan.Zero, player.Position);
        }

        [Fact]
        public void The_track_list_keeps_the_order_files_came_in_and_holds_each_once()
        {
            var player = new WPFPlayerManager();
            string a = m_files.Wave("a", 8000, 5, 0);
            string b = m_files.Wave("b", 8000, 5, 0);
            string c = m_files.Wave("c", 8000, 5, 0);

            player.AddRecords(new List<string> { a, b });
            // A second start hands on one more file, and one the list already holds.
            player.AddRecords(new List<string> { c, a });

            Assert.Equal(new[] { "a", "b", "c" }, player.Records.Select(r => r.Name));
            Assert.Equal("c", player.CurrentRecord.Name);
            Assert.True(player.IsPlaying);

            // The list holds the same file once, whatever path named it.
            player.AddRecords(new List<string> { Path.Combine(m_files.Folder, ".", "b.wav") });
            Assert.Equal(3, player.Records.Count);
            Assert.Equal("b", player.CurrentRecord.Name);
            player.Stop();
        }

        [Fact]
        public void Next_and_previous_stop_at_the_ends_unless_the_list_repeats()
        {
            var player = new WPFPlayerManager();
            player.AddRecords(new List<string> { m_files.Wave("a", 8000, 5, 0), m_files.Wave("b", 8000, 5, 0) });
            player.Pause();

            player.Preview();
            Assert.Equal("a", player.CurrentRecord.Name);
            player.Next();
            player.Next();
            Assert.Equal("b", player.CurrentRecord.Name);
            Assert.False(player.IsPlaying);

            player.Repeat = true;
            player.Next();
            Assert.Equal("a", player.CurrentRecord.Name);
            player.Preview();
            Assert.Equal("b", player.CurrentRecord.Name);

            // Moving while playing plays on.
            player.Play();
            player.Next();
            Assert.Equal("a", player.CurrentRecord.Name);
            Assert.True(player.IsPlaying);
            player.Stop();
            Assert.Equal(TimeSpan.Zero, player.Position);
        }

        [Fact]
        public void A_repeated_list_starts_again_after_its_last_record()
        {
            var player = new WPFPlayerManager { Repeat = true };
            player.AddRecords(new List<string> { m_files.Wave("only", 8000, 0.2, 0) });
            waitFor(() => player.Position > TimeSpan.FromMilliseconds(100));

            // Played to its end, the one record starts over.
            waitFor(() => player.Position < TimeSpan.FromMilliseconds(50) && player.IsPlaying);
            player.Stop();
        }

        [Fact]
        public void A_file_that_cannot_be_read_is_not_listed()
        {
            var player = new WPFPlayerManager();
            Assert.Throws<FileNotFoundException>(() => player.AddRecords(new List<string> { Path.Combine(m_files.Folder, "missing.wav") }));
            Assert.Empty(player.Records);
            Assert.Null(player.CurrentRecord);
        }
    }
}
