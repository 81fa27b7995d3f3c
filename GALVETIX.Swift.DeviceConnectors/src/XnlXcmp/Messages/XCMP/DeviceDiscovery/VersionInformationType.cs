using GALVETIX.Swift.Messages.Attributes;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
  public enum VersionInformationType : byte
  {
    /// <summary>
    /// description:  string that corresponds to the host radio software version
    /// range: up to 16 char
    /// Format 0xWWXXYYZZ, where ww is major version number; xx is minor version, yy is platform type, zz is custom version
    /// example "R02.15.02.00"
    /// </summary>
    HostSoftware = 0x00,
    /// <summary>
    /// 0x10 description: String that corresponds to the DVP version
    /// example:  string:="R00.05.43"
    /// </summary>
    DSP_SW = 0x10, //Seen in SAG00077_Site_Connect_Specification_v1.2.2.pdf as alternate for A200
    /// <summary>
    /// A one byte field specifying the radio regional information such as: Region, Country, Band and DemoMode
    /// 
    /// Region         |Bit| |Country
    /// ---------------|---+ +----------
    /// FCC_NORTH_AMER |0  | |FCC_RADIO 
    /// EMEA           |1  | |ETSI_RADIO
    /// LAT_AMER       |2  | |NSC/INTERNATIONAL
    /// ASIA           |3  | |SRRC
    /// OTHERS_4       |4  | |CMP220
    /// OTHERS_5       |5  |
    /// JAPAN          |6  |
    /// DEMO_MODE      |7  |
    /// </summary>
    RegionalInformation = 0x47,
    RF_Band = 0x63,
    PowerLevel = 0x65,
    /// <summary>
    /// description:  2 element string describing the major flash size in units of MB and minor flash size in units of KB
    /// <example>
    /// example:  [32,512]  = 32MB, 512KB
    /// </example>
    /// </summary>
    FlashSize = 0x6D,
    ControlHead1Application = 0x70, //String holding control head application. For non-control head devices, 00000000 is returned
    OptionBoardFirmwareVersion = 0x81, //String operation that corresponds to the Option Board firmware versoin.
    /// <summary>
    /// Hardware 0x80 is listed after firmware 0x81. Member order does not follow value, so never
    /// infer a code from its position.
    /// </summary>
    OptionBoardHardwareVersion = 0x80, // String operation that corresponds to the Option Board hardware version
  }
}
