namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
    /// <summary>
    /// A structure that describes an element bitmask.
    /// </summary>
    [System.Flags]
    public enum MessagesMask : uint
    {
        /// <summary>
        /// The bit layout is identical to the version 1 MessagesMask, so the masks can be converted
        /// by their numeric value.
        /// </summary>
        DeviceState = (1u << 0),
        PioState = (1u << 1),
        ReportParams = (1u << 2),
        PioParams = (1u << 3),
        UserData = (1u << 4),
        AccelerometerParams = (1u << 5)
    }
}
