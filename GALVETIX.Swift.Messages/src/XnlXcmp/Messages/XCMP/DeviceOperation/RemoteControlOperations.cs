namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    /// <summary>
    /// Remote control operation byte; queries use 0x80, as in other function enums here.
    /// </summary>
    public enum RemoteControlOperations : byte
    {
        ExecuteFeature = 0x01,
        QueryStatus = 0x80,

        /// <summary>
        /// The operations the gateways request: run a feature, key the radio, stop.
        /// </summary>
        RequestOperation1 = ExecuteFeature,
        PttOn = 0x02,
        Disable = 0x03
    }
}
