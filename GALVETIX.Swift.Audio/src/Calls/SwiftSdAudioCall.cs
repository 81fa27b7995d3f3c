/*
 * Turns an audio index byte buffer into call sessions. ParseIndex reads SwiftSdAudioBroadcast
 * entries in order and keeps only private and group calls. It groups consecutive entries into one
 * call, closing the group on an Ended entry, or before an InProgress entry when the group already
 * holds one. Each group goes to the private constructor, which works out the start tick, duration,
 * caller and target. Calls outside the tick range are dropped. A static counter shared by all
 * instances numbers calls that reached Ended, so IsContinuous can tell sessions apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Gps;

namespace GALVETIX.Swift.Audio.Calls
{
    public class SwiftSdAudioCall : AudioCall
    {
        /// <summary>
        /// Path to the audio index root.
        /// </summary>
        public const string AudioIndexRoot = @"\CI\";

        /// <summary>
        /// Path to the audio data storage root.
        /// </summary>
        public const string AudioStorageRoot = @"\WA\";

        /// <summary>
        /// Next id given to a call whose entries include Ended; it wraps back to 0 on reaching
        /// int.MaxValue.
        /// </summary>
        private static int m_nextSessionId;

        /// <summary>
        /// Stays -1 when no entry reached Ended, so IsContinuous then skips the session comparison.
        /// </summary>
        public int SessionId { get; } = -1;

        #region Constructors
        private SwiftSdAudioCall(List<SwiftSdAudioBroadcast> broadcasts) : base(AudioCodecIds.PcmCodec8000)
        {
            if (broadcasts == null)
                throw new ArgumentNullException(nameof(broadcasts));

            if (broadcasts.Count < 1)
                throw new ArgumentOutOfRangeException(nameof(broadcasts), broadcasts.Count, @"Count of XCMP entries must be > 0");

            // The start tick is the tick of the last InProgress entry, or of the first entry if
            // none is InProgress.
            TickNumber = broadcasts[0].TickNumber;

            for (var i = 0; i < broadcasts.Count; i++)
            {
                if (broadcasts[i].CallState == CallControlStates.InProgress)
                {
                    TickNumber = broadcasts[i].TickNumber;
                }
            }

            CallType = broadcasts[0].CallType;

            // Defaults to the last entry's tick minus the start tick, and the last Hangtime or
            // Ended entry overrides it. Example: InProgress at 102, Hangtime at 110, Ended at 113
            // gives 11 seconds.
            Duration = TimeSpan.FromSeconds(broadcasts[broadcasts.Count - 1].TickNumber - TickNumber);

            for (var i = 0; i < broadcasts.Count; i++)
            {
                if (broadcasts[i].CallState == CallControlStates.Hangtime || broadcasts[i].CallState == CallControlStates.Ended)
                {
                    Duration = TimeSpan.FromSeconds(broadcasts[i].TickNumber - TickNumber);
                }
            }

            // The caller is taken the same way as the start tick: last InProgress entry, else the
            // first entry.
            Source = (int)broadcasts[0].ActualCallerId;

            for (var i = 0; i < broadcasts.Count; i++)
            {
                if (broadcasts[i].CallState == CallControlStates.InProgress)
                {
                    Source = (int)broadcasts[i].ActualCallerId;
                }
            }
            // Private calls keep destination 0, and group calls take the first entry's GroupId.
            Destination = 0;

            if (broadcasts[0].CallType == CallControlTypes.GroupCall)
            {
                Destination = broadcasts[0].GroupId;
            }

            if (broadcasts.Any(b => b.CallState == CallControlStates.Ended))
            {
                SessionId = m_nextSessionId++;

                if (m_nextSessionId == int.MaxValue)
                {
                    m_nextSessionId = 0;
                }
            }
        }
        #endregion

        public override bool IsContinuous(AudioCall call)
        {
            // Two calls that both got session ids are never continuous when the ids differ.
            // Otherwise the base rule decides.
            if (SessionId != -1 && call is SwiftSdAudioCall swiftCall && swiftCall.SessionId != -1 &&
                SessionId != swiftCall.SessionId)
            {
                return false;
            }

            return base.IsContinuous(call);
        }

        /// <summary>
        /// Return the path to a file from a transmission tick.
        /// </summary>
        public static string TickToAudioFilePath(uint tickNumber)
        {
            // Example: tick 0x12345678 gives \WA\12\34\5678.WA_.
            var topByte = (byte)(tickNumber >> 24);
            var secondByte = (byte)((tickNumber >> 16) & 0xFF);

            ushort lowWord = (ushort)(tickNumber & 0xFFFF);

            return $@"{AudioStorageRoot}{topByte:X2}\{secondByte:X2}\{lowWord:X4}.WA_";
        }

        /// <summary>
        /// Extracts the call sessions from the audio index bytes.
        /// </summary>
        public static void ParseIndex(byte[] idxFile, IList<AudioCall> sessions, uint statTick, uint endTick, ActivityTimeSessionsV3 activitySessions)
        {
            var currentCallBroadcasts = new List<SwiftSdAudioBroadcast>();

            var cursor = 0;

            while (cursor < idxFile.Length)
            {
                // Each entry reads from cursor and moves it past the bytes it used.
                var entry = new SwiftSdAudioBroadcast(idxFile, ref cursor);

                // Other call types are skipped after their bytes are consumed, so they never join
                // a group.
                if (!(entry.CallType == CallControlTypes.PrivateCall || entry.CallType == CallControlTypes.GroupCall))
                {
                    continue;
                }

                // The held group is emitted first, and this InProgress entry then opens the next
                // group.
                if (entry.CallState == CallControlStates.InProgress && currentCallBroadcasts.Any(b => b.CallState == CallControlStates.InProgress))
                {
                    var call = new SwiftSdAudioCall(currentCallBroadcasts);

                    // Both ends of the tick range are inclusive.
                    if (call.TickNumber >= statTick && call.TickNumber <= endTick)
                    {
                        if (activitySessions != null)
                        {
                            call.CallDateTime = activitySessions.GetDate(call.TickNumber);
                        }

                        sessions.Add(call);
                    }
                    currentCallBroadcasts = new List<SwiftSdAudioBroadcast>();
                }
                currentCallBroadcasts.Add(entry);

                // The Ended entry belongs to the call it closes.
                if (entry.CallState == CallControlStates.Ended)
                {
                    var call = new SwiftSdAudioCall(currentCallBroadcasts);

                    if (call.TickNumber >= statTick && call.TickNumber <= endTick)
                    {
                        if (activitySessions != null)
                        {
                            call.CallDateTime = activitySessions.GetDate(call.TickNumber);
                        }

                        sessions.Add(call);
                    }
                    currentCallBroadcasts = new List<SwiftSdAudioBroadcast>();
                }
            }
        }
    }
}
