using System;
using System.Collections.Generic;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// A recording session of an audio container: when it starts, the length of its frames and
    /// its descriptive parameters.
    /// </summary>
    public class AudioSessionInfo
    {
        /// <summary>
        /// The frame length of a new session: 20 ms, the frame of the devices' AMBE audio.
        /// </summary>
        public const int DefaultFrameSizeMs = 20;

        public AudioSessionInfo()
        {
            FrameSizeMs = DefaultFrameSizeMs;
            Parameters = new List<SessionParameter>();
        }

        public DateTime StartTime { get; set; }

        public int FrameSizeMs { get; set; }

        public List<SessionParameter> Parameters { get; private set; }
    }
}
