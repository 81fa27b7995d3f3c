using System.Collections.Generic;
using GALVETIX.Swift.Audio.Info;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// A channel (one speaker's line) of a session: its unit id within the session, its codec and
    /// its descriptive parameters.
    /// </summary>
    public class AudioChannelInfo
    {
        public AudioChannelInfo(AudioSessionInfo session, ushort unitId, AudioCodecInfo codec)
        {
            Session = session;
            UnitId = unitId;
            Codec = codec;
            Parameters = new List<ChannelParameter>();
        }

        public AudioSessionInfo Session { get; private set; }

        public ushort UnitId { get; private set; }

        public AudioCodecInfo Codec { get; private set; }

        public List<ChannelParameter> Parameters { get; private set; }
    }
}
