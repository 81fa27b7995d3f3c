/*
 * Short-backed indicator identifiers for icons, soft keys, LEDs, gauges, arrows and seven-segment
 * displays.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum Indicators : short
    {
        LowBattery = 0,
        Monitor = 1,
        Secure = 2,
        PrivateCall = 3,
        Scan = 4,
        Priority = 5,
        /// <summary>
        /// 6 has no member, and after YellowLed at 15 the values jump to 52.
        /// </summary>
        DirectMode = 7,
        MenuBarLeftSoftKey = 8,
        MenuBarMiddleSoftKey = 9,
        MenuBarRightSoftKey = 10,
        RedLed = 11,
        GreenLed = 12,
        Power = 13,
        Rssi = 14,
        YellowLed = 15,
        Emergency = 52,
        BatteryGauge = 53,
        OptionBoard = 68,
        Gps = 70,
        Message = 71,
        Mute = 72,
        Companding = 73,
        Volume = 74,
        LeftArrow = 75,
        RightArrow = 76,
        DividerLine = 77,
        /// <summary>
        /// AllLeDs is its own identifier, 111; the enum has no [Flags], so it is not built by
        /// OR-ing the LED members.
        /// </summary>
        AllLeDs = 111,
        Roaming = 113,
        LeftSevenSegmentLed = 168,
        RightSevenSegmentLed = 169
    }
}
