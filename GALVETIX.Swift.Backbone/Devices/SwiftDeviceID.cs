namespace GALVETIX.Swift.Configurations.DataModels
{
    /// <summary>
    /// One-byte device type codes read from the identity record. Values above 0xFF cannot
    /// round-trip through the byte cast in SwiftDeviceInfo.
    /// </summary>
    public enum SwiftDeviceID
    {
        /// <summary>
        /// The first argument is the display name and the second is the group constant used to
        /// group devices.
        /// </summary>
        [DeviceDescription("", "")]
        UnknownDevice = 0x00,
        [DeviceDescription("USB transfer", DeviceDescriptionAttribute.SwiftSt001)]
        SWIFTOB_USB = 0x20,
        [DeviceDescription("NRF transfer", DeviceDescriptionAttribute.SwiftSt001)]
        SWIFTOB = 0x21,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt001)]
        SWIFT_6 = 0x24,
        [DeviceDescription("Test", DeviceDescriptionAttribute.SwiftSt001)]
        SWIFTOBTEST = 0x27,
        [DeviceDescription("NRF transfer for Agent", DeviceDescriptionAttribute.SwiftSt001)]
        AgentTransfer = 0x29,
        [DeviceDescription("NRF transfer for TR001)", DeviceDescriptionAttribute.SwiftSt001)]
        TrackerTransfer = 0x2A,

	    /// <summary>
	    /// Codes are not listed in numeric order; grouping follows the product group, so check for
	    /// an unused value before adding a new one.
	    /// </summary>
	    [DeviceDescription("Digital", DeviceDescriptionAttribute.SwiftA001A002)]
	    SWIFTAGENT = 0x22,
        [DeviceDescription("Analog", DeviceDescriptionAttribute.SwiftA001A002)]
        SWIFTANALOGAGENT = 0x26,

	    [DeviceDescription("Indoor", DeviceDescriptionAttribute.SwiftIndoor)]
        SWIFTBEACON = 0x23,

        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftTr001)]
        TRACKER = 0x25,

        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftDt500)]
        USB_TRACKER = 0x31,

        [DeviceDescription("232", DeviceDescriptionAttribute.Swift232)]
        Swift232 = 0x32,

        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftUsbObGate = 0x33,
        [DeviceDescription("NRF RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftNrfObGate = 0x34,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftAnalogGate = 0x35,
        /// <summary>
        /// Listed under the A200 group despite its DT200 name; the group string decides where it
        /// appears.
        /// </summary>
        [DeviceDescription("DT200 USB", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_Dt200 = 0x28,

        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SwiftUsbObGateA100 = 0x36,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SwiftAnalogGateA100 = 0x37,

        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.MototrboGob)]
        SWIFT_GOB = 0x61,

        [DeviceDescription("Mic Adapter", DeviceDescriptionAttribute.RalrenexM002)]
        SWIFT_MicConn = 0xA1,

        [DeviceDescription("Media Dock", DeviceDescriptionAttribute.RalrenexMd2000)]
        SwiftMediaAdapter = 0xA2,

        [DeviceDescription("Nrf Remote", DeviceDescriptionAttribute.SwiftRc001)]
        SWIFT_Nrf_RC = 0xA6,

        /// <summary>
        /// The ST002 entries mirror the ST001 roles under their own codes, 0x54 through 0x57.
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_7 = 0x54,

        [DeviceDescription("NRF transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_AGENT_NRF_TRANSFER_ = 0x55,

        [DeviceDescription("USB transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_AGENT_USB_TRANSFER_ = 0x56,

        [DeviceDescription("NRF transfer for TR001", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_TR001_NRF_TRANSFER_ = 0x57,
    }
}
