namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  /// <summary>
  /// The LCD page uses 0x00–0x0F, and visible indicators off that page start at 0x34. The type is
  /// short even though every value fits in a byte, so write it at the width the message expects.
  /// </summary>
  public enum Indicators : short
  {
    /** LCD indicators **/
    LowBattery = 0x00,          /* Low battery */
    Monitor = 0x01,             /* Monitor indicator */
    Secure = 0x02,              /* Secure */
    PrivateCall = 0x03,         /* Private call */
    Scan = 0x04,                /* Scan indicator */
    Priority = 0x05,            /* Priorty indicator */
    /// <summary>
    /// 0x06 is unassigned, so the LCD codes are not contiguous.
    /// </summary>
    DirectMode = 0x07,          /* Direct mode */
    MenuBarLeftSoftKey = 0x08,  /* Left soft key */
    MenuBarMiddleSoftKey = 0x09,/* Middle soft key */
    MenuBarRightSoftKey = 0x0a,  /* Right soft key */
    RedLed = 0x0b,               /* Red LED indicator */
    GreenLed = 0x0c,             /* Green LED indicator */
    Power = 0x0d,                /* Power indicator on LCD */
    Rssi = 0x0E,                 /* RSSI receive indicator on LCD */
    YellowLed = 0x0F,            /* Yellow LED indicator */
                       
    /** Visible indicators that are not located on the LCD indicator page **/
    Emergency = 0x34,              /* Emergency */
    BatteryGauge = 0x35,           /* Battery Gauge */
    OptionBoard = 0x44,     /* Option Board Functions */
    Gps = 0x46,             /* Gps indicator */
    Message = 0x47,         /* Message waiting indicator in tri-color implemntation */
    Mute = 0x48,            /* Mute indicator */
    Companding = 0x49,      /* Companding indicator */
    Volume = 0x4a,          /* Volume indicator */
    LeftArrow = 0x4b,       /* Left arrow for left softkey */
    RightArrow = 0x4c,      /* Right arrow for right softakey */
    DividerLine = 0x4d,     /* Divider line between primary and secondary region */
    AllLeDs = 0x6F,            /* Bit mask where all LEDs will be ON for test mode */
    Roaming = 0x71,            /* Roaming indicator */
    /// <summary>
    /// The two seven-segment LEDs take adjacent codes, left 0xa8 and right 0xa9.
    /// </summary>
    LeftSevenSegmentLed = 0xa8, /* Left 7 segment led */
    RightSevenSegmentLed = 0xa9,/* Right 7 segment led */
  }
}
