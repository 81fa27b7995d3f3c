namespace GALVETIX.Swift.Audio.Info.Parameters.Session
{
    /// <summary>
    /// The type of the parameter the value contains
    /// </summary>
    public enum SessionParameters : byte
    {
        None = 0x00,
        Description = 0x01,
        SystemId = 0x02, // Id of the system
        SystemType = 0x03, // Type of the system (Trunking or Conventional)
        SystemName = 0x04,
        TransmitType = 0x05, // Type of transmit (Direct or Repeated)
        /// <summary>
        /// Values 6 and up mean something other than the same values in ChannelParameters.
        /// </summary>
        Source = 0x06, // Source or Caller
        Target = 0x07,  // Target or Receiver
        Caption = 0x08,
        /// <summary>
        /// The event parameters of a recorded call. No file gives their numbers: they follow the
        /// ones above in the order the callers list them.
        /// </summary>
        Message = 0x09,
        EventSourceAddress = 0x0A,
        EventDestinationAddress = 0x0B,
        EventSubtype = 0x0C
    }
}
