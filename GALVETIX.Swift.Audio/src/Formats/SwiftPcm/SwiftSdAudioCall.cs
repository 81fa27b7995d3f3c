/*
 * Groups call-control entries read from an audio index stream into calls and derives each call's
 * start tick, duration, caller and called ids from those entries. ParseIndex reads
 * SwiftSdAudioBroadcast entries one after another, keeps only private and group call entries, and
 * closes the pending group when a TransmitTerminated entry arrives or when a second CallRequest
 * would join it. Each closed group becomes a SwiftSdAudioCall, which is added to the caller's list
 * only if its start tick lies in the requested range, after its date and time are set from GPS
 * sessions when those are given. Static helpers map a tick to the paths of index and audio files.
 */
namespace GALVETIX.Swift.Audio.Formats.SwiftPcm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using GALVETIX.Swift.DeviceConnectors.Objects;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

    public class SwiftSdAudioCall
    {
        /// <summary>
        /// Root folder of the paths built by TickToAudioIndexFilePath.
        /// </summary>
        public const string AudioIndexRoot = @"\CI\";
        
        /// <summary>
        /// Root folder of the paths built by TickToAudioFilePath.
        /// </summary>
        public const string AudioStorageRoot = @"\WA\";

        /// <summary>
        /// Creates a new instance of SwiftSdAudioCall.
        /// </summary>
        ///****************************************************************************
        public SwiftSdAudioCall(List<SwiftSdAudioBroadcast> xcmpBroadcasts)
        {
            // The list must hold at least one entry because the steps below read its first and
            // last elements.
            if (xcmpBroadcasts == null)
            {
                throw new ArgumentNullException(nameof(xcmpBroadcasts));
            }

            if (xcmpBroadcasts.Count < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(xcmpBroadcasts), xcmpBroadcasts.Count, "Count of XCMP entries must be > 0");
            }

            // The reference is stored as is; ParseIndex hands over its list and then starts a
            // fresh one, so the stored list is not added to afterwards.
            XcmpBroadcasts = xcmpBroadcasts;

            // Start tick is the first entry's tick unless a CallRequest exists; the loop does not
            // break, so the last CallRequest wins.
            TickNumber = XcmpBroadcasts[0].TickNumber;
            for (int i = 0; i < XcmpBroadcasts.Count; i++)
            {
                if (XcmpBroadcasts[i].CallState == CallControlStates.CallRequest)
                {
                    TickNumber = XcmpBroadcasts[i].TickNumber;
                }
            }

            // Default duration runs from the start tick to the last entry's tick, e.g. CallRequest
            // at 100, voice at 104, TransmitTerminated at 130 gives start 100 and duration 30.
            Duration = XcmpBroadcasts[XcmpBroadcasts.Count - 1].TickNumber - TickNumber;
            for (int i = 0; i < XcmpBroadcasts.Count; i++)
            {
                // The last TransmitTerminated or CapacityMaxAck entry overrides the default end.
                if (XcmpBroadcasts[i].CallState == CallControlStates.TransmitTerminated || XcmpBroadcasts[i].CallState == CallControlStates.CapacityMaxAck)
                {
                    Duration = XcmpBroadcasts[i].TickNumber - TickNumber;
                }
            }

            // ActualCallerId throws for address types that carry no value, so construction fails
            // if the chosen entry has such a type.
            CallerId = XcmpBroadcasts[0].ActualCallerId;
            for (int i = 0; i < XcmpBroadcasts.Count; i++)
            {
                if (XcmpBroadcasts[i].CallState == CallControlStates.CallRequest)
                {
                    CallerId = XcmpBroadcasts[i].ActualCallerId;
                }
            }

            CalledId = string.Empty;
            // Only group calls get a called id, taken from the first entry's group; other calls
            // keep an empty string.
            if (CallType == CallControlTypes.GroupCall)
            {
                CalledId = XcmpBroadcasts[0].GroupId;
            }
        }

        /// <summary>
        /// Gets Xcmp Broadcasts.
        /// </summary>
        ///****************************************************************************
        public List<SwiftSdAudioBroadcast> XcmpBroadcasts { get; }
        /// <summary>
        /// Gets the call duration.
        /// </summary>
        ///****************************************************************************
        public uint Duration { get; }

        /// <summary>
        /// Gets the TickNumber.
        /// </summary>
        ///****************************************************************************
        public uint TickNumber { get; }

        /// <summary>
        /// Gets or sets the call date time.
        /// </summary>
        ///****************************************************************************
        public DateTime CallDateTime { get; set; } = SwiftSdGpsSession.SwiftGpsStartDate;

        /// <summary>
        /// Gets the call caller id.
        /// </summary>
        ///****************************************************************************
        public object CallerId { get; }

        /// <summary>
        /// Gets the audio call type.
        /// </summary>
        ///****************************************************************************
        public CallControlTypes CallType
        {
            // The call type is read from the first entry only, and ParseIndex groups only private
            // and group call entries.
            get { return XcmpBroadcasts[0].CallType; }
        }

        /// <summary>
        /// Gets the called id.
        /// </summary>
        ///****************************************************************************
        public object CalledId { get; }

        /// <summary>
        /// Sets the call date time.
        /// </summary>
        /// <param name="gpsSessions">The gps sessions.</param>
        public void SetCallDateTime(List<SwiftSdGpsSession> gpsSessions)
        {
            // With no sessions, CallDateTime keeps its default SwiftGpsStartDate.
            if (gpsSessions == null)
            {
                return;
            }

            // Scans from the end for the latest session at or before the call tick whose date is
            // set, then adds the tick gap as seconds; e.g. a session at tick 1000 dated 12:00:00
            // and a call at tick 1075 give 12:01:15.
            for (var i = gpsSessions.Count - 1; i >= 0; i--)
            {
                if (gpsSessions[i].TickNumber <= TickNumber && gpsSessions[i].DateTimeValue != SwiftSdGpsSession.SwiftGpsStartDate)
                {
                    // The condition above keeps this difference non-negative.
                    double Diff = TickNumber - gpsSessions[i].TickNumber;
                    CallDateTime = gpsSessions[i].DateTimeValue.AddSeconds((uint) Diff);
                    return;
                }
            }
        }

        /// <summary>
        /// Tick to audio index file path.
        /// </summary>
        /// <param name="tickNumber">The tick number.</param>
        public static string TickToAudioIndexFilePath(uint tickNumber)
        {
            // The top byte names the folder and the next byte the file, e.g. tick 0x12345678 gives
            // \CI\12\34.CL1.
            byte b0 = (byte) (tickNumber >> 24);
            byte b1 = (byte) ((tickNumber >> 16) & 0xFF);
            return string.Format("{0}{1:X2}\\{2:X2}.CL1", AudioIndexRoot, b0, b1);
        }

        /// <summary>
        /// Tick to audio file path.
        /// </summary>
        /// <param name="tickNumber">The tick number.</param>
        public static string TickToAudioFilePath(uint tickNumber)
        {
            byte b0 = (byte) (tickNumber >> 24);
            byte b1 = (byte) ((tickNumber >> 16) & 0xFF);
            // The low 16 bits name the file, e.g. tick 0x12345678 gives \WA\12\34\5678.WA_.
            UInt16 u1 = (UInt16) (tickNumber & 0xFFFF);
            return string.Format("{0}{1:X2}\\{2:X2}\\{3:X4}.WA_", AudioStorageRoot, b0, b1, u1);
        }

        /// <summary>
        /// Parses the index.
        /// </summary>
        /// <param name="sessions">Sessions.</param>
        /// <param name="stream">Audio index.</param>
        /// <param name="statTick">The stat tick.</param>
        /// <param name="endTick">The end tick.</param>
        ///****************************************************************************
        public static void ParseIndex(Stream stream, IList<SwiftSdAudioCall> sessions, uint statTick, uint endTick)
        {
            // Without GPS sessions, each call keeps its default CallDateTime.
            ParseIndex(stream, sessions, statTick, endTick, null);
        }

        /// <summary>
        /// Parses the index.
        /// </summary>
        /// <param name="sessions">Sessions.</param>
        /// <param name="stream">Audio index.</param>
        /// <param name="statTick">The stat tick.</param>
        /// <param name="endTick">The end tick.</param>
        /// <param name="gpsSessions">Gps sessions.</param>
        ///****************************************************************************
        public static void ParseIndex(Stream stream, IList<SwiftSdAudioCall> sessions, uint statTick, uint endTick, List<SwiftSdGpsSession> gpsSessions)
        {
            var audioSessions = new List<SwiftSdAudioBroadcast>();

            // While the stream is writable but still empty, the loop polls every 200 ms instead of
            // returning.
            while (stream.CanWrite || stream.Length > 0)
            {
                if (stream.Length <= 0)
                {
                    Thread.Sleep(200);
                    continue;
                }

                // Each parse consumes one entry's bytes from the stream, so the next pass starts
                // at the following entry.
                SwiftSdAudioBroadcast audioSession = new SwiftSdAudioBroadcast(stream);

                // Entries of other call types are dropped without touching the pending group.
                switch (audioSession.CallType)
                {
                    case CallControlTypes.PrivateCall:
                    case CallControlTypes.GroupCall:
                        break;
                    default:
                        continue;
                }

                // A CallRequest arriving while the pending group already holds one closes that
                // group first, so the new request starts the next call.
                if (audioSession.CallState == CallControlStates.CallRequest && audioSessions.Any(b => b.CallState == CallControlStates.CallRequest))
                {
                    SwiftSdAudioCall call = new SwiftSdAudioCall(audioSessions);
                    // The range check is inclusive and uses the call's start tick; calls outside
                    // it are dropped, but the group is still reset.
                    if (call.TickNumber >= statTick && call.TickNumber <= endTick)
                    {
                        if (gpsSessions != null)
                        {
                            call.SetCallDateTime(gpsSessions);
                        }

                        sessions.Add(call);
                    }

                    audioSessions = new List<SwiftSdAudioBroadcast>();
                }

                // The entry is added after any close above, so a new CallRequest opens the next
                // group.
                audioSessions.Add(audioSession);

                // A TransmitTerminated entry closes the call with itself included as the last
                // entry.
                if (audioSession.CallState == CallControlStates.TransmitTerminated)
                {
                    SwiftSdAudioCall call = new SwiftSdAudioCall(audioSessions);
                    if (call.TickNumber >= statTick && call.TickNumber <= endTick)
                    {
                        if (gpsSessions != null)
                        {
                            call.SetCallDateTime(gpsSessions);
                        }

                        sessions.Add(call);
                    }

                    // A new list is created rather than cleared because the finished call keeps a
                    // reference to the old one.
                    audioSessions = new List<SwiftSdAudioBroadcast>();
                }
            }
        }
    }
}
