namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement
{
    /// <summary>
    /// Device state byte; Default is 0, so an unset field reads as Default.
    /// </summary>
    public enum DeviceStates : byte
    {
        Default = 0,
        NoDetect = 1,
        Enabled = 2,
        Disabled = 3,
        Program = 4,
        Reset = 5,
        BootMode = 6,
        PasswordLock = 7,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Unknown = Default,
        ReprogrammingMode = Program,
        RpOnlyBootMode = BootMode
    }
}
