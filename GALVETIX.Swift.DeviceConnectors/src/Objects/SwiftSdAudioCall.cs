/*
 * Groups audio-index broadcast records into calls and builds SD paths from a tick. ParseIndex
 * reads SwiftSdAudioBroadcast records from a stream and keeps only private and group calls. It
 * closes a pending group of records on an Ended record or on a second InProgress record, and adds
 * each call whose start tick is in range. When GPS sessions are given, SetCallDateTime turns the
 * call's tick into a wall-clock time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
    public class SwiftSdAudioCall
    {
        public const string AudioIndexRoot = "\\CI\\";
        public const string AudioStorageRoot = "\\WA\\";

        public DateTime CallDateTime { get; set; } = SwiftSdGpsSession.SwiftGpsStartDate;

        /// <summary>
        /// The start tick is the tick of the last InProgress record, or the first record's tick if
        /// there is none. The duration runs to the last Hangtime or Ended record, or to the final
        /// record if neither appears. For ticks 100 InProgress, 130 Hangtime and 140 Ended,
        /// TickNumber is 100 and Duration is 40.
        /// </summary>
        public SwiftSdAudioCall(List<SwiftSdAudioBroadcast> xcmpBroadcasts)
        {
            if (xcmpBroadcasts == null) throw new ArgumentNullException(nameof(xcmpBroadcasts));
            if (xcmpBroadcasts.Count < 1)
                throw new ArgumentOutOfRangeException(nameof(xcmpBroadcasts), xcmpBroadcasts.Count, "Count of XCMP entries must be > 0");

            XcmpBroadcasts = xcmpBroadcasts;
            TickNumber = XcmpBroadcasts[0].TickNumber;
            for (var i = 0; i < XcmpBroadcasts.Count; i++)
            {
                if (XcmpBroadcasts[i].CallState == CallControlStates.InProgress)
                    TickNumber = XcmpBroadcasts[i].TickNumber;
            }

            Duration = XcmpBroadcasts[XcmpBroadcasts.Count - 1].TickNumber - TickNumber;
            for (var i = 0; i < XcmpBroadcasts.Count; i++)
            {
                if (XcmpBroadcasts[i].CallState == CallControlStates.Hangtime ||
                    XcmpBroadcasts[i].CallState == CallControlStates.Ended)
                {
                    Duration = XcmpBroadcasts[i].TickNumber - TickNumber;
                }
            }

            // The caller comes from the last InProgress record, or the first record if there is
            // none. This can throw for an address type that ActualCallerId does not handle.
            CallerId = XcmpBroadcasts[0].ActualCallerId;
            for (var i = 0; i < XcmpBroadcasts.Count; i++)
            {
                if (XcmpBroadcasts[i].CallState == CallControlStates.InProgress)
                    CallerId = XcmpBroadcasts[i].ActualCallerId;
            }

            // Non-group calls get an empty string, and group calls take the group id of the first
            // record.
            CalledId = string.Empty;
            if (CallType == CallControlTypes.GroupCall)
                CalledId = XcmpBroadcasts[0].GroupId;
        }

        public List<SwiftSdAudioBroadcast> XcmpBroadcasts { get; }
        public uint Duration { get; }
        public uint TickNumber { get; }
        public object CallerId { get; }
        public CallControlTypes CallType => XcmpBroadcasts[0].CallType;
        public object CalledId { get; }

        /// <summary>
        /// Walks the sessions from last to first and stops at the first one whose tick is not after
        /// the call's tick and whose time is not the start date. It adds the tick difference as
        /// seconds: session tick 1000 at 10:00:00 and call tick 1090 give 10:01:30. A null list, or
        /// no matching session, leaves CallDateTime unchanged.
        /// </summary>
        public void SetCallDateTime(List<SwiftSdGpsSession> gpsSessions)
        {
            if (gpsSessions == null)
                return;

            for (var i = gpsSessions.Count - 1; i >= 0; i--)
            {
                if (gpsSessions[i].TickNumber > TickNumber ||
                    gpsSessions[i].DateTimeValue == SwiftSdGpsSession.SwiftGpsStartDate)
                {
                    continue;
                }

                var deltaTick = TickNumber - gpsSessions[i].TickNumber;
                CallDateTime = gpsSessions[i].DateTimeValue.AddSeconds(deltaTick);
                return;
            }
        }

        public static string TickToAudioIndexFilePath(uint tickNumber)
        {
            var s1 = (byte)(tickNumber >> 24);
            var s2 = (byte)((tickNumber >> 16) & 0xFF);
            return $"{AudioIndexRoot}{s1:X2}\\{s2:X2}.CL1";
        }

        public static string TickToAudioFilePath(uint tickNumber)
        {
            var s1 = (byte)(tickNumber >> 24);
            var s2 = (byte)((tickNumber >> 16) & 0xFF);
            var s3 = (ushort)(tickNumber & 0xFFFF);
            // Tick 0x12345678 maps to \WA\12\34\5678.WA_, one file per tick. Its index file is
            // \CI\12\34.CL1, which covers the same top 16 bits.
            return $"{AudioStorageRoot}{s1:X2}\\{s2:X2}\\{s3:X4}.WA_";
        }

        public static void ParseIndex(Stream stream, IList<SwiftSdAudioCall> sessions, uint statTick, uint endTick)
        {
            ParseIndex(stream, sessions, statTick, endTick, null);
        }

        public static void ParseIndex(Stream stream, IList<SwiftSdAudioCall> sessions, uint statTick, uint endTick, List<SwiftSdGpsSession> gpsSessions)
        {
            var incompleteSession = new List<SwiftSdAudioBroadcast>();
            // While a writable stream is still empty, it is checked again every 200 ms until data
            // arrives.
            while (stream.CanWrite || stream.Length > 0)
            {
                if (stream.Length <= 0)
                {
                    Thread.Sleep(200);
                    continue;
                }

                var b = new SwiftSdAudioBroadcast(stream);
                // Only private and group calls go on. Every other call type is still read in full
                // and then dropped, so the stream stays aligned on record boundaries.
                switch (b.CallType)
                {
                    case CallControlTypes.NoCallFeature:
                    case CallControlTypes.SelectiveCall:
                    case CallControlTypes.CallAlert:
                    case CallControlTypes.DispatchCall:
                    case CallControlTypes.CallAlertWithVoice:
                    case CallControlTypes.TelegramCall:
                    case CallControlTypes.GroupPhoneCall:
                    case CallControlTypes.BroadcastCall:
                        continue;
                    case CallControlTypes.PrivateCall:
                    case CallControlTypes.GroupCall:
                        break;
                    default:
                        continue;
                }

                // A second InProgress record while one is already pending means a new call began
                // without an Ended record, so the pending records are closed as a call first.
                // InProgress 100, Hangtime 130, InProgress 150 gives a call with tick 100 and
                // duration 30.
                if (b.CallState == CallControlStates.InProgress && incompleteSession.Any(bcast => bcast.CallState == CallControlStates.InProgress))
                {
                    var chk = new SwiftSdAudioCall(incompleteSession);
                    // The range check includes both ends. A call outside the range is dropped, but
                    // the pending list is still reset.
                    if (chk.TickNumber >= statTick && chk.TickNumber <= endTick)
                    {
                        if (gpsSessions != null)
                            chk.SetCallDateTime(gpsSessions);

                        sessions.Add(chk);
                    }
                    incompleteSession = new List<SwiftSdAudioBroadcast>();
                }

                incompleteSession.Add(b);

                if (b.CallState != CallControlStates.Ended)
                    continue;

                var c = new SwiftSdAudioCall(incompleteSession);
                if (c.TickNumber >= statTick && c.TickNumber <= endTick)
                {
                    if (gpsSessions != null)
                        c.SetCallDateTime(gpsSessions);

                    sessions.Add(c);
                }
                // Records still pending when the loop stops are not turned into a call.
                incompleteSession = new List<SwiftSdAudioBroadcast>();
            }
        }
    }
}
