/*
 * Reads recorded AMBE voice calls from a device over FTP, using three files that share one base
 * name: a session index (.SSI), a voice index (.SVI) and voice data (.SVD). Session headers are
 * cached, and each later read only appends the headers found after the last cached one.
 * read_audio_headers turns the UTC range into ticks using the cached sessions, seeks the voice
 * index and emits a St002VoiceIndex for each record in range. ReadAudioFile then uses the offset
 * and length that record carries to read the call from the voice data file. DownloadAudio copies
 * all three files unparsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.ExternalMemory.V4.ST002;

namespace GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio
{
    public class St002AmbeStoredAudioCommands : SwiftStoredAudioBase
    {
        /// <summary>
        /// Passed to SessionHeader.Create, which must build the header type that update_sessions
        /// casts to SessionHeaderSt.
        /// </summary>
        private const Backbone.Devices.SwiftDeviceID c_deviceId = Backbone.Devices.SwiftDeviceID.SwiftTKMT6;

        private const string c_rootDir = @"\";

        private readonly string m_sessIdxFile;
        private readonly string m_voiceIdxFile;

        private readonly string m_voiceDataFile;
        private readonly SwiftFtpCommands m_ftpClient;

        /// <summary>
        /// Grows across calls and is never cleared here. update_sessions resumes reading after its
        /// last entry, and read_audio_headers searches it for the tick bounds.
        /// </summary>
        private readonly List<SessionHeaderSt> m_sessionsCache;

        /// <summary>
        /// Both index streams are opened lazily on first use, kept open between reads and closed in
        /// Dispose.
        /// </summary>
        private PagedStream m_sessionsStream;
        private PagedStream m_voiceIdxStream;

        public St002AmbeStoredAudioCommands([NotNull] SwiftFtpCommands ftpClient, string fileName)
        {
            if (ftpClient == null)
            {
                throw new ArgumentNullException(nameof(ftpClient));
            }

            m_ftpClient = ftpClient;
            m_sessionsCache = new List<SessionHeaderSt>();

            m_sessIdxFile = fileName + ".SSI";
            m_voiceIdxFile = fileName + ".SVI";
            m_voiceDataFile = fileName + ".SVD";
        }

        public override void ReadAudioSessions(
            IList<AudioCall> calls,
            DateTime startDateTime,
            DateTime endDateTime,
            SwiftProgress progress)
        {
            // validate_time rejects Unspecified kinds and a start later than the end, and converts
            // Local values to UTC, so the session search compares UTC times.
            validate_time(ref startDateTime, ref endDateTime);
            update_sessions(progress);
            read_audio_headers(calls, progress, startDateTime, endDateTime);
        }

        public override Task ReadAudioSessionsAsync(
            IList<AudioCall> calls,
            DateTime startDateTime,
            DateTime endDateTime,
            SwiftProgress progress)
        {
            // Validation runs before the task is created, so bad arguments throw on the caller's
            // thread instead of faulting the task. The loops inside check progress.Token
            // themselves.
            validate_time(ref startDateTime, ref endDateTime);
            return Task.Factory.StartNew(b =>
                                         {
                                             update_sessions(progress);
                                             read_audio_headers(calls, progress, startDateTime, endDateTime);
                                         },
                                         progress?.Token);
        }

        public override AudioFile ReadAudioFile(AudioCall call, SwiftProgress progress)
        {
            // Only calls built by read_audio_headers carry a VoiceIndex, so calls from any other
            // source are rejected.
            var idxCall = call as St002VoiceIndex;
            if (idxCall == null)
            {
                throw new ArgumentException("Call must be typeof(VoiceIndex)", nameof(call));
            }

            // A new data-file stream is opened and disposed for every call that is read.
            using (var voiceFile = new FtpFileStream(m_ftpClient, Path.Combine(c_rootDir, m_voiceDataFile)))
            {
                if (voiceFile.Seek(idxCall.Idx.DataFileOffset, SeekOrigin.Begin) < 0)
                {
                    throw new SwiftDeviceIoException($"Offset {idxCall.Idx.DataFileOffset} is invalid for {m_voiceDataFile}", this);
                }

                // The whole call is read into one buffer of DataFileLength bytes, and the stream's
                // Read overload reports progress.
                var buffer = new byte[idxCall.Idx.DataFileLength];
                voiceFile.Read(buffer, 0, buffer.Length, progress);

                var rawData = SwiftAmbeAudioFile.Parse(buffer);

                return new SwiftAmbeAudioFile(m_voiceDataFile, rawData);
            }
        }

        public void DownloadAudio(string destinationPath, SwiftIterationsProgress progress)
        {
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            var list = m_ftpClient.FtpListOperation(c_rootDir);

            // Names are matched exactly and case-sensitively. All three files must be present
            // before any download starts, so a missing file throws without leaving partial copies.
            var sessionIndexFile = list.Find(f => f.Name.Equals(m_sessIdxFile));
            if (sessionIndexFile == null)
            {
                throw new SwiftFtpDeviceFileNotFoundException(this, m_sessIdxFile);
            }

            var voiceIndexFile = list.Find(f => f.Name.Equals(m_voiceIdxFile));
            if (voiceIndexFile == null)
            {
                throw new SwiftFtpDeviceFileNotFoundException(this, m_voiceIdxFile);
            }

            var voiceDataFile = list.Find(f => f.Name.Equals(m_voiceDataFile));
            if (voiceDataFile == null)
            {
                throw new SwiftFtpDeviceFileNotFoundException(this, m_voiceDataFile);
            }

            // All three sizes are registered before the first transfer, so the overall total is
            // known from the start.
            if (progress != null)
            {
                progress.Add(sessionIndexFile.Name, sessionIndexFile.Size);
                progress.Add(voiceIndexFile.Name, voiceIndexFile.Size);
                progress.Add(voiceDataFile.Name, voiceDataFile.Size);
            }

            // One reader serves all three transfers, in the order session index, voice index,
            // voice data.
            using (var reader = new SwiftFtpFileReader(m_ftpClient))
            {
                using (var fs = new FileStream(Path.Combine(destinationPath, sessionIndexFile.Name), FileMode.Create))
                {
                    reader.ReadFile(fs, Path.Combine(c_rootDir, sessionIndexFile.Name), sessionIndexFile.Size, progress?.Start(sessionIndexFile.Name));
                }

                using (var fs = new FileStream(Path.Combine(destinationPath, voiceIndexFile.Name), FileMode.Create))
                {
                    reader.ReadFile(fs, Path.Combine(c_rootDir, voiceIndexFile.Name), voiceIndexFile.Size, progress?.Start(voiceIndexFile.Name));
                }

                using (var fs = new FileStream(Path.Combine(destinationPath, voiceDataFile.Name), FileMode.Create))
                {
                    reader.ReadFile(fs, Path.Combine(c_rootDir, voiceDataFile.Name), voiceDataFile.Size, progress?.Start(voiceDataFile.Name));
                }
            }
        }

        public override void Dispose()
        {
            m_voiceIdxStream?.Dispose();
            m_voiceIdxStream = null;

            m_sessionsStream?.Dispose();
            m_sessionsStream = null;

            // This class owns the FTP client and disposes it, after closing the two streams that
            // read through it.
            m_ftpClient.Dispose();
        }

        private void update_sessions(SwiftProgress progress)
        {
            if (m_sessionsStream == null)
            {
                m_sessionsStream = new PagedStream(new FtpFileStream(m_ftpClient, Path.Combine(c_rootDir, m_sessIdxFile)));
            }

            // Resume after the last cached header: for a last Offset of 100, the stream seeks to
            // 120. A -1 from Seek ends the update with the cache unchanged. The bound check keeps
            // Offset + 20 from wrapping past uint.MaxValue; if that check fails, reading continues
            // from the current position.
            if (m_sessionsCache.Count > 0)
            {
                var lastOffset = m_sessionsCache[m_sessionsCache.Count - 1].Offset;
                if (lastOffset < uint.MaxValue - 20 && m_sessionsStream.Seek(lastOffset + 20) == -1)
                {
                    return;
                }
            }

            // Cancellation stops between headers, and every header read so far stays in the cache
            // for the next call to extend.
            while (!m_sessionsStream.Eof)
            {
                if (progress != null && progress.Token.IsCancellationRequested)
                {
                    break;
                }

                var session = (SessionHeaderSt)SessionHeader.Create(m_sessionsStream, c_deviceId);
                m_sessionsCache.Add(session);

                // At end of file the full Length is reported, so the last report reads as
                // complete.
                var position = m_sessionsStream.Eof ? m_sessionsStream.Length : m_sessionsStream.Position;
                progress?.Report(new SwiftProgressEventArgs(m_sessionsStream.Length, position));
            }
        }

        private void read_audio_headers(
            IList<AudioCall> calls,
            SwiftProgress progress,
            DateTime startDateTime,
            DateTime endDateTime)
        {
            if (m_voiceIdxStream == null)
            {
                m_voiceIdxStream = new CachedPagedStream(new FtpFileStream(m_ftpClient, Path.Combine(c_rootDir, m_voiceIdxFile)));
            }

            // Defaults used when no cached session matches the start time: tick 0 and voice-index
            // offset 4.
            var startTick = 0U;
            uint offset = 4;
            // The newest session is checked first. A session containing the start time gives that
            // time's own tick, and the first session for which IsLater holds gives its LastTick.
            // Either way, scanning begins at that session's voice-index offset.
            for (var i = m_sessionsCache.Count - 1; i >= 0; i--)
            {
                var session = m_sessionsCache[i];
                if (session.IsInside(startDateTime))
                {
                    startTick = session.GetTick(startDateTime);
                    offset = session.VoiceIdxFileOffset;
                    break;
                }

                if (session.IsLater(startDateTime))
                {
                    startTick = session.LastTick;
                    offset = session.VoiceIdxFileOffset;
                    break;
                }
            }

            // A failed seek is only traced, and scanning then goes on from wherever the stream
            // already is.
            if (m_voiceIdxStream.Seek(offset) == -1)
            {
                Trace.TraceWarning("!FAILED: Seek at 0x{0:X8} for {1}", offset, m_voiceIdxStream);
            }

            // Oldest sessions are checked first; uint.MaxValue leaves the range unbounded above
            // when no session matches the end time.
            var endTick = uint.MaxValue;
            for (var i = 0; i < m_sessionsCache.Count; i++)
            {
                var session = m_sessionsCache[i];
                if (session.IsInside(endDateTime))
                {
                    endTick = session.GetTick(endDateTime);
                    break;
                }

                if (session.IsEarlier(endDateTime))
                {
                    endTick = session.Tick;
                    break;
                }
            }

            // Records are taken to be in ascending tick order. With startTick 1000 and endTick
            // 5000, a record at tick 900 is skipped, ticks 1000 through 5000 are added, and the
            // first record above 5000 ends the scan.
            while (!m_voiceIdxStream.Eof)
            {
                if (progress != null && progress.Token.IsCancellationRequested)
                {
                    break;
                }

                var idx = new VoiceIndex(m_voiceIdxStream, m_sessionsCache, null);

                if (idx.Tick > endTick)
                {
                    break;
                }

                if (idx.Tick >= startTick)
                {
                    var call = new St002VoiceIndex(idx);
                    calls.Add(call);
                }

                var position = m_voiceIdxStream.Eof ? m_voiceIdxStream.Length : m_voiceIdxStream.Position;
                progress?.Report(new SwiftProgressEventArgs(m_voiceIdxStream.Length, position));
            }
        }

        /// <summary>
        /// Invited private and group calls map to the plain private and group types; any other
        /// value maps to None.
        /// </summary>
        public static CallControlTypes Convert(AudioCallTypesV4 entryType)
        {
            switch (entryType)
            {
                case AudioCallTypesV4.PrivateCall:
                    return CallControlTypes.PrivateCall;

                case AudioCallTypesV4.GroupCall:
                    return CallControlTypes.GroupCall;

                case AudioCallTypesV4.InvitedPrivateCall:
                    return CallControlTypes.PrivateCall;

                case AudioCallTypesV4.InvitedGroupCall:
                    return CallControlTypes.GroupCall;

                default:
                    return CallControlTypes.None;
            }
        }

        /// <summary>
        /// Keeps the VoiceIndex record so that ReadAudioFile can locate the call's bytes; the codec
        /// is always Ambe2.
        /// </summary>
        private class St002VoiceIndex : AudioCall
        {
            internal St002VoiceIndex(VoiceIndex idx)
                : base(Convert(idx.CallType), idx.SourceRadioId, idx.TargetRadioId, idx.Tick, Audio.AudioCodecIds.Ambe2)
            {
                Idx = idx;
                CallDateTime = idx.DTime;
                Duration = idx.Duration;
            }

            internal VoiceIndex Idx { get; }
        }
    }
}
