/*
 * Fetches stored AMBE audio call headers and call audio from a device through a single
 * SwiftClient. Dates are turned into ticks, counted as whole seconds since
 * SwiftGpsSession.SwiftFirstDay. The private tick-based reader then walks the range in windows
 * sized from the client timeout and parses each header reply into AmbeAudioCall objects.
 * ReadAudioFile pulls one call's bytes in message-sized chunks and converts them through
 * SwiftAmbeAudioFile. Dispose drops the client, so no reader may be called after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio;

namespace GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio
{
    public class A200AmbeStoredAudioCommands : SwiftStoredAudioBase
    {
        #region Fields

        /// <summary>
        /// Set by the constructor and cleared by Dispose; every header and file request goes
        /// through it.
        /// </summary>
        private SwiftClient m_swiftClient;

        #endregion Fields

        public A200AmbeStoredAudioCommands([NotNull] SwiftClient swiftClient)
        {
            m_swiftClient = swiftClient;
        }

        public override void ReadAudioSessions(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            validate_time(ref startDateTime, ref endDateTime);

            // Example: a start exactly one day after SwiftFirstDay gives tick 86400; the double is
            // cast to uint, so fractional seconds are dropped.
            var startTick = (uint)(startDateTime - SwiftGpsSession.SwiftFirstDay).TotalSeconds;
            var endTick = (uint)(endDateTime - SwiftGpsSession.SwiftFirstDay).TotalSeconds;
            ReadAudioSessions(sessions, startTick, endTick, progress, CancellationToken.None);
        }

        public override Task ReadAudioSessionsAsync(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress)
        {
            // The token comes from the progress object, so a call without progress cannot be
            // cancelled.
            var ct = progress?.Token ?? CancellationToken.None;
            validate_time(ref startDateTime, ref endDateTime);

            // Passing the token keeps an already cancelled task from starting; once running,
            // cancellation is only seen at the top of each header request.
            return Task.Factory.StartNew(() =>
            {
                var startTick = (uint)(startDateTime - SwiftGpsSession.SwiftFirstDay).TotalSeconds;
                var endTick = (uint)(endDateTime - SwiftGpsSession.SwiftFirstDay).TotalSeconds;
                ReadAudioSessions(sessions, startTick, endTick, progress, ct);
            }, ct);
        }

        public override AudioFile ReadAudioFile(AudioCall reqestedCall, SwiftProgress progress)
        {
            uint offset = 0;

            var audioCall = reqestedCall as AmbeAudioCall;
            if (audioCall == null)
            {
                throw new ArgumentException("Call must be typeof(AmbeAudioCall)", "reqestedCall");
            }

            using (var outStream = new MemoryStream())
            {
                AudioFileReply aFileReply;

                // Stops on an empty reply or once offset reaches the length announced in the call
                // header, whichever comes first.
                do
                {
                    // Each request asks for up to MaxMessageSize bytes of the call named by its
                    // tick, starting at the running byte offset.
                    var aFileRequest = new AudioFileRequest(reqestedCall.TickNumber, (ushort)m_swiftClient.MaxMessageSize, offset);
                    aFileReply = (AudioFileReply)m_swiftClient.Request(aFileRequest);

                    outStream.Write(aFileReply.Payload, 0, aFileReply.Payload.Length);
                    offset += (uint)aFileReply.Payload.Length;

                    if (progress != null)
                    {
                        // Reports the announced payload length as the total and the bytes received
                        // so far as the current position.
                        progress.Report(new SwiftProgressEventArgs(audioCall.PayloadLength, offset));
                    }
                } while (aFileReply.Payload.Length != 0 && offset < audioCall.PayloadLength);

                // Преобразуем телефону Swift AMBE в AudioFile
                byte[] payload = SwiftAmbeAudioFile.Parse(outStream.ToArray());

                // The call's ToString text becomes the file name.
                return new SwiftAmbeAudioFile(audioCall.ToString(), payload);
            }
        }

        public override void Dispose()
        {
            m_swiftClient = null;
        }

        /// <summary>
        /// Compares with == so a caller can tell whether this instance is bound to a given client.
        /// </summary>
        internal bool ClientsEquals(SwiftClient client)
        {
            return m_swiftClient == client;
        }

        private void ReadAudioSessions(IList<AudioCall> sessions, uint startTick, uint endTick, SwiftProgress progress, CancellationToken ct)
        {
            if (startTick > endTick)
            {
                throw new ArgumentOutOfRangeException("endTick", string.Format("Incorrect date or time parameters (start: {0:X8} > end: {1:X8})", startTick, endTick));
            }
            // The window size is computed once per read, from the timeout the client has at that
            // moment.
            var calculatedInterval = CalculateInterval(m_swiftClient.TimeOut);
            do
            {
                if (ct.IsCancellationRequested) { break; }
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
                    ac.CallDateTime = SwiftGpsSession.SwiftFirstDay.AddSeconds(ac.TickNumber);
                    // Calls of unknown type are dropped, yet they still move startTick forward.
                    if (ac.CallType != CallControlTypes.Unknown)
                    {
                        sessions.Add(ac);
                    }
                    startTick = ac.TickNumber + 1;//Начинае со следующего тика во время последнего вызова
                }
                // Exactly one byte left means the window was read to its end, so the next request
                // starts at the window end. Otherwise the next request resumes one tick after the
                // last parsed call.
                if (headersResponse.Payload.Length - offset == 1)
                {
                    startTick = tmpEndTick;
                }

                if (progress != null)
                {
                    progress.Report(new SwiftProgressEventArgs(endTick, startTick));
                }
            } while (startTick < endTick);

            if (!ct.IsCancellationRequested)
            {
                // The final full-range report is skipped when the read was cancelled.
                progress?.Report(new SwiftProgressEventArgs(endTick, endTick));
            }
        }

        private static TimeSpan CalculateInterval(int timeoutMs)
        {
            if (timeoutMs <= 0)
            {
                throw new ArgumentOutOfRangeException("timeoutMs", timeoutMs, "Parameter can not be less 0.");
            }

            // Example: a 5000 ms timeout gives (5000 - 250) / 205.5 ≈ 23.11, and after the 20% cut
            // about 18.49 hours, roughly 66,570 seconds per window.
            var result = (timeoutMs - 250) / 205.5; // Поправляется на длину заголовка и ответ устройства
            return TimeSpan.FromHours(result - (result * 0.2)); // Берем 20% про запас
        }
    }
}
