using System;
using System.Collections.Generic;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// One frame of a session: its offset from the session start, its length and the audio of
    /// every channel that sounds in it.
    /// </summary>
    public class AudioFrameInfo
    {
        public AudioFrameInfo(AudioSessionInfo session, TimeSpan time, TimeSpan duration)
        {
            Session = session;
            Time = time;
            Duration = duration;
            Data = new List<AudioFrameDataInfo>();
        }

        public AudioSessionInfo Session { get; private set; }

        public TimeSpan Time { get; private set; }

        public TimeSpan Duration { get; private set; }

        public List<AudioFrameDataInfo> Data { get; private set; }
    }
}
