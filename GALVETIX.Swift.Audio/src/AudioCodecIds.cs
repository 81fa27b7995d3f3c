namespace GALVETIX.Swift.Audio
{
    /// <summary>
    /// Defines audio codecs
    /// </summary>
    public enum AudioCodecIds : byte
    {
        /// <summary>
        /// Values are single byte codec ids, not in numeric order; Error uses 0xFF so it cannot
        /// collide with a real codec id.
        /// </summary>
        PcmuCodec = 0x00,
        PcmaCodec = 0x08,
        OpusCodec = 0x73,
        OpuswbCodec = 0x74,
        AmbeCodec = 0x78,
        G729Codec = 0x12,
        SpeexCodec = 0x6f,
        SpeexwbCodec = 0x70,
        AmrCodec = 0x6e,
        AmrwbCodec = 0x72,
        AcelpCodec = 0x5c,
        PcmCodec8000 = 0x79,
        PcmCodec16000 = 0x7A,
        PcmCodec22050 = 0x7B,
        PcmCodec44100 = 0x7C,
        Error = 0xFF,
        /// <summary>
        /// The names the device connectors give the codecs: AMBE(+2) audio, as recorded and as
        /// streamed, is the AMBE codec; the default is the default of AudioCodecInfo, PCM 8 kHz.
        /// </summary>
        Ambe = AmbeCodec,
        Ambe2 = AmbeCodec,
        AmbeStream = AmbeCodec,
        Default = PcmCodec8000,
    }
}
