namespace GALVETIX.Swift.Audio.Info
{
    using System.Collections.Generic;
    /// <summary>
    /// This class is used to hold all properties of a Audio Code.
    /// </summary>
    ///******************************************************************************/
    public class AudioCodecInfo
    {
        /// <summary>
        /// PCM U.
        /// </summary>
        public const byte C_PCMU_CODEC = 0;

        /// <summary>
        /// PCM A.
        /// </summary>
        public const byte C_PCMA_CODEC = 8;

        /// <summary>
        /// G.729.
        /// </summary>
        public const byte C_G729_CODEC = 18;

        /// <summary>
        /// Speex.
        /// </summary>
        public const byte C_SPEEX_CODEC = 111;

        /// <summary>
        /// Speex WB.
        /// </summary>
        public const byte C_SPEEXWB_CODEC = 112;

        /// <summary>
        /// AMR.
        /// </summary>
        public const byte C_AMR_CODEC = 110;

        /// <summary>
        /// AMR-WB.
        /// </summary>
        public const byte C_AMRWB_CODEC = 114;

        /// <summary>
        /// OPUS.
        /// </summary>
        public const byte C_OPUS_CODEC = 115;

        /// <summary>
        /// OPUS-WB.
        /// </summary>
        public const byte C_OPUSWB_CODEC = 116;

        /// <summary>
        /// AMBE.
        /// </summary>
        public const byte C_AMBE_CODEC = 120;

        /// <summary>
        /// PCM, SAMPLE=8k.
        /// </summary>
        public const byte C_PCM_CODEC_8000 = 121;

        /// <summary>
        /// PCM, SAMPLE=16k.
        /// </summary>
        public const byte C_PCM_CODEC_16000 = 122;

        /// <summary>
        /// PCM, SAMPLE=22k.
        /// </summary>
        public const byte C_PCM_CODEC_22050 = 123;

        /// <summary>
        /// PCM, SAMPLE=44.1k.
        /// </summary>
        public const byte C_PCM_CODEC_44100 = 124;

        /// <summary>
        ///  Default codec ID.
        /// </summary>
        private const byte C_DEFAULT_CODEC_ID = C_PCM_CODEC_8000;
        
        /// <summary>
        ///  Default SIP codec ID.
        /// </summary>
        private const byte C_DEFAULT_CODEC_SIP_ID = C_PCMU_CODEC;

        /// <summary>
        /// Default Store codec ID.
        /// </summary>
        private const byte C_DEFAULT_STORE_ID = C_PCMU_CODEC;

        /// <summary>
        /// Codec Id.
        /// </summary>
        private byte m_id;

        /// <summary>
        /// Codec Name.
        /// </summary>
        private string m_name;

        /// <summary>
        /// All codecs.
        /// </summary>
        private static AudioCodecInfo[] m_codecs;

