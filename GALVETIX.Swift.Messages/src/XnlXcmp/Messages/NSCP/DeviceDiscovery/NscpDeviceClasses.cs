namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceDiscovery
{
    public enum ApplicationTypes : byte
    {
        Unknown = 0,
        /// <summary>
        /// The members count up from 0, so Mnis is 5; their order must not change.
        /// </summary>
        Repeater,
        Rdac,
        Enterprise,
        Watch,
        Mnis
    }

    public enum AudioCodecValues : ushort
    {
        Pcm_8K16 = 0,
        Pcm_8K8 = 1
    }

    public enum DeviceParamId : byte
    {
        /// <summary>
        /// Read/Write - Host name of unit.
        /// Null terminated, max 28 bytes
        /// </summary>
        HostName = 1,

        /// <summary>
        /// Read Only - Primary user name of unit.
        /// Null terminated, max 28 bytes
        /// </summary>
        UserName = 2,

        /// <summary>
        /// Read Only - Application type enum (ApplicationTypes).
        /// 8-bits
        /// </summary>
        ApplicationType = 3,

        /// <summary>
        /// Read Only - Software version number, in text form (i.e. R01.00.16)
        /// Null terminated, max 28 bytes
        /// </summary>
        Version = 4
    }

    /// <summary>
    /// Device wide param Field field values.
    /// </summary>
    public enum WideParameterFields : byte
    {
        None = 0,

        /// <summary>
        /// Sending audio over XNL
        /// </summary>
        AudioOverXnl = 2,

        /// <summary>
        /// The values count up from AudioOverXnl, so AudioCodec is 3 and UnSquelchAudioEn is 6.
        /// </summary>
        AudioCodec,

        DataOverIpV4,
        
        AllowBundle,
        
        UnSquelchAudioEn,

        /// <summary>
        /// Further gateway-wide parameters: AMBE streaming, the over-the-air life check and the regime.
        /// </summary>
        AmbeStreaming = 7,
        OverTheAirLifeCheck = 8,
        RegimeMode = 9
    }

    public enum WideParameterFunctions : byte
    {
        None = 0,
        Update = 1,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Set = Update,
        Write = Update
    }
}
