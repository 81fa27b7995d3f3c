using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;

namespace GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio
{
    /// <summary>
    /// Common contract for reading stored calls; the implementations differ by device storage
    /// layout.
    /// </summary>
    public abstract class SwiftStoredAudioBase : IDisposable
    {
        /// <summary>
        /// Чтение всех не обработанных голосовых и tracker индексов из памяти устройства
        /// </summary>
        /// <param name="sessions">Список голосовых событий</param>
        /// <param name="startDateTime">Минимальная временная метка голосового события</param>
        /// <param name="endDateTime">Максимальная временная метка голосового события</param>
        /// <param name="progress">Обьект отображения прогресса</param>
        public abstract void ReadAudioSessions(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress);

        /// <summary>
        /// Асинхронное чтение всех не обработанных голосовых и tracker индексов из памяти устройства
        /// </summary>
        /// <param name="sessions">Список голосовых событий</param>
        /// <param name="startDateTime">Минимальная временная метка голосового события</param>
        /// <param name="endDateTime">Максимальная временная метка голосового события</param>
        /// <param name="progress">Обьект отображения прогресса</param>
        public abstract Task ReadAudioSessionsAsync(IList<AudioCall> sessions, DateTime startDateTime, DateTime endDateTime, SwiftProgress progress);

        public abstract AudioFile ReadAudioFile(AudioCall call, SwiftProgress progress);

        public abstract void Dispose();

        /// <summary>
        /// Both bounds must carry a Kind; Local values are converted to UTC. Example: 12:00 Local
        /// at UTC+3 becomes 09:00 UTC. An empty range (start equal to end) is allowed.
        /// </summary>
        protected static void validate_time(ref DateTime startDateTime, ref DateTime endDateTime)
        {
            if (startDateTime.Kind == DateTimeKind.Unspecified)
            {
                throw new ArgumentOutOfRangeException(nameof(startDateTime), startDateTime.Kind, "Datetime kind is Unspecified");
            }

            if (endDateTime.Kind == DateTimeKind.Unspecified)
            {
                throw new ArgumentOutOfRangeException(nameof(endDateTime), endDateTime.Kind, "Datetime kind is Unspecified");
            }

            if (startDateTime.Kind == DateTimeKind.Local)
            {
                startDateTime = startDateTime.ToUniversalTime();
            }

            if (endDateTime.Kind == DateTimeKind.Local)
            {
                endDateTime = endDateTime.ToUniversalTime();
            }

            // Compared after conversion, so mixed Local and UTC inputs are ordered correctly.
            if (startDateTime > endDateTime)
            {
                throw new ArgumentOutOfRangeException(nameof(startDateTime), $"Incorrect date or time parameters. {startDateTime} > {endDateTime}");
            }
        }
    }
}
