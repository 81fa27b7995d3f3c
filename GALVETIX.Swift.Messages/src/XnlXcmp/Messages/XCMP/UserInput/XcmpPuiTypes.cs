/*
 * Three enums describe a user input: a short-backed PuiId naming the button, key or switch, a byte
 * PuiSource, and a byte PuiType.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.UserInput
{
    public enum PuiId : short
    {
        Power = 0,
        Ptt = 1,
        RotaryVolume = 2,
        EmergencyFootswitch = 3,
        RotaryChannel = 4,
        Hub = 6,
        IgnitionSense = 7,
        /// <summary>
        /// Keypad0 to Keypad9 equal the ASCII codes of '0' to '9', so (PuiId)'7' is Keypad7;
        /// Asterisk 0x3A and NumSign 0x3B are not '*' or '#'.
        /// </summary>
        Keypad0 = 0x30,
        Keypad1 = 0x31,
        Keypad2 = 0x32,
        Keypad3 = 0x33,
        Keypad4 = 0x34,
        Keypad5 = 0x35,
        Keypad6 = 0x36,
        Keypad7 = 0x37,
        Keypad8 = 0x38,
        Keypad9 = 0x39,
        KeypadAsterisk = 0x3A,
        KeypadNumSign = 0x3B,
        VolumeUp = 0x50,
        VolumeDown = 0x51,
        ChannelUp = 0x52,
        ChannelDown = 0x53,
        Select = 0x55,
        PortableSideTop = 0x60,
        PortableSideMiddle = 0x61,
        PortableSideBottom = 0x62,
        LeftArrow = 0x80,
        HomeBack = 0x81,
        RightArrow = 0x82,
        Menu = 0x8B,
        AccyNodot = 0x90,
        Accy1Dot = 0x91,
        Accy2Dot = 0x92,
        RadioOrange = 0x94,
        /// <summary>
        /// RadioProgN equals 0x9F + N, e.g. RadioProg4 = 0xA3.
        /// </summary>
        RadioProg1 = 0xA0,
        RadioProg2 = 0xA1,
        RadioProg3 = 0xA2,
        RadioProg4 = 0xA3,
        PrimaryAccessoryDetect = 0xb1,
        SecondaryAccessoryDetect = 0xb2,
        /// <summary>
        /// TelemetryVioN equals 0xB4 + N.
        /// </summary>
        TelemetryVio0 = 0xb4,
        TelemetryVio1 = 0xb5,
        TelemetryVio2 = 0xb6,
        TelemetryVio3 = 0xb7,
        TelemetryVio4 = 0xb8,
        MapGpioSwitch = 0xbe
    }

    /// <summary>
    /// Values 1 and 2 have no member.
    /// </summary>
    public enum PuiSource : byte
    {
        ControlDeviceInput = 0,
        ExternalDevice = 3
    }

    public enum PuiType : byte
    {
        MomentaryButton = 0,
        ExternalSwitch = 1,
        RelativeStaticSwitch = 2,
        AbsoluteStaticSwitch = 3
    }
}
