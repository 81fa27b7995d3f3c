/*
 * Enumerates the device type codes that travel in device-info records, each tagged with a
 * DeviceDescription pair of a role text and a product group constant. Many names share one numeric
 * value and are therefore aliases: comparing or switching on either name matches the same code,
 * and Enum.ToString on such a value may return any of the names that share it. SwiftDeviceInfo
 * reads the type as a single byte in its byte-array constructor and as a variable-length value in
 * Deserialize, so codes above 0xFF only arrive through the latter.
 */
using GALVETIX.Swift.Backbone.Attributes;

namespace GALVETIX.Swift.Backbone.Devices
{
    /// <summary>
    /// The underlying type is the default int, and values are given in hex or decimal alike; for
    /// example 51 is 0x33, the same code as SwiftUsbObGate.
    /// </summary>
    public enum SwiftDeviceID
    {
        /// <summary>
        /// Code zero, with both description strings empty; the Unknown member further down has the
        /// same value.
        /// </summary>
        [DeviceDescription("", "")]
        UnknownDevice = 0x00,
        /// <summary>
        /// In the span 0x20 to 0x2A, the codes 0x20, 0x21, 0x24, 0x27, 0x29 and 0x2A are in the
        /// SwiftSt001 group, while 0x22, 0x23, 0x25, 0x26 and 0x28 are declared below under other
        /// groups.
        /// </summary>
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

