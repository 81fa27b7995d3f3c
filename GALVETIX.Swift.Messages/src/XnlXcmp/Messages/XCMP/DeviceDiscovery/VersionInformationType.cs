namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
    /// <summary>
    /// Version information selectors. The values are decimal and out of order, so sorting or
    /// renumbering changes the wire byte.
    /// </summary>
    public enum VersionInformationType : byte
    {
        HostSoftware = 0,
        RF_Band = 99,
        PowerLevel = 101,
        DSP_SW = 16,
        RegionalInformation = 71,
        FlashSize = 109,
        ControlHead1Application = 112,
        OptionBoardFirmwareVersion = 129,
        OptionBoardHardwareVersion = 128,

        /// <summary>
        /// The option board version, and whether the board is in its factory boot mode.
        /// </summary>
        OptionBoard = OptionBoardFirmwareVersion,
        HwFactoryBootMode = 0x90
    }
}