        /// <summary>
        /// Initializes static members of the <see cref="AudioCodecInfo"/> class.
        /// </summary>
        static AudioCodecInfo()
        {
            // Create supported codecs
            m_codecs = new AudioCodecInfo[]
                            {
                                new AudioCodecInfo(C_PCMU_CODEC, "PCMU"),
                                new AudioCodecInfo(C_PCMA_CODEC, "PCMA"),
                                new AudioCodecInfo(C_G729_CODEC, "G729"),
                                new AudioCodecInfo(C_SPEEX_CODEC, "SPEEX"),
                                new AudioCodecInfo(C_SPEEXWB_CODEC, "SPEEX"),
                                new AudioCodecInfo(C_AMR_CODEC, "AMR"),
                                new AudioCodecInfo(C_AMRWB_CODEC, "AMR-WB"),
                                new AudioCodecInfo(C_AMBE_CODEC, "AMBE"),
                                new AudioCodecInfo(C_OPUS_CODEC, "OPUS"),
                                new AudioCodecInfo(C_OPUSWB_CODEC, "OPUS"),
                                new AudioCodecInfo(C_PCM_CODEC_8000, "PCM"),
                                new AudioCodecInfo(C_PCM_CODEC_16000, "PCM"),
                                new AudioCodecInfo(C_PCM_CODEC_22050, "PCM"),
                                new AudioCodecInfo(C_PCM_CODEC_44100, "PCM")
                            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AudioCodecInfo"/> class.
        /// </summary>
        /// <param name="id">The id in byte type.</param>
        /// <param name="name">The name in string type.</param>
        private AudioCodecInfo(byte id, string name)
        {
            // Instances are only built by the static constructor, so the set of codecs is fixed at
            // type load and lookups by id return these shared objects.
            m_id = id;
            m_name = name;
        }

        /// <summary>
        /// Gets Codec Id.
        /// </summary>
        ///******************************************************************************/
        public byte Id
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Gets Codec Name.
        /// </summary>
        ///******************************************************************************/
        public string Name
        {
            get
            {
                return m_name;
            } 
        }

        /// <summary>
        /// Gets a value indicating whether this codec has variable length.
        /// </summary>
        ///******************************************************************************/
        public bool IsVariableLength
        {
            get
            {
                // Only the two Opus ids count as variable length; GetFrameSize returns 0 for them
                // and GetFrameTime(byte[]) gives them a fixed duration instead of deriving it from
                // byte counts.
                switch (m_id)
                {
                    case C_OPUS_CODEC:
                    case C_OPUSWB_CODEC:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Gets full name of audio including sample rate.
        /// </summary>
        public string FullName
        {
            get
            {
                // The G.711 and G.729 ids get standard display names; every other id uses its
                // stored name. AMR-WB reports "AMR" here, so only the sample rate tells it apart
                // from narrowband AMR.
                switch (m_id)
                {
                    case C_PCMA_CODEC:
                        return "G.711 A-Law/" + this.SampleRate;
                    case C_PCMU_CODEC:
                        return "G.711 µ-Law/" + this.SampleRate;
                    case C_G729_CODEC:
                        return "G.729/" + this.SampleRate;
                    case C_AMRWB_CODEC:
                        return "AMR/" + this.SampleRate;
                    default:
                        // SampleRate throws for an unknown id, so every display name also throws
                        // for one. Only ids listed in the static table can reach here.
                        return m_name + "/" + this.SampleRate;
                }
            }
        }

        /// <summary>
        /// Gets the full name to be used for SIP.
        /// </summary>
        ///******************************************************************************/
        public string FullSipName
        {
            get
            {
                // Opus is always advertised with 48000 Hz and two channels, whatever SampleRate
                // says for the 8k or 16k variant, so the SIP name and SampleRate differ for Opus.
                switch (m_id)
                {
                    case C_OPUS_CODEC:
                    case C_OPUSWB_CODEC:
                        return m_name + "/48000/2";
                    default:
                        return m_name + "/" + this.SampleRate;
                }
            }
        }

        /// <summary>
        /// Gets Short name of codec.
        /// </summary>
        public string ShortName
        {
            get
            {
                // Speex and Opus share one stored name between their narrow and wide variants, so
                // the "-WB" suffix is the only thing that tells them apart in the short name.
                switch (m_id)
                {
                    case C_SPEEXWB_CODEC:
                    case C_OPUSWB_CODEC:
                        return Name + "-WB";
                    case C_PCMA_CODEC:
                        return "G711a";
                    case C_PCMU_CODEC:
                        return "G711µ";
                    default:
                        return Name;
                }
            }
        }

        /// <summary>
        /// Converts codec information to string.
        /// </summary>
        /// <returns>
        /// A string that represents the current <see cref="AudioCodecInfo"/>.
        /// </returns>
        public override string ToString()
        {
            return this.FullName;
        }

        /// <summary>
        /// Gets the sample rate.
        /// </summary>
        public int SampleRate
        {
            get
            {
                // Every id in the static table must have a case here. A new codec without one
                // makes SampleRate, FullName, FullSipName, ToString and the PCM frame sizes throw.
                switch (m_id)
                {
                    case C_PCMU_CODEC:
                    case C_PCMA_CODEC:
                    case C_G729_CODEC:
                    case C_SPEEX_CODEC:
                    case C_AMR_CODEC:
                    case C_AMBE_CODEC:
                    case C_PCM_CODEC_8000:
                        return 8000;
                    case C_SPEEXWB_CODEC:
                    case C_AMRWB_CODEC:
                    case C_PCM_CODEC_16000:
                        return 16000;
                    case C_PCM_CODEC_22050:
                        return 22050;
                    case C_PCM_CODEC_44100:
                        return 44100;
                    // Opus is listed apart from the other 8k/16k codecs but gives the same values;
                    // FullSipName does not use these rates for Opus.
                    case C_OPUS_CODEC:
                        return 8000;
                    case C_OPUSWB_CODEC:
                        return 16000;
                    default:
                        throw new System.Exception("Codec is not supported");
                }
            }
        }

        /// <summary>
        /// Gets codec RTP frame size (base on 60ms sample).
        /// </summary>
        /// <returns>Frame size.</returns>
        public int GetFrameSize()
        {
            return this.GetFrameSize(60);
        }

        /// <summary>
        /// Gets codec RTP frame size.
        /// </summary>
        /// <param name="frameSizeMs">The frame size ms.</param>
        /// <returns>Frame size.</returns>
        public int GetFrameSize(int frameSizeMs)
        {
            // Durations are whole 20 ms blocks, truncated by integer division. For example, 50 ms
            // counts as two blocks, and anything under 20 ms gives 0 for the block-based codecs.
            switch (m_id)
            {
                case C_G729_CODEC:
                    return (frameSizeMs / 20) * 20;
                    
                case C_SPEEX_CODEC:
                    return (frameSizeMs / 20) * 20;
                    
                case C_AMR_CODEC:
                    return (frameSizeMs / 20) * 20;
                // G.711 uses 160 bytes per 20 ms block, so the 60 ms default gives (60 / 20) * 160
                // = 480 bytes.
                case C_PCMU_CODEC:
                case C_PCMA_CODEC:
                    return (frameSizeMs / 20) * 160;
                // AMBE uses 7 bytes per 20 ms block, so 60 ms gives 21 bytes.
                case C_AMBE_CODEC:
                    return (frameSizeMs / 20) * 7;
                case C_PCM_CODEC_8000:
                case C_PCM_CODEC_16000:
                case C_PCM_CODEC_22050:
                case C_PCM_CODEC_44100:
                    // Raw PCM size depends on the sample rate, not on a fixed per-block size, so
                    // it is computed from bytes per second.
                    return this.GetPcmFrameSize(frameSizeMs);
                case C_SPEEXWB_CODEC:
                    return (frameSizeMs / 20) * 32;
                case C_AMRWB_CODEC:
                    return (frameSizeMs / 20) * 40;
                case C_OPUS_CODEC:
                case C_OPUSWB_CODEC:
                    // A result of 0 means the size cannot be derived for variable-length Opus;
                    // GetFrameTime relies on 0 to avoid dividing by zero.
                    return 0;
                default:
                    throw new System.Exception("Codec is not supported");
            }
        }

        /// <summary>
        /// Gets PCM reference frame size.
        /// </summary>
        /// <returns>
        /// Frame size.
        /// </returns>
        public int GetPcmFrameSize()
        {
            return this.GetPcmFrameSize(60);
        }

        /// <summary>
        /// Gets PCM reference frame size for a provided frame size.
        /// </summary>
        /// <param name="frameSizeMs">The frame size ms.</param>
        /// <returns>Frame size.</returns>
        public int GetPcmFrameSize(int frameSizeMs)
        {
            // This assumes 16-bit mono: rate * 2 bytes * ms / 1000. For example, 16000 Hz at 60 ms
            // gives 16000 * 2 * 60 / 1000 = 1920 bytes. The multiplication comes before the
            // division so sub-second durations are not truncated to 0.
            return (this.SampleRate * 2 /* 16 bit uses 2 bytes per sample */ * frameSizeMs) / 1000;
        }

        /// <summary>
        /// Gets the frame time for a stream length.
        /// </summary>
        /// <param name="length">The length.</param>
        /// <returns>Length of the frame in time.</returns>
        public System.TimeSpan GetFrameTime(int length)
        {
            // The size of one 20 ms frame is the unit for turning a byte length back into time.
            int frameSize = this.GetFrameSize(20);

            // Check if the function is supported.
            if (frameSize == 0)
            {
                return System.TimeSpan.Zero;
            }

            // Partial frames are dropped. For example, G.711 with 850 bytes gives 850 / 160 = 5
            // frames, which is 100 ms.
            return System.TimeSpan.FromMilliseconds((length / frameSize) * 20);
        }
        
        /// <summary>
        /// Gets the frame time for a stream length.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>Length of the frame in time.</returns>
        public System.TimeSpan GetFrameTime(byte[] data)
        {
            // A null or empty buffer is zero time, even for Opus, which would otherwise get the
            // fixed 60 ms.
            if (data == null || (data.Length == 0))
            {
                return System.TimeSpan.Zero;
            }

            switch (m_id)
            {
                case C_OPUS_CODEC:
                case C_OPUSWB_CODEC:
                    // Opus frame length cannot be derived from its byte count, so every non-empty
                    // Opus buffer counts as one 60 ms frame.
                    return System.TimeSpan.FromMilliseconds(60);

                default:
                    return this.GetFrameTime(data.Length);
            }
        }

        /// <summary>
        /// Gets Default Codec.
        /// </summary>
        ///******************************************************************************/
        public static AudioCodecInfo Default
        {
            get
            {
                // Returns null if no codec in the table has the default id; callers get no
                // exception from this lookup.
                AudioCodecInfo cinfo = System.Array.Find(m_codecs, (item) => (item.Id == C_DEFAULT_CODEC_ID));
                if (cinfo == null)
                {
                    cinfo = System.Array.Find(m_codecs, (item) => (item.Id == C_DEFAULT_CODEC_ID));
                }

                return cinfo;
            }
        }

        /// <summary>
        /// Gets the default SIP codec.
        /// </summary>
        public static AudioCodecInfo DefaultSip
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == C_DEFAULT_CODEC_SIP_ID)); }
        }

        /// <summary>
        /// Gets the default storage codec.
        /// </summary>
        public static AudioCodecInfo DefaultStore
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == C_DEFAULT_STORE_ID)); }
        }

        /// <summary>
        /// Gets the storage codec.
        /// </summary>
        public static AudioCodecInfo Store
        {
            get
            {
                // This looks up the general default codec id, not the store id; DefaultStore is
                // used only when that lookup finds nothing.
                AudioCodecInfo cinfo = System.Array.Find(m_codecs, (item) => (item.Id == C_DEFAULT_CODEC_ID));
                if (cinfo == null)
                {
                    return AudioCodecInfo.DefaultStore;
                }

                return cinfo;
            }
        }

        /// <summary>
        /// Gets the AMBE codec.
        /// </summary>
        public static AudioCodecInfo Ambe
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == C_AMBE_CODEC)); }
        }

        /// <summary>
        /// Gets the Opus codec.
        /// </summary>
        public static AudioCodecInfo Opus
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == C_OPUS_CODEC)); }
        }

        /// <summary>
        /// Gets the Opus WB codec.
        /// </summary>
        public static AudioCodecInfo OpusWb
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == C_OPUSWB_CODEC)); }
        }

        /// <summary>
        /// Gets the PCM codec.
        /// </summary>
        public static AudioCodecInfo PCM8k
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == Info.AudioCodecInfo.C_PCM_CODEC_8000)); }
        }

        /// <summary>
        /// Gets the PCM codec.
        /// </summary>
        public static AudioCodecInfo PCM16k
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == Info.AudioCodecInfo.C_PCM_CODEC_16000)); }
        }

        /// <summary>
        /// Gets the PCM codec.
        /// </summary>
        public static AudioCodecInfo PCM22k
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == Info.AudioCodecInfo.C_PCM_CODEC_22050)); }
        }

        /// <summary>
        /// Gets the PCM codec.
        /// </summary>
        public static AudioCodecInfo PCM44k
        {
            get { return System.Array.Find(m_codecs, (item) => (item.Id == Info.AudioCodecInfo.C_PCM_CODEC_44100)); }
        }

        /// <summary>
        /// Gets all supported SIP codecs.
        /// </summary>
        public static IEnumerable<AudioCodecInfo> SipCodecs
        {
            get
            {
                foreach(AudioCodecInfo info in m_codecs)
                {
                    switch (info.Id)
                    {
                        case AudioCodecInfo.C_SPEEX_CODEC:
                        case AudioCodecInfo.C_SPEEXWB_CODEC:
                        case AudioCodecInfo.C_PCMA_CODEC:
                        case AudioCodecInfo.C_PCMU_CODEC:
                        case AudioCodecInfo.C_G729_CODEC:
                        case AudioCodecInfo.C_AMR_CODEC:
                        case AudioCodecInfo.C_AMRWB_CODEC:
                        case AudioCodecInfo.C_OPUS_CODEC:
                        case AudioCodecInfo.C_OPUSWB_CODEC:
                            yield return info;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets all supported store codecs.
        /// </summary>
        public static IEnumerable<AudioCodecInfo> StoreCodecs
        {
            get
            {
                foreach (AudioCodecInfo info in m_codecs)
                {
                    switch (info.Id)
                    {
                        case AudioCodecInfo.C_PCMA_CODEC:
                        case AudioCodecInfo.C_PCMU_CODEC:
                        case AudioCodecInfo.C_PCM_CODEC_8000:
                        case AudioCodecInfo.C_PCM_CODEC_16000:
                            yield return info;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets all inner codecs.
        /// </summary>
        public static IEnumerable<AudioCodecInfo> InnerCodecs
        {
            get
            {
                foreach (AudioCodecInfo info in m_codecs)
                {
                    yield return info;
                }
            }
        }

        /// <summary>
        /// Gets the codec based on its Id.
        /// </summary>
        /// <param name="codecId">The codec id.</param>
        /// <returns>Codec info.</returns>
        public static AudioCodecInfo GetCodec(byte codecId)
        {
            // Returns null for an id not in the table instead of throwing, so callers must check
            // the result before using properties that switch on the id.
            return System.Array.Find(m_codecs, (item) => (item.Id == codecId));
        }

        /// <summary>
        /// Gets the best typed PCM codec for a provided sample rate.
        /// </summary>
        public static AudioCodecInfo GetBestPcmCodec(int sampleRate)
        {
            // Picks the highest PCM rate that does not exceed the input. For example, 32000 gives
            // 22050, and anything below 16000, including 0 or negative values, gives 8000.
            if (sampleRate >= 44100)
            {
                return AudioCodecInfo.PCM44k;
            }
            else if (sampleRate >= 22050)
            {
                return AudioCodecInfo.PCM22k;
            }
            else if (sampleRate >= 16000)
            {
                return AudioCodecInfo.PCM16k;
            }
            else
            {
                return AudioCodecInfo.PCM8k;
            }
        }
    }
}
