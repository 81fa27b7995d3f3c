using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.ReadMemory;
using Stubs.SwiftDevice;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The voice recording page of a tracker read over the air (VoiceRecordingCtrl with 002's
    /// MemRequestControl): the calls of a period listed, each downloaded, saved as .tna and played.
    /// </summary>
    [Collection("UserSettings")]
    public class VoiceRecordingJobTests : IDisposable
    {
        private static readonly DateTime s_morning = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);

        private readonly string m_folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cps-voice-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// AMBE frames of seven bytes, of which an AMBE frame uses the first 49 bits.
        /// </summary>
        private static byte[] frames(int count, byte seed)
        {
            return Enumerable.Range(0, count * SwiftAmbeAudioFile.FrameSize)
                .Select(i => (byte)(i % SwiftAmbeAudioFile.FrameSize == 6 ? (i * seed) & 0x80 : i * seed)).ToArray();
        }

        [Fact]
        public async Task Calls_of_a_period_are_listed_downloaded_and_saved_as_tna()
        {
            var radio = new StandInDevice(SwiftDeviceID.SST002_V1_TRACKER, new SwiftVersion(6, 0, 0), "TRACKER0077");
            radio.Sessions.Add(new StandInSession(1000, s_morning, 7200));
            // An evening session that runs to midnight, where the next session's ticks go on.
            radio.Sessions.Add(new StandInSession(16400, s_morning.Date.AddHours(23), 3600));
            radio.Sessions.Add(new StandInSession(20000, s_morning.AddDays(1), 600));
            var first = frames(16, 3);
            var second = frames(24, 5);
            radio.Calls.Add(new StandInCall(1100, (byte)CallControlTypes.GroupCall, 77, 9, SwiftAmbeAudioFile.Render(first)));
            radio.Calls.Add(new StandInCall(1500, (byte)CallControlTypes.PrivateCall, 77, 12, SwiftAmbeAudioFile.Render(second)));
            // A call in the day's last second, 23:59:59.
            radio.Calls.Add(new StandInCall(19999, (byte)CallControlTypes.GroupCall, 77, 9, SwiftAmbeAudioFile.Render(first)));
            // The next day's call sits on its session's first tick, the tick the first day's period
            // ends at (its windows are read half-open).
            radio.Calls.Add(new StandInCall(20000, (byte)CallControlTypes.GroupCall, 77, 9, SwiftAmbeAudioFile.Render(first)));

            using (var standIn = new DeviceStandIn(radio, radioId: 77))
            {
                var connection = SwiftDeviceConnectorProxy.GetConnection(new ConnectionDataRecord
                {
                    ConnectionType = ConnectionEnum.OTAP,
                    RadioId = 77,
                    IPAddress = UserSettings.Current.IpAddress,
                    Port = UserSettings.Current.PortOtap.ToString(),
                    RemoteConnectionType = UserSettings.Current.RemoteConnectionType
                });
                using (var device = SwiftDevice.Create(await SwiftUnknownDevice.GetDeviceAsync(connection, -1, CancellationToken.None)))
                {
                    Assert.True(device.Connect(connection));
                    device.Disconnect();

                    // readMemorySessions: the calls of the day chosen.
                    var calls = new List<AudioCall>();
                    device.Reconnect();
                    device.SupportStoredAudio.ReadAudioSessions(calls, s_morning.Date, s_morning.Date.AddDays(1).AddSeconds(-1), new SwiftProgress(e => { }));
                    device.Disconnect();
                    Assert.Equal(new uint[] { 1100, 1500, 19999 }, calls.Select(c => c.TickNumber));
                    Assert.Equal(s_morning.Date.AddDays(1).AddSeconds(-1), calls[2].CallDateTime);
                    Assert.Equal(s_morning.AddSeconds(500), calls[1].CallDateTime);
                    Assert.Equal(CallControlTypes.PrivateCall, calls[1].CallType);

                    // The next day, which no later session closes: its own call alone.
                    var nextDay = new List<AudioCall>();
                    device.Reconnect();
                    device.SupportStoredAudio.ReadAudioSessions(nextDay, s_morning.Date.AddDays(1), s_morning.Date.AddDays(2).AddSeconds(-1), new SwiftProgress(e => { }));
                    device.Disconnect();
                    Assert.Equal(new uint[] { 20000 }, nextDay.Select(c => c.TickNumber));

                    // downloadOneRecord for each, then the save button's .tna of both.
                    var records = calls.Select(c => new SessionRecordWrapper(c, m_folder)).ToList();
                    foreach (var record in records)
                    {
                        device.Reconnect();
                        AudioFile audio = device.SupportStoredAudio.ReadAudioFile(record.Session, null);
                        File.WriteAllBytes(record.VoiceFileNameOriginal, audio.GetBytes());
                        record.CodecId = (byte)audio.GetAudioCodecInfo();
                        AudioHelper.SaveTnaAudio(new List<SessionRecordWrapper> { record }, record.VoiceFileNameTna);
                    }
                    device.Disconnect();
                    Assert.Equal(first, File.ReadAllBytes(records[0].VoiceFileNameOriginal));

                    var saved = Path.Combine(m_folder, "Audio.tna");
                    AudioHelper.SaveTnaAudio(records, saved);
                    Assert.Equal(first.Concat(second).Concat(first), File.ReadAllBytes(saved));
                    // Saved again over that longer file, with the first call alone.
                    AudioHelper.SaveTnaAudio(records.Take(1).ToList(), saved);
                    Assert.Equal(first, File.ReadAllBytes(saved));

                    // The play button hands the file to the player of the user settings (here one
                    // that only touches it).
                    UserSettings.Current.RalrenexPlayerPath = "touch";
                    File.SetLastWriteTimeUtc(saved, new DateTime(2001, 1, 1));
                    CommonData.PlayAudioFile(saved, null);
                    Assert.True(SpinWait.SpinUntil(() => File.GetLastWriteTimeUtc(saved).Year > 2001, 10000));
                }
            }
        }
    }
}
