namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    /// <summary>
    /// Shutdown operation byte; 0 is not a defined operation.
    /// </summary>
    public enum ShutDownOperations : byte
    {
        ShutDown = 0x01,
        Reset = 0x02,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Reboot = Reset
    }
}
