namespace GALVETIX.Swift.EL
{
    /// <summary>
    /// Offsets 0x00 to 0x0A index the per-collection header slots; the handlers pool sits far above
    /// them.
    /// </summary>
    public enum ConfigHeaderAddressFlag : uint
    {
        StartHandlerOffset = 0x00, //start header start
        RadioStatusBrdcstHandlersOffset = 0x01, // Radio Status(Broadcast) postion header start
        SwiftReceivedDataHandlersOffset = 0x02,  // ReceivedData Handlers postion header start
        SwiftReceivedEventMsgHandlersOffset = 0x03,  // ReceivedEvent Handlers postion header start
        RegionHandlersOffset = 0x04, // Region position header start
        BconHandlersOffset = 0x05, // Beacon Handlers postion header start
        PinsHandlersOffset = 0x06, // Pins position header start
        AccelerometerHandlersOffset = 0x07, // Accelerometer Handlers postion header start
        SwiftOptionBoardFeaturesHandlersOffset = 0x08, // OptionBoard Handlers postion header start
        SwiftRssiReadinessHandlersOffset = 0x09,  // Rssi Readiness Handlers postion header start 
        SwiftPhysicalUserInputHandlersOffset = 0x0A, //Physical User Input Handlers offset header start
        HandlersPoolOffset = 0xFF00, // Handlers Pool position header start
        /// <summary>
        /// All bits set marks a configuration that has not been rendered yet.
        /// </summary>
        NonRenderedConfig = 0xFFFFFFFF
    }
}
