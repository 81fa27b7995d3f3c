namespace GALVETIX.Swift.Audio.Info.Parameters.Channel
{
    /// <summary>
    /// The type of the parameter the value contains
    /// </summary>
    public enum ChannelParameters : byte
    {
        None = 0x00,
        Description = 0x01, // channeldescription
        SystemId = 0x02, // Id of the system
        SystemType = 0x03, // Type of the system (Trunking or Conventional)
        SystemName = 0x04,
        TransmitType = 0x05, // Type of transmit (Direct or Repeated)
        ChannelId = 0x06,
        ChannelName = 0x07,
        /// <summary>
        /// Shares values 1 to 5 with SessionParameters; the two enums differ from 6 up.
        /// </summary>
        Member = 0x08,
        /// <summary>
        /// The event parameters of a recorded call. No file gives their numbers: they follow the
        /// ones above in the order the callers list them.
        /// </summary>
        EventID = 0x09,
        EventUnitID = 0x0A,
        EventAddress = 0x0B
    }
}
