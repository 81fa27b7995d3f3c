/*
 * Writes call recordings into a TNA file through TnaAudioWriter, either as one session per
 * recording or as one shared session in which overlapping recordings play side by side as separate
 * channels. Both writers first keep only the records whose original voice file exists and order
 * them by call date with SortChannelList. They then read each file in frame-sized blocks with
 * readBytes and wrap every block in frame, channel and session objects. While they work, the open
 * channel, session and file stream are stored on each SessionRecordWrapper, and the finally blocks
 * close whatever is still open, logging any cleanup errors instead of rethrowing them.
 * ConvertToTransmitTypes supplies the transmit type byte used in session and channel parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GALVETIX.Audio;
using static GALVETIX.Common.Base;
using GALVETIX.Audio.Enterprise.Enginee.Info;
using GALVETIX.Audio.Enterprise.Enginee.Tna;
using GALVETIX.Swift.WpfControls.ReadMemory;
using GALVETIX.Swift.Audio.Info.Parameters.Session;
using GALVETIX.Swift.Audio.Info.Parameters.Channel;
using GALVETIX.Swift.Audio.Info;
using GALVETIX.Swift.Audio.Calls;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    public static class AudioHelper
    {
        /// <summary>
        /// Writes each existing recording as its own session, one after another in call-date order.
        /// Each session holds a single channel with unit id 1 and starts at the record's call date,
        /// and its frame times start from zero. The output file is created or truncated.
        /// </summary>
        public static void SaveTnaAudio(List<SessionRecordWrapper> channelList, string tnaFile)
        {
            // The frame length is read from a freshly built AudioSessionInfo's default, because
            // the sessions of this method are only created later, one per record.
            int frameSizeMs = new AudioSessionInfo().FrameSizeMs;
            List<SessionRecordWrapper> tmpChannelList = new List<SessionRecordWrapper>();
            foreach (SessionRecordWrapper channelInfo in channelList)
            {
                if (File.Exists(channelInfo.VoiceFileNameOriginal))
                {
                    tmpChannelList.Add(channelInfo);
                }
            }
            // When no source file exists, the first ExceptionValue found on the unfiltered list is
            // rethrown, so an error already recorded on a record takes precedence over the generic
            // message.
            if (tmpChannelList.Count < 1)
            {
                Exception exception = null;
                foreach (SessionRecordWrapper sessionRecord in channelList)
                {
                    if (sessionRecord.ExceptionValue != null)
                    {
                        exception = sessionRecord.ExceptionValue;
                        break;
                    }
                }
                if (exception != null)
                    throw exception;
                else
                    throw new Exception("Source data not found.");
            }
            // Sorting changes tmpChannelList in place, so mainSession is the record with the
            // earliest call date.
            SortChannelList(tmpChannelList);
            SessionRecordWrapper mainSession = tmpChannelList[0];
            DateTime startDate = tmpChannelList[0].CallDateNotNull;
            DateTime stopDate = DateTime.MinValue;
            foreach (SessionRecordWrapper channel in tmpChannelList)
            {
                DateTime tmpDate = channel.CallDateNotNull.Add(channel.Duration.TimespanValue);
                if (tmpDate > stopDate)
                    stopDate = tmpDate;
            }
            // FileMode.Create truncates an existing file, so no old tail bytes are left behind.
            using (FileStream fs = new FileStream(tnaFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (TnaAudioWriter taw = new TnaAudioWriter())
                {
                    // The writer is bound to the output stream before any session exists, and
                    // every OpenSession, OpenChannel and WriteFrame call below depends on that.
                    taw.Open(fs);
                    try
                    {
                        foreach (SessionRecordWrapper channel in tmpChannelList)
                        {
                            // A stream already attached to the record is reused from its current
                            // position rather than reopened.
                            if (channel.OriginalFSForRead == null)
                            {
                                channel.OriginalFSForRead = File.OpenRead(channel.VoiceFileNameOriginal);
                            }
                            TimeSpan time = new TimeSpan(0);
                            DateTime date = channel.CallDateNotNull;
                            AudioCodecInfo codec = AudioCodecInfo.GetCodec(channel.CodecId);
                            // This is the byte count of one frame for this codec at frameSizeMs.
                            // If it is zero or negative, the loop exits on its first pass and
                            // nothing is written for this record.
                            int framelen = codec.GetFrameSize(frameSizeMs);
                            List<byte> audioBytes = new List<byte>();
                            while (true)
                            {
                                audioBytes = readBytes(channel.OriginalFSForRead, framelen);
                                // readBytes returns fewer bytes at end of file, so a trailing
                                // partial frame is dropped. For example, with a 160-byte frame and
                                // a 1000-byte file, six frames (960 bytes) are written and the
                                // last 40 bytes are ignored.
                                if (audioBytes.Count != framelen || framelen <= 0)
                                    break;
                                // The session and channel are opened lazily on the first full
                                // frame, so a record whose file holds less than one frame produces
                                // no session at all.
                                if (channel.AudioSessionInfo == null)
                                {
                                    channel.AudioSessionInfo = new AudioSessionInfo();
                                    channel.AudioSessionInfo.StartTime = channel.CallDateNotNull;
                                    SessionParameter paramEventMessage = new SessionParameter(SessionParameters.Message, string.Format("Call {0} -> {1}", channel.CallerId, channel.CalledId));
                                    SessionParameter paramEventTransmitType = new SessionParameter(SessionParameters.TransmitType, (byte)ConvertToTransmitTypes(channel.Session.CallType));
                                    SessionParameter paramEventSrc = new SessionParameter(SessionParameters.EventSourceAddress, string.Format("2:0:{0}", channel.CallerId.ToString()));
                                    SessionParameter paramEventDest = new SessionParameter(SessionParameters.EventDestinationAddress, string.Format("2:0:{0}", channel.CalledId.ToString()));
                                    // The event subtype always comes from mainSession, the
                                    // earliest record, while the other session parameters come
                                    // from the current record.
                                    SessionParameter paramEventSubType = new SessionParameter(SessionParameters.EventSubtype, EnumLocalizer.Localize(mainSession.Session.CallType));
                                    channel.AudioSessionInfo.Parameters.Add(paramEventMessage);
                                    channel.AudioSessionInfo.Parameters.Add(paramEventTransmitType);
                                    channel.AudioSessionInfo.Parameters.Add(paramEventSrc);
                                    channel.AudioSessionInfo.Parameters.Add(paramEventDest);
                                    channel.AudioSessionInfo.Parameters.Add(paramEventSubType);
                                    taw.OpenSession(channel.AudioSessionInfo);
                                }
                                if (channel.ChannelInfo == null)
                                {
                                    // The unit id is 1 because each session here holds only this
                                    // channel. A new GUID is kept on the record as ChannelGuid and
                                    // also used as the channel's EventID.
                                    channel.ChannelInfo = new AudioChannelInfo(channel.AudioSessionInfo, 1, codec);
                                    channel.ChannelGuid = Guid.NewGuid();
                                    ChannelParameter paramEventID = new ChannelParameter(ChannelParameters.EventID, channel.ChannelGuid);
                                    ChannelParameter paramEventUnitID = new ChannelParameter(ChannelParameters.EventUnitID, channel.Session.Source.ToString());
                                    ChannelParameter paramEventTransmitType = new ChannelParameter(ChannelParameters.TransmitType, (byte)ConvertToTransmitTypes(channel.Session.CallType));
                                    ChannelParameter paramEventAddress = new ChannelParameter(ChannelParameters.EventAddress, string.Format("2:{0}:{1}", channel.Session.Destination, channel.Session.Source));
                                    channel.ChannelInfo.Parameters.Add(paramEventID);
                                    channel.ChannelInfo.Parameters.Add(paramEventUnitID);
                                    channel.ChannelInfo.Parameters.Add(paramEventTransmitType);
                                    channel.ChannelInfo.Parameters.Add(paramEventAddress);
                                    taw.OpenChannel(channel.ChannelInfo);
                                }
                                AudioFrameDataInfo audioFrameDataInfo = new AudioFrameDataInfo(channel.ChannelInfo, channel.ChannelInfo.Codec, audioBytes.ToArray());
                                List<AudioFrameDataInfo> audioFrameData = new List<AudioFrameDataInfo>();
                                audioFrameData.Add(audioFrameDataInfo);
                                // Each frame is stamped with the running offset inside its own
                                // session and a duration of frameSizeMs, and time advances by that
                                // amount per frame. With 20 ms frames, the sixth frame starts at
                                // 100 ms.
                                AudioFrameInfo audioFrame = new AudioFrameInfo(channel.AudioSessionInfo, time, new TimeSpan(0, 0, 0, 0, frameSizeMs));
                                audioFrame.Data.AddRange(audioFrameData);
                                taw.WriteFrame(audioFrame);
                                time = time.Add(new TimeSpan(0, 0, 0, 0, frameSizeMs));
                                date = date.AddMilliseconds(frameSizeMs);
                            }
                            // The channel is closed before its session, and both are nulled
                            // afterwards so the finally block does not close them a second time.
                            if (channel.ChannelInfo != null)
                            {
                                taw.CloseChannel(channel.ChannelInfo);
                                channel.ChannelInfo = null;
                            }
                            if (channel.AudioSessionInfo != null)
                            {
                                taw.CloseSession(channel.AudioSessionInfo);
                                channel.AudioSessionInfo = null;
                            }
                        }
                    }
                    finally
                    {
                        try
                        {
                            // After a normal pass nothing is still open here, but after an
                            // exception this closes the interrupted channel and session. Each
                            // record's cleanup has its own try, so one failure is logged without
                            // stopping the others.
                            foreach (SessionRecordWrapper channel in tmpChannelList)
                            {
                                try
                                {
                                    if (channel.ChannelInfo != null)
                                    {
                                        taw.CloseChannel(channel.ChannelInfo);
                                        channel.ChannelInfo = null;
                                    }
                                    if (channel.AudioSessionInfo != null)
                                    {
                                        taw.CloseSession(channel.AudioSessionInfo);
                                        channel.AudioSessionInfo = null;
                                    }
                                }
                                catch (Exception ex) { GALVETIX.Common.Base.Logger.WriteLog(ex); }
                            }
                        }
                        catch (Exception ex) { GALVETIX.Common.Base.Logger.WriteLog(ex); }
                        // File streams are closed last, once the writer no longer needs them, and
                        // nulled so that a later call opens them fresh rather than reusing a
                        // closed stream.
                        if (tmpChannelList != null)
                        {
                            foreach (SessionRecordWrapper channel in tmpChannelList)
                            {
                                if (channel.OriginalFSForRead != null)
                                {
                                    try
                                    {
                                        channel.OriginalFSForRead.Close();
                                        channel.OriginalFSForRead = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        GALVETIX.Common.Base.Logger.WriteLog(ex);
                                    }
                                }
                            } 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes all existing recordings into one session that starts at the earliest call date. A
        /// wall-clock cursor steps from there to the latest call end in steps of the session's
        /// frame size. Each step yields at most one frame, holding one block for every recording
        /// active at that moment, so overlapping calls become parallel channels of the same frame.
        /// </summary>
        public static void SaveTnaAudioAllInOneSession(List<SessionRecordWrapper> channelList, string tnaFile)
        {
            List<SessionRecordWrapper> tmpChannelList = new List<SessionRecordWrapper>();
            foreach (SessionRecordWrapper channelInfo in channelList)
            {
                if (File.Exists(channelInfo.VoiceFileNameOriginal))
                {
                    tmpChannelList.Add(channelInfo);
                }
            }
            // Unlike SaveTnaAudio, this method does not consult any ExceptionValue on the records.
            if (tmpChannelList.Count < 1)
                throw new Exception("Source data not found.");
            SortChannelList(tmpChannelList);

            SessionRecordWrapper mainSession = tmpChannelList[0];

            // startDate is the earliest call start, since the list is sorted, and stopDate is the
            // latest call end. For example, records at 10:00:00 lasting 30 s and at 10:00:10
            // lasting 5 s give 10:00:00 and 10:00:30.
            DateTime startDate = tmpChannelList[0].CallDateNotNull;
            DateTime stopDate = DateTime.MinValue;
            foreach (SessionRecordWrapper channel in tmpChannelList)
            {
                DateTime tmpDate = channel.CallDateNotNull.Add(channel.Duration.TimespanValue);
                if (tmpDate > stopDate)
                    stopDate = tmpDate;
            }

            // This counter supplies channel unit ids. It is pre-incremented, so ids run 1, 2, 3 in
            // the order channels are opened, and a record whose channel closes and later reopens
            // gets a new id.
            ushort ucChCounter = 0;
            using (FileStream fs = new FileStream(tnaFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (TnaAudioWriter taw = new TnaAudioWriter())
                {
                    taw.Open(fs);

                    // The shared session is opened before the try, so it already exists when the
                    // finally block closes it. Its parameters all describe the earliest record.
                    AudioSessionInfo audioSession = new AudioSessionInfo();
                    audioSession.StartTime = startDate;
                    SessionParameter paramEventMessage = new SessionParameter(SessionParameters.Message, string.Format("Call {0} -> {1}", mainSession.CallerId, mainSession.CalledId));
                    SessionParameter paramEventTransmitType = new SessionParameter(SessionParameters.TransmitType, (byte)ConvertToTransmitTypes(mainSession.Session.CallType));
                    SessionParameter paramEventSrc = new SessionParameter(SessionParameters.EventSourceAddress, string.Format("2:0:{0}", mainSession.CallerId.ToString()));
                    SessionParameter paramEventDest = new SessionParameter(SessionParameters.EventDestinationAddress, string.Format("2:0:{0}", mainSession.CalledId.ToString()));
                    SessionParameter paramEventSubType = new SessionParameter(SessionParameters.EventSubtype, EnumLocalizer.Localize(mainSession.Session.CallType));
                    audioSession.Parameters.Add(paramEventMessage);
                    audioSession.Parameters.Add(paramEventTransmitType);
                    audioSession.Parameters.Add(paramEventSrc);
                    audioSession.Parameters.Add(paramEventDest);
                    audioSession.Parameters.Add(paramEventSubType);
                    taw.OpenSession(audioSession);

                    try
                    {
                        // time is the frame offset inside the session and date is the matching
                        // wall-clock moment. Both advance together, and gaps skipped below move
                        // both by the same amount.
                        TimeSpan time = new TimeSpan(0);
                        DateTime date = startDate;

                        while (date < stopDate)
                        {
                            AudioFrameInfo audioFrame = new AudioFrameInfo(audioSession, time, new TimeSpan(0, 0, 0, 0, audioSession.FrameSizeMs));

                            List<AudioFrameDataInfo> audioFrameData = new List<AudioFrameDataInfo>();

                            foreach (SessionRecordWrapper channel in tmpChannelList)
                            {
                                // Both ends of the interval are inclusive, so a record is still
                                // read at exactly its call start plus duration.
                                if (date >= channel.CallDateNotNull && date <= channel.CallDateNotNull.Add(channel.Duration.TimespanValue))
                                {
                                    if (channel.OriginalFSForRead == null)
                                    {
                                        channel.OriginalFSForRead = File.OpenRead(channel.VoiceFileNameOriginal);
                                    }

                                    // Once a channel is open its codec is reused; before that, the
                                    // codec is looked up from the record's CodecId.
                                    AudioCodecInfo codec = channel.ChannelInfo == null ? AudioCodecInfo.GetCodec(channel.CodecId) : channel.ChannelInfo.Codec;

                                    int framelen = codec.GetFrameSize(audioSession.FrameSizeMs);

                                    List<byte> audioBytes = readBytes(channel.OriginalFSForRead, framelen);
                                    // Only a complete block counts. A short read (end of file or a
                                    // read error) or a non-positive frame size ends this record's
                                    // contribution and closes its channel if one is open.
                                    if (framelen > 0 && framelen == audioBytes.Count)
                                    {
                                        if (channel.ChannelInfo == null)
                                        {
                                            ushort uUnitId = ++ucChCounter;
                                            channel.ChannelInfo = new AudioChannelInfo(audioSession, uUnitId, codec);
                                            ChannelParameter paramEventID = new ChannelParameter(ChannelParameters.EventID, Guid.NewGuid());
                                            ChannelParameter paramEventUnitID = new ChannelParameter(ChannelParameters.EventUnitID, channel.Session.Source.ToString());
                                            ChannelParameter paramChannelTransmitType = new ChannelParameter(ChannelParameters.TransmitType, (byte)ConvertToTransmitTypes(channel.Session.CallType));
                                            ChannelParameter paramEventAddress = new ChannelParameter(ChannelParameters.EventAddress, string.Format("2:{0}:{1}", channel.Session.Destination, channel.Session.Source));
                                            channel.ChannelInfo.Parameters.Add(paramEventID);
                                            channel.ChannelInfo.Parameters.Add(paramEventUnitID);
                                            channel.ChannelInfo.Parameters.Add(paramChannelTransmitType);
                                            channel.ChannelInfo.Parameters.Add(paramEventAddress);
                                            taw.OpenChannel(channel.ChannelInfo);
                                        }

                                        // Each active record adds its block tagged with its own
                                        // channel, so one frame can carry data for several
                                        // channels.
                                        AudioFrameDataInfo afd = new AudioFrameDataInfo(channel.ChannelInfo, channel.ChannelInfo.Codec, audioBytes.ToArray());
                                        audioFrameData.Add(afd);
                                    }
                                    else if (channel.ChannelInfo != null)
                                    {
                                        taw.CloseChannel(channel.ChannelInfo);
                                        channel.ChannelInfo = null;
                                    }
                                }
                                else if(channel.ChannelInfo != null)
                                {
                                    // Outside its interval a record's channel is closed, but its
                                    // file stream stays open until the finally block.
                                    taw.CloseChannel(channel.ChannelInfo);
                                    channel.ChannelInfo = null;
                                }
                            }

                            // Clearing first keeps only this step's blocks in the frame.
                            if (audioFrameData.Count > 0)
                            {
                                audioFrame.Data.Clear();
                                audioFrame.Data.AddRange(audioFrameData);
                                taw.WriteFrame(audioFrame);
                            }
                            else
                            {
                                // No record produced data at this moment, so all channels are
                                // closed and the cursor jumps over the silence instead of stepping
                                // through it frame by frame.
                                foreach (SessionRecordWrapper channel in tmpChannelList)
                                {
                                    if (channel.ChannelInfo != null)
                                    {
                                        taw.CloseChannel(channel.ChannelInfo);
                                        channel.ChannelInfo = null;
                                    }
                                }


                                List<SessionRecordWrapper> tmpChannelListForSearchMinTime = new List<SessionRecordWrapper>();
                                tmpChannelListForSearchMinTime.AddRange(tmpChannelList);
                                SortChannelList(tmpChannelListForSearchMinTime);

                                bool isClipFound = false;
                                // This finds the first record, in call-date order, that starts at
                                // or after the cursor, and moves date to one frame before its call
                                // start. time is advanced by the same gap, and the common step at
                                // the end of the loop then lands exactly on the call start. For
                                // example, with 20 ms frames and the cursor at 10:00:01.000, a
                                // call at 10:00:05.000 sets date to 10:00:04.980 and time grows by
                                // 3.980 s; then both move on another 20 ms.
                                foreach (SessionRecordWrapper channel in tmpChannelListForSearchMinTime)
                                {
                                    if (channel.CallDateNotNull >= date)
                                    {
                                        DateTime prevTMPTime = date;

                                        date = channel.CallDateNotNull.AddMilliseconds(0 - audioSession.FrameSizeMs);
                                        // If the record starts within one frame of the cursor, the
                                        // jump would not move forward. In that case date is
                                        // restored and the search goes on to later records.
                                        if (date > prevTMPTime)
                                        {
                                            TimeSpan addToTimeSpan = date - prevTMPTime;

                                            time = time.Add(addToTimeSpan);
                                            isClipFound = true;
                                            break;
                                        }
                                        else
                                            date = prevTMPTime;
                                    }
                                }

                                // With no later record to jump to, date is set to stopDate. The
                                // step below then pushes it past stopDate and the loop ends.
                                if (!isClipFound)
                                    date = stopDate;
                                
                            }

                            // This step is common to both branches: one frame forward in session
                            // time and in wall-clock time.
                            time = time.Add(new TimeSpan(0, 0, 0, 0, audioSession.FrameSizeMs));
                            date = date.AddMilliseconds(audioSession.FrameSizeMs);
                        }
                    }
                    finally
                    {
                        try
                        {
                            // All channels are closed inside one try, so a failing close skips the
                            // remaining channels but not the session close, which has its own try.
                            // The file streams are closed last, each in its own try.
                            foreach (SessionRecordWrapper channel in tmpChannelList)
                            {
                                if (channel.ChannelInfo != null)
                                {
                                    taw.CloseChannel(channel.ChannelInfo);
                                    channel.ChannelInfo = null;
                                }
                            }
                        }
                        catch (Exception ex) { GALVETIX.Common.Base.Logger.WriteLog(ex); }
                        try
                        {
                            taw.CloseSession(audioSession);
                        }
                        catch (Exception ex) { GALVETIX.Common.Base.Logger.WriteLog(ex); }
                        if (tmpChannelList != null)
                        {
                            foreach (SessionRecordWrapper channel in tmpChannelList)
                            {
                                if (channel.OriginalFSForRead != null)
                                {
                                    try
                                    {
                                        channel.OriginalFSForRead.Close();
                                        channel.OriginalFSForRead = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        GALVETIX.Common.Base.Logger.WriteLog(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads up to size bytes one at a time and returns what it got. It returns fewer than size
        /// at end of stream or on the first read error, which is caught and ends the read, and an
        /// empty list when size is zero or negative. Callers detect the end of data by comparing
        /// Count with the size they asked for.
        /// </summary>
        static private List<byte> readBytes(FileStream stream, int size)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < size; ++i)
            {

                {
                    try
                    {
                        int b = stream.ReadByte();
                        if (b >= 0)
                        {
                            data.Add((byte)b);
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Sorts in place by CallDateNotNull ascending using a selection sort: each pass moves the
        /// earliest remaining record into the result. Because only a strictly earlier date replaces
        /// the candidate, records with equal dates keep their original order. The cost grows with
        /// the square of the count, and a null list or one with fewer than two entries is left
        /// unchanged.
        /// </summary>
        public static void SortChannelList(List<SessionRecordWrapper> channelList)
        {
            if (channelList == null || channelList.Count < 2)
                return;

            List<SessionRecordWrapper> result = new List<SessionRecordWrapper>();
            while (channelList.Count > 0)
            {
                DateTime tmpDateTime = channelList[0].CallDateNotNull;
                SessionRecordWrapper tmpChannel = channelList[0];
                foreach (SessionRecordWrapper session in channelList)
                {
                    if (session.CallDateNotNull < tmpDateTime)
                    {
                        tmpDateTime = session.CallDateNotNull;
                        tmpChannel = session;
                    }
                }

                result.Add(tmpChannel);
                channelList.Remove(tmpChannel);
            }

            // The emptied input list is refilled from result, so callers holding that list see the
            // new order.
            channelList.Clear();
            channelList.AddRange(result);
            result.Clear();
            result = null;
        }

        /// <summary>
        /// Maps a call control type to the transmit type written into session and channel
        /// parameters. Unknown is reported as BroadcastCall, and any value not listed yields None.
        /// </summary>
        public static TransmitTypes ConvertToTransmitTypes(CallControlTypes cpsCallType)
        {
            TransmitTypes ttCallType = TransmitTypes.None;
            switch (cpsCallType)
            {
                case CallControlTypes.BroadcastCall:
                    ttCallType = TransmitTypes.BroadcastCall;
                    break;
                case CallControlTypes.GroupCall:
                    ttCallType = TransmitTypes.GroupCall;
                    break;
                case CallControlTypes.GroupPhoneCall:
                    ttCallType = TransmitTypes.GroupPhoneCall;
                    break;
                case CallControlTypes.PrivateCall:
                    ttCallType = TransmitTypes.PrivateCall;
                    break;
                case CallControlTypes.PrivatePhoneCall:
                    ttCallType = TransmitTypes.PrivatePhoneCall;
                    break;
                case CallControlTypes.Unknown:
                    ttCallType = TransmitTypes.BroadcastCall;
                    break;
            }

            return ttCallType;
        }
    }
}
