namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement
{
    /// <summary>
    /// Device management function byte; 1 and 2 are unused, and 08 is written in decimal form.
    /// </summary>
    public enum DeviceManagementFunctions : byte
    {
        Query = 0,
        Start = 03,
        Stop = 04,
        Reset = 05,
        ObBootPinEnable = 06,
        ObBootPinDisable = 07,
        ResetMaster = 08,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Status = Query,
        Reboot = Reset,
        BootOnRequest = ObBootPinEnable,
        BootOffRequest = ObBootPinDisable
    }
}
