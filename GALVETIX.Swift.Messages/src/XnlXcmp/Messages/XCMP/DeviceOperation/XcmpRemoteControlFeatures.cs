namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    /// <summary>
    /// Feature byte sent with ExecuteFeature.
    /// </summary>
    public enum RemoteControlFeatures : byte
    {
        Check = 0,
        Disable = 1,
        Enable = 2,
        Monitor = 3,
        RadioDekey = 4,
        CancelQueuedMonitor = 5,

        /// <summary>
        /// Remote keying of the radio and its audio, as the gateways use them.
        /// </summary>
        SysModemKeyEvent = 0x06,
        Audio = 0x07,
        AudioOnly = 0x08
    }

    /// <summary>
    /// Status reported for a remote control feature; 255 marks an invalid value rather than a third
    /// state.
    /// </summary>
    public enum RemoteControlStatus : byte
    {
        Disable = 0,
        Enable = 1,
        Invalid = 255
    }
}
