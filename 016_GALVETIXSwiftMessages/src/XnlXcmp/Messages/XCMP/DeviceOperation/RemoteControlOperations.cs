namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    /// <summary>
    /// Remote control operation byte; queries use 0x80, as in other function enums here.
    /// </summary>
    public enum RemoteControlOperations : byte
    {
        ExecuteFeature = 0x01,
        QueryStatus = 0x80
    }
}
