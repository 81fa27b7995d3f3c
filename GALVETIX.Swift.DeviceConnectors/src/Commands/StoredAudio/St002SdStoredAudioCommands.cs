/*
 * Reads audio calls recorded to the device's SD card over FTP. For a date range, it first
 * refreshes a cache of activity sessions from the SD history index and uses it to turn the UTC
 * range into a start and end tick. It then picks the index files under \CI\ whose hexadecimal
 * directory and file names cover those ticks. Each is downloaded into memory, and
 * SwiftSdAudioCall.ParseIndex adds the matching calls. ReadAudioFile derives a file path from a
 * call's tick and parses the downloaded bytes. The caller owns the history and FTP objects;
 * Dispose only drops the references.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio
{
    public class St002SdStoredAudioCommands : SwiftStoredAudioBase
    {
        private SwiftSdHistoryCommands m_historyCommands;
        private SwiftFtpCommands m_ftpClient;

        /// <summary>
        /// Built on the first read and updated in place on later ones, so UpdateActivitySessions
        /// must run before FindTicksRange.
        /// </summary>
        private ActivityTimeSessionsV3 m_activitySessionsCache;

        public St002SdStoredAudioCommands(
            [NotNull] SwiftSdHistoryCommands historyCommands,
            [NotNull] SwiftFtpCommands ftpClient)
        {
            m_historyCommands = historyCommands;
            m_ftpClient = ftpClient;
        }

        public override void ReadAudioSessions(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            validate_time(ref startDateTime, ref endDateTime);

            UpdateActivitySessions(progress);

            m_activitySessionsCache.FindTicksRange(startDateTime, endDateTime, out var startTick, out var endTick);
            ReadAudioSessions(sessions, startTick, endTick, m_activitySessionsCache, progress);
        }

        public override Task ReadAudioSessionsAsync(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            // Passed to StartNew as its cancellation token, so a token that is already cancelled
            // stops the task before it runs; validation still throws synchronously.
            var token = progress?.Token ?? CancellationToken.None;

            validate_time(ref startDateTime, ref endDateTime);

            return Task.Factory.StartNew(
                () =>
                {
                    UpdateActivitySessions(progress);
                    m_activitySessionsCache.FindTicksRange(startDateTime, endDateTime, out var startTick, out var endTick);
                    ReadAudioSessions(sessions, startTick, endTick, m_activitySessionsCache, progress);
                },
                token);
        }

        public override AudioFile ReadAudioFile(AudioCall call, SwiftProgress progress)
        {
            // The file is fetched whole into memory, with -1 passed in place of a size, and parsed
            // by WavAudio.ParsePcm8000X16.
            var path = SwiftSdAudioCall.TickToAudioFilePath(call.TickNumber);

            using (var data = new MemoryStream())
            {
                m_ftpClient.FtpRetrieveOperation(data, path, -1, progress);
                return WavAudio.ParsePcm8000X16(path, data.ToArray());
            }
        }

        /// <summary>
        /// Walks a two-level hexadecimal layout: \CI\XX\ directories keyed by the top byte of the
        /// tick, and XX.* files keyed by the next byte. For startTick 0x12345678 and endTick
        /// 0x13010000, directory 12 yields files 34 and above, and directory 13 yields 00 and 01.
        /// File 02 ends that listing, and directory 14 ends the walk. Both breaks rely on the FTP
        /// listing arriving in ascending order. Names that are not a single hex byte are skipped.
        /// </summary>
        private List<string> GetAudioIndexes(uint statTick, uint endTick)
        {
            var list = new List<string>();

            var audioDirectories = m_ftpClient.FtpListOperation(@"\CI\");

            foreach (var directory in audioDirectories)
            {
                var dirName = directory.Name;

                if (directory.Attributes.HasFlag(FileAttributes.Directory))
                {
                    if (byte.TryParse(dirName, NumberStyles.HexNumber, null, out var l1))
                    {
                        var l1Tick = (uint)l1 << 24;
                        if (l1Tick > (endTick & 0xFF000000))
                        {
                            break;
                        }

                        if (l1Tick >= (statTick & 0xFF000000))
                        {
                            var root = @"\CI\" + dirName + @"\";

                            var indexFiles = m_ftpClient.FtpListOperation(root);
                            foreach (var index in indexFiles)
                            {
                                var indexName = index.Name;
                                var dir = indexName.Split('.')[0];

                                if (byte.TryParse(dir, NumberStyles.HexNumber, null, out var l2))
                                {
                                    var l2Tick = l1Tick | ((uint)l2 << 16);
                                    if (l2Tick > (endTick & 0xFFFF0000))
                                    {
                                        break;
                                    }

                                    if (l2Tick >= (statTick & 0xFFFF0000))
                                    {
                                        var filePath = root + indexName;
                                        list.Add(filePath);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Each index file is parsed with the full tick range and the session cache, so calls are
        /// filtered per entry inside ParseIndex.
        /// </summary>
        private void ReadAudioSessions(IList<AudioCall> sessions, uint startTick, uint endTick, ActivityTimeSessionsV3 activitySessions, SwiftProgress progress)
        {
            var token = progress?.Token ?? CancellationToken.None;

            var indexes = GetAudioIndexes(startTick, endTick);

            // Cancellation is checked between index files, not inside a download.
            foreach (var index in indexes)
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                using (var data = new MemoryStream())
                {
                    m_ftpClient.FtpRetrieveOperation(data, index, -1, progress);
                    SwiftSdAudioCall.ParseIndex(data.ToArray(), sessions, startTick, endTick, activitySessions);
                }
            }
        }

        private void UpdateActivitySessions(SwiftProgress progress)
        {
            // Every call rereads the full SD history index; the cache object is created only once.
            if (m_activitySessionsCache == null)
            {
                var list = m_historyCommands.ReadSdDeviceHistoryIndex(progress);
                m_activitySessionsCache = new ActivityTimeSessionsV3(list);
            }
            else
            {
                var sessions = m_historyCommands.ReadSdDeviceHistoryIndex(progress);
                m_activitySessionsCache.Update(sessions);
            }
        }

        public override void Dispose()
        {
            m_historyCommands = null;
            m_ftpClient = null;
        }
    }
}
