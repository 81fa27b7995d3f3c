/*
 * Fetches stored AMBE audio call headers and call audio from a device whose ticks are mapped to
 * dates through an activity-session index. Each session read first refreshes a cached
 * ActivityTimeSessionsV4 from SwiftIndexedHistoryCommands. On the first read the whole history
 * index is loaded; on later reads only entries newer than the cached maximum are added. The cache
 * converts the requested dates to a tick range and each parsed call's tick back to a date. Headers
 * are read in timeout-sized windows, and file bytes in message-sized chunks. Device errors in both
 * loops are routed to SwiftProgress.ThrowHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.ExternalMemory.V4.GOB;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio;

namespace GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio
{
    public class St002V2AmbeStoredAudioCommands : SwiftStoredAudioBase
    {
        #region Fields

        /// <summary>
        /// Every request goes through this client; Dispose clears it together with the other
        /// fields.
        /// </summary>
        private SwiftClient m_swiftClient;
        /// <summary>
        /// Source of the device history index that feeds the activity-session cache.
        /// </summary>
        private SwiftIndexedHistoryCommands m_historyCommands;
        /// <summary>
        /// Null until the first session read and kept between reads, so later reads only fetch
        /// newer history.
        /// </summary>
        private ActivityTimeSessionsV4 m_activitySessionsCache;

        #endregion Fields

        public St002V2AmbeStoredAudioCommands([NotNull] SwiftClient swiftClient, [NotNull] SwiftIndexedHistoryCommands historyCommands)
        {
            m_swiftClient = swiftClient;
            m_historyCommands = historyCommands;
        }

        public override void ReadAudioSessions(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            validate_time(ref startDateTime, ref endDateTime);
            // The cache must be refreshed before FindTicksRange, because on the first call it does
            // not exist yet.
            update_activity_sessions(progress);

            uint startTicks, endTicks;
            // Converts the validated dates into the device's tick range using the cached activity
            // sessions.
            m_activitySessionsCache.FindTicksRange(startDateTime, endDateTime, out startTicks, out endTicks);
            read_audio_sessions(sessions, startTicks, endTicks, m_activitySessionsCache, progress);
        }

        public override Task ReadAudioSessionsAsync(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            // The token comes from the progress object, so a call without progress cannot be
            // cancelled.
            var cancel = progress?.Token ?? CancellationToken.None;
            validate_time(ref startDateTime, ref endDateTime);

            return Task.Factory.StartNew(() =>
            {
                // The history refresh inside the task is done without progress reports; only the
                // header loop reports.
                update_activity_sessions(null);

                uint startTicks, endTicks;
                m_activitySessionsCache.FindTicksRange(startDateTime, endDateTime, out startTicks, out endTicks);
                read_audio_sessions(sessions, startTicks, endTicks, m_activitySessionsCache, progress);
            }, cancel);
        }

        public override AudioFile ReadAudioFile(AudioCall reqestedCall, SwiftProgress progress)
        {
            uint offset = 0;

            var audioCall = reqestedCall as AmbeAudioCall;
            if (audioCall == null)
            {
                // Only AmbeAudioCall carries the PayloadLength that bounds the chunk loop.
                throw new ArgumentException("Call must be typeof(AmbeAudioCall)", "reqestedCall");
            }

            using (var outStream = new MemoryStream())
            {
                AudioFileReply aFileReply;
                do
                {
                    aFileReply = null;
                    try
                    {
                        // Each request asks for up to MaxMessageSize bytes of the call named by
                        // its tick, starting at the running byte offset.
                        var aFileRequest = new AudioFileRequest(reqestedCall.TickNumber, (ushort)m_swiftClient.MaxMessageSize, offset);
                        aFileReply = (AudioFileReply)m_swiftClient.Request(aFileRequest);
                        outStream.Write(aFileReply.Payload, 0, aFileReply.Payload.Length);
                        offset += (uint)aFileReply.Payload.Length;

                        if (progress != null)
                        {
                            // Reports the announced payload length as the total and the bytes
                            // received so far as the current position.
                            progress.Report(new SwiftProgressEventArgs(audioCall.PayloadLength, offset));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the request, write or report is passed to ThrowHelper
                        // with the progress and client; in that case aFileReply stays null, so the
                        // empty-reply check below is skipped.
                        SwiftProgress.ThrowHelper(progress, ex, m_swiftClient);
                    }

                    if (null != aFileReply && aFileReply.Payload.Length == 0)
                    {
                        //Если получили пустой ответ (ошибка доступа к файлу)
                        //и нам предстоит снова запрашивать файл с текущим m_offset
                        //получим бесконечный цикл.
                        break;
                    }
                } while (offset < audioCall.PayloadLength);

                // Преобразуем телефону Swift AMBE в AudioFile
                byte[] payload = SwiftAmbeAudioFile.Parse(outStream.ToArray());

                // The call's ToString text becomes the file name.
                return new SwiftAmbeAudioFile(audioCall.ToString(), payload);
            }
        }

        #region Private Members

        /// <summary>
        /// Walks the tick range window by window, adding each call of known type to sessions and
        /// dating it through activitySessions. Each request is wrapped so device errors reach
        /// ThrowHelper.
        /// </summary>
        private void read_audio_sessions(IList<AudioCall> sessions, uint startTick, uint endTick, ActivityTimeSessions activitySessions, SwiftProgress progress)
        {
            var cancellationToken = progress?.Token ?? CancellationToken.None;

            if (startTick > endTick)
            {
                throw new ArgumentOutOfRangeException("endTick", string.Format("Incorrect date or time parameters (start: {0:X8} > end: {1:X8})", startTick, endTick));
            }
            // Example: a 5000 ms timeout gives windows of about 18.49 hours (see
            // calculate_interval).
            var calculatedInterval = calculate_interval(m_swiftClient.TimeOut);
            do
            {
                if (cancellationToken.IsCancellationRequested) { break; }
                try
                {
                    var headersRequest = new AudioHeadersRequest((ushort)m_swiftClient.MaxMessageSize) { StartTick = startTick };
                    // The request first covers the whole remaining range and is clamped below when
                    // that exceeds the window.
                    headersRequest.Interval = TimeSpan.FromSeconds(endTick - startTick);
                    uint tmpEndTick;
                    if (headersRequest.Interval > calculatedInterval) //Готовимся к следующим запросам
                    {
                        headersRequest.Interval = calculatedInterval;
                        // tmpEndTick marks the window end and is only used if the reply shows the
                        // window was fully read.
                        tmpEndTick = (uint)(startTick + calculatedInterval.TotalSeconds);
                    }
                    else //Все что было запрошено
                    {
                        tmpEndTick = endTick;
                    }
                    var headersResponse = (AudioHeadersReply)m_swiftClient.Request(headersRequest);
                    int offset = 0;

                    //В первых четырех байтах выходного потока записан Unixtime HEF.Начало периода.
                    //Кроме того метод возвращает новый сдвиг буфера цикла.Нужно учесть.
                    SwiftFormatter.UnPackU32var(headersResponse.Payload, ref offset);

                    // A record is parsed only while at least two bytes remain; the AmbeAudioCall
                    // constructor moves offset past the record it reads.
                    while (offset < headersResponse.Payload.Length - 1)
                    {
                        var ac = new AmbeAudioCall(headersResponse.Payload, ref offset);
                        // Unlike a fixed epoch, the date comes from the activity sessions, so it
                        // follows the device's own tick-to-time mapping.
                        ac.CallDateTime = activitySessions.GetDate(ac.TickNumber);
                        // Calls of unknown type are dropped, yet they still move startTick
                        // forward.
                        if (ac.CallType != CallControlTypes.Unknown)
                        {
                            sessions.Add(ac);
                        }
                        startTick = ac.TickNumber + 1;//Начинае со следующего тика во время последнего вызова
                    }
                    // Exactly one byte left means the window was read to its end, so the next
                    // request starts at the window end. Otherwise the next request resumes one
                    // tick after the last parsed call.
                    if (headersResponse.Payload.Length - offset == 1)
                    {
                        startTick = tmpEndTick;
                    }

                    if (progress != null)
                    {
                        progress.Report(new SwiftProgressEventArgs(endTick, startTick));
                    }
                }
                catch (Exception e)
                {
                    SwiftProgress.ThrowHelper(progress, e, m_swiftClient);
                }
            } while (startTick < endTick);

            // The final full-range report is made only when not cancelled and when a progress
            // object exists.
            if (!cancellationToken.IsCancellationRequested && progress != null)
            {
                progress.Report(new SwiftProgressEventArgs(endTick, endTick));
            }
        }

        private void update_activity_sessions(SwiftProgress progress)
        {
            if (m_activitySessionsCache != null)
            {
                var lastSessionDt = m_activitySessionsCache.MaxDateTime;
                // Asks only for entries from one second after the newest cached date up to the
                // latest representable UTC time, then merges them into the cache.
                var addedSessions = m_historyCommands.ReadDeviceHistoryIndex(lastSessionDt.AddSeconds(1), DateTime.MaxValue.ToUniversalTime(), progress);
                m_activitySessionsCache.Update(addedSessions);
            }
            else
            {
                // The first load reads the whole history index to build the cache.
                var sessions = m_historyCommands.ReadDeviceHistoryIndex(progress);
                m_activitySessionsCache = new ActivityTimeSessionsV4(sessions);
            }
        }

        private static TimeSpan calculate_interval(int timeoutMs)
        {
            if (timeoutMs <= 0)
            {
                throw new ArgumentOutOfRangeException("timeoutMs", timeoutMs, "Parameter can not be less 0.");
            }

            // (timeoutMs - 250) is an int divided by a double, so the division is fractional.
            // Example: 5000 ms gives 4750 / 205.5 ≈ 23.11, and after the 20% cut about 18.49
            // hours.
            var result = (timeoutMs - 250) / 205.5; // Поправляется на длину заголовка и ответ устройства
            return TimeSpan.FromHours(result - (result * 0.2)); // Берем 20% про запас
        }

        public override void Dispose()
        {
            m_activitySessionsCache = null;
            m_swiftClient = null;
            m_historyCommands = null;
        }

        #endregion Private Members

        #region dirty

        /// <summary>
        /// Maps session entry types onto call types: transmit entries, with or without GPS, become
        /// VOX; receive entries become Temperature; anything else becomes Unknown.
        /// </summary>
        public static CallControlTypes Convert(SessionEntryTypes entryType)
        {
            switch (entryType)
            {
                case SessionEntryTypes.MessageTx:
                    return CallControlTypes.VOX;
                case SessionEntryTypes.MessageRx:
                    return CallControlTypes.Temperature;
                case SessionEntryTypes.MessageTxGps:
                    return CallControlTypes.VOX;
                case SessionEntryTypes.MessageRxGps:
                    return CallControlTypes.Temperature;
                default:
                    return CallControlTypes.Unknown;
            }
        }

        #endregion dirty
    }
}