        /// <summary>
        /// The A200 group holds 0x33 to 0x35 and 0x28 here. The A100 gateways at 0x36 and 0x37
        /// reuse the same role texts under another group constant, so the role text alone does not
        /// tell the device apart.
        /// </summary>
        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftUsbObGate = 0x33,
        [DeviceDescription("NRF RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftNrfObGate = 0x34,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SwiftAnalogGate = 0x35,
        [DeviceDescription("DT200 USB", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_Dt200 = 0x28,

        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SwiftUsbObGateA100 = 0x36,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SwiftAnalogGateA100 = 0x37,

        /// <summary>
        /// 0x61 is 97, the value that SWIFT_GOB_TRACKER and SwiftTorchGob reuse below.
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.MototrboGob)]
        SWIFT_GOB = 0x61,

        /// <summary>
        /// 0xA1, 0xA2 and 0xA6 are declared again below as SWIFT_MIC_CONNECTOR, SWIFT_MA_2000 and
        /// SWIFT_NRF_REMOTE_CONTROL with matching descriptions.
        /// </summary>
        [DeviceDescription("Mic Adapter", DeviceDescriptionAttribute.RalrenexM002)]
        SWIFT_MicConn = 0xA1,

        [DeviceDescription("Media Dock", DeviceDescriptionAttribute.RalrenexMd2000)]
        SwiftMediaAdapter = 0xA2,

        [DeviceDescription("Nrf Remote", DeviceDescriptionAttribute.SwiftRc001)]
        SWIFT_Nrf_RC = 0xA6,

        /// <summary>
        /// 0x54 to 0x57 are 84 to 87 in decimal, the values of SWIFT_SST002_TRACKER,
        /// SWIFT_SST002_HOST, SWIFT_SST002_HOST_8MB and SWIFT_SST002_4_HOST below.
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_7 = 0x54,

        [DeviceDescription("NRF transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_AGENT_NRF_TRANSFER_ = 0x55,

        [DeviceDescription("USB transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_AGENT_USB_TRANSFER_ = 0x56,

        [DeviceDescription("NRF transfer for TR001", DeviceDescriptionAttribute.SwiftSt002)]
        ST002_TR001_NRF_TRANSFER_ = 0x57,
            // ---------------------------------------------------------------------------------------
        // Names used by the connectors, the configurations and the CPS. Where a name shares a
        // code with one above it is an alias and repeats its description, so that the reflected
        // description table finds it under either name. Codes come from the callers' comments and
        // casts; the inferred ones say so; codes that no caller gives are taken from the unused
        // range 0xC0 and up.
        // ---------------------------------------------------------------------------------------

        [DeviceDescription("", "")]
        Unknown = 0x00,

        /// <summary>
        /// Same value as SWIFT_Dt200; the two names differ only in letter case, which C# treats as
        /// distinct identifiers.
        /// </summary>
        [DeviceDescription("DT200 USB", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_DT200 = 0x28,
        // Where SwiftDevice.Create makes a device of an id below that had no description, the one
        // given is inferred from that device's connector and the ids beside it.
        [DeviceDescription("DT600 Keypad", DeviceDescriptionAttribute.SwiftDt600)]
        SWIFT_DT600_KEYPAD = 0x2B,
        /// <summary>
        /// Described so that its firmware passes the update's device check; the name is the one
        /// its connector gives it, the group its own (inferred).
        /// </summary>
        [DeviceDescription("SPLC1000", DeviceDescriptionAttribute.SwiftSplc1000)]
        SWIFT_DT100_PLC_1000 = 0x2C,
        /// <summary>
        /// Aliases of TRACKER (0x25) and USB_TRACKER (0x31), carrying the same descriptions.
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftTr001)]
        SWIFT_TR001 = 0x25,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftDt500)]
        SWIFT_DT500 = 0x31,

        /// <summary>
        /// Decimal gateway codes 51 to 63 and 65 are 0x33 to 0x3F and 0x41. Codes 51 to 55 coincide
        /// with SwiftUsbObGate through SwiftAnalogGateA100 above, and 56 to 63 and 65 are new
        /// codes.
        /// </summary>
        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_USB = 51,
        [DeviceDescription("NRF RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_NRF = 52,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_ANALOG = 53,
        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_USB = 54,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_ANALOG = 55,
        [DeviceDescription("AMBE RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_AMBE = 56,
        [DeviceDescription("AMBE RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_AMBE = 57,
        [DeviceDescription("MTM RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_MTM = 58,
        [DeviceDescription("USB RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_R2_USB = 59,
        [DeviceDescription("Analog RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_R2_ANALOG = 60,
        [DeviceDescription("AMBE RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_R2_AMBE = 61,
        [DeviceDescription("MTM RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        SWIFT_A200_R2_MTM = 62,
        [DeviceDescription("USB RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_R2_USB = 63,
        /// <summary>
        /// 48 is 0x30, the code just below USB_TRACKER's 0x31; apart from
        /// stm32A100Swift4Ipg1Iridium no other name shares it.
        /// </summary>
        [DeviceDescription("Analog RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_R2_ANALOG = 48,
        [DeviceDescription("AMBE RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        SWIFT_A100_R2_AMBE = 65,
        /// <summary>
        /// 66 is 0x42. BootLoader refers to this member instead of a literal, so the two stay equal
        /// if this code is edited.
        /// </summary>
        [DeviceDescription("DFU Bootloader", DeviceDescriptionAttribute.Stm32Dfu)]
        SWIFT_DFU_DEVICE = 66,
        /// <summary>
        /// The DFU bootloader that Stm32DfuClient reports; SwiftDevice.Create reads it as the DFU
        /// device (inferred).
        /// </summary>
        [DeviceDescription("DFU Bootloader", DeviceDescriptionAttribute.Stm32Dfu)]
        BootLoader = SWIFT_DFU_DEVICE,

        /// <summary>
        /// 0x40 is 64, between the gateway codes 63 and 65; stm32Swift7BleAdpt is its alias.
        /// </summary>
        [DeviceDescription("NR1000", DeviceDescriptionAttribute.SwiftNr1000)]
        SWIFT_NR1000_DEVICE = 0x40,

        /// <summary>
        /// The values 84 to 87 alias the ST002 codes above. The values 88 to 91 (0x58 to 0x5B) are
        /// new codes in the same group.
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_SST002_TRACKER = 84,
        [DeviceDescription("NRF transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_SST002_HOST = 85,
        [DeviceDescription("USB transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_SST002_HOST_8MB = 86,
        [DeviceDescription("NRF transfer for TR001", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_SST002_4_HOST = 87,
        [DeviceDescription("AMBE transfer", DeviceDescriptionAttribute.SwiftSt002)]
        SWIFT_SST002_AMBE = 88,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        SST002_V1_TRACKER = 89,
        [DeviceDescription("Audio transfer", DeviceDescriptionAttribute.SwiftSt002)]
        SST002_V2_TRANSFER = 90,
        [DeviceDescription("AMBE audio transfer", DeviceDescriptionAttribute.SwiftSt002)]
        SST002_V2_AMBE = 91,

        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.MototrboGob)]
        SWIFT_GOB_TRACKER = 97,
        /// <summary>
        /// 0x6100 does not fit in a byte, so SwiftDeviceInfo's byte-array constructor cannot yield
        /// it, while Deserialize, which reads a variable-length value, can.
        /// </summary>
        [DeviceDescription("Bootloader", DeviceDescriptionAttribute.MototrboGob)]
        SWIFT_GOB_BOOTLOADER_DEVICE = 0x6100,

        [DeviceDescription("Mic Adapter", DeviceDescriptionAttribute.RalrenexM002)]
        SWIFT_MIC_CONNECTOR = 0xA1,
        [DeviceDescription("Media Dock", DeviceDescriptionAttribute.RalrenexMd2000)]
        SWIFT_MA_2000 = 0xA2,
        /// <summary>
        /// 0xA3, 0xA4 and 0xA7 are new here; 0xA5 has no name in this enum.
        /// </summary>
        [DeviceDescription("AMBE Media Dock", DeviceDescriptionAttribute.RalrenexMd3000)]
        SWIFT_MD3000 = 0xA3,
        [DeviceDescription("Licence Key", DeviceDescriptionAttribute.RalrenexK001)]
        SWIFT_K001 = 0xA4,
        [DeviceDescription("Nrf Remote", DeviceDescriptionAttribute.SwiftRc001)]
        SWIFT_NRF_REMOTE_CONTROL = 0xA6,
        [DeviceDescription("Footswitch", DeviceDescriptionAttribute.RalrenexTfs)]
        SWIFT_RALRENEX_FOOTSWITCH = 0xA7,

        // Firmware image ids checked by the ST002 transfer devices (inferred from the device
        // types of the same roles).
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        Swift7Tracker = SWIFT_SST002_TRACKER,
        [DeviceDescription("NRF transfer for Agent", DeviceDescriptionAttribute.SwiftSt002)]
        Swift7Transfer = SWIFT_SST002_HOST,
        [DeviceDescription("AMBE transfer", DeviceDescriptionAttribute.SwiftSt002)]
        Swift7AmbeTransfer = SWIFT_SST002_AMBE,
        [DeviceDescription("Audio transfer", DeviceDescriptionAttribute.SwiftSt002)]
        SwiftAudioTransfer = SST002_V2_TRANSFER,
        [DeviceDescription("AMBE audio transfer", DeviceDescriptionAttribute.SwiftSt002)]
        SwiftAmbeAudioTransfer = SST002_V2_AMBE,
        /// <summary>
        /// The device whose stored audio the ST002 tracker keeps (inferred: the ST002 tracker).
        /// </summary>
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        SwiftTKMT6 = SWIFT_SST002_TRACKER,

        // Trackers that SwiftTrackerClient serves (inferred from the client each one gets).
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt001)]
        SwiftTorchOb = SWIFT_6,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftTr001)]
        SwiftTorchGsm = TRACKER,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.MototrboGob)]
        SwiftTorchGob = SWIFT_GOB,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftDt500)]
        SwiftTorchDt500 = USB_TRACKER,

        // Device types of the configuration files. The gateway ones are inferred from the
        // settings models each one reads, paired with the gateway types above.
        [DeviceDescription("DT200 USB", DeviceDescriptionAttribute.SwiftA200)]
        stm32IpUsbGate = SWIFT_DT200,
        /// <summary>
        /// The configuration names from here to stm32Swift7BleAdpt are all aliases defined by
        /// member reference, so each follows its target if that target's code changes.
        /// </summary>
        [DeviceDescription("DT600 Keypad", DeviceDescriptionAttribute.SwiftDt600)]
        stm32IpGateOb = SWIFT_DT600_KEYPAD,
        [DeviceDescription("SPLC1000", DeviceDescriptionAttribute.SwiftSplc1000)]
        stm32IpSplcGate = SWIFT_DT100_PLC_1000,
        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        stm32A100Swift4Ipg1Usb = SWIFT_A200_USB,
        [DeviceDescription("USB RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        stm32MtmSwift4Ipg = SWIFT_A200_R2_USB,
        [DeviceDescription("NRF RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        stm32IpNrfOb = SWIFT_A200_NRF,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        stm32ErptIpAO = SWIFT_A200_ANALOG,
        [DeviceDescription("Analog RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        stm32AnalogIpGateOb = SWIFT_A200_R2_ANALOG,
        [DeviceDescription("AMBE RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        stm32ReentGate = SWIFT_A200_AMBE,
        [DeviceDescription("AMBE RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        stm32A100Swift4ReentGate = SWIFT_A200_R2_AMBE,
        [DeviceDescription("MTM RoIP Gateway", DeviceDescriptionAttribute.SwiftA200)]
        stm32MtmIpGateSwift4 = SWIFT_A200_MTM,
        [DeviceDescription("MTM RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA200)]
        stm32MtmIpGatePing = SWIFT_A200_R2_MTM,
        [DeviceDescription("USB RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        stm32GsmErptIp = SWIFT_A100_USB,
        [DeviceDescription("AMBE RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        stm32BleAbIp = SWIFT_A100_AMBE,
        [DeviceDescription("Analog RoIP Gateway", DeviceDescriptionAttribute.SwiftA100)]
        stm32A100Swift4Ipg2Iridium = SWIFT_A100_ANALOG,
        [DeviceDescription("Analog RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        stm32A100Swift4Ipg1Iridium = SWIFT_A100_R2_ANALOG,
        [DeviceDescription("USB RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        stm32MtmIpGateA100Ping = SWIFT_A100_R2_USB,
        [DeviceDescription("AMBE RoIP Gateway R2", DeviceDescriptionAttribute.SwiftA100)]
        stm32MtmIpGateA100Swift4 = SWIFT_A100_R2_AMBE,
        [DeviceDescription("Event Logic", DeviceDescriptionAttribute.SwiftSt002)]
        stm32Swift7Tracker = SWIFT_SST002_TRACKER,
        [DeviceDescription("NR1000", DeviceDescriptionAttribute.SwiftNr1000)]
        stm32Swift7BleAdpt = SWIFT_NR1000_DEVICE,

        /// <summary>
        /// From 0xC0 on, members carry no DeviceDescription attribute, so a lookup of that
        /// attribute finds none for them. Codes 0xC0 to 0xE8 are used in one unbroken run, each by
        /// a single name.
        /// </summary>
        stm32Tracker = 0xC0,
        stm32SwiftF1Tracker = 0xC1,
        stm32TransferNoKeypad = 0xC2,
        stm32TransferWithKeypad = 0xC3,
        stm32Swift7TackerShell = 0xC4,
        stm32Swift7RS485Tracker = 0xC5,
        stm32Swift7SplcTracker = 0xC6,
        stm32Swift7TransferNoKeypad = 0xC7,
        stm32Swift7TransferWithKeypad = 0xC8,
        stm32Swift7Mas18UsbContainer = 0xC9,
        stm32Swift7Mas18SplcRS485Container = 0xCA,
        stm32Swift7MasRS485Tracker = 0xCB,
        stm32Swift = 0xCC,
        stm32SwiftErptFlightWay = 0xCD,
        stm32SwiftErptA100 = 0xCE,
        stm32SwiftErptA100FlightWay = 0xCF,
        stm32Sgate = 0xD0,
        stm32SgateBle = 0xD1,
        stm32IpErpt = 0xD2,
        stm32SwiftErptNrf = 0xD3,
        stm32SwiftKit = 0xD4,
        stm32SwiftUmp = 0xD5,
        stm32GsgConfig = 0xD6,
        stm32Swift7UnknownBase = 0xD7,
        stm32Swift7RTC = 0xD8,
        stm32Swift7GateRS485 = 0xD9,
        stm32Swift7SGate = 0xDA,
        stm32Swift7Keyboard = 0xDB,
        stm32Swift7Mas18Container = 0xDC,
        stm32Swift7KeyboardMas18 = 0xDD,

        // Firmware image ids that the DFU devices accept.
        Atr007 = 0xDE,
        Swift200Hmi = 0xDF,
        Swift220Hmi = 0xE0,
        Swift230Hmi = 0xE1,
        Swift260Hmi = 0xE2,
        Swift280Hmi = 0xE3,
        PosA100Main = 0xE4,
        PosA100Panel = 0xE5,
        PosA110Panel = 0xE6,

        // Radios that the CPS treats apart.
        DP2400 = 0xE7,
        /// <summary>
        /// 0xE8 is the highest single-byte code here; SWIFT_GOB_BOOTLOADER_DEVICE is the only value
        /// above 0xFF.
        /// </summary>
        DR_4000 = 0xE8,
    }
}
