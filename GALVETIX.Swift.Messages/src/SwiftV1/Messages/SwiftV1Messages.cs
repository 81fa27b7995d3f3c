namespace GALVETIX.Swift.Messages.SwiftV1.Messages
{
    /// <summary>
    /// A structure that describes an element bitmask.
    /// </summary>
    [System.Flags]
    public enum MessagesMask : uint
    {
        /// <summary>
        /// Each bit selects one element block, so 0x05 (bits 0 and 2) carries DeviceState and
        /// ReportParams together.
        /// </summary>
        DeviceState = (1 << 0),
        PioState = (1 << 1),
        ReportParams = (1 << 2),
        PioParams = (1 << 3),
        UserData = (1 << 4),
        AccelerometerParams = (1 << 5)
    }

    /// <summary>
    /// A structure that defines a type of action to be performed.
    /// </summary>
    public enum ProgrammActions : byte
    {
        /// <summary>
        /// These are the version 1 program action codes; the transfer operations carry the same
        /// actions under different byte values.
        /// </summary>
        Error = 0x00,
        Read = 0x01,
        Write = 0x02,
        FwOpenWrite = 0x03,
        FwWrite = 0x04,
        FwCloseWrite = 0x05,
        Reset = 0x08
    }
}
