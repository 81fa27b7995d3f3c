namespace GALVETIX.RalreNex.Key.Driver.Win32.SetupApi
{
    /// <summary>
    /// Device properties that SetupDiGetDeviceRegistryProperty reads (SPDRP_*).
    /// </summary>
    public enum SetupDiGetDeviceRegistryPropertyEnum : uint
    {
        SPDRP_DEVICEDESC = 0x00,
        SPDRP_HARDWAREID = 0x01,
        SPDRP_COMPATIBLEIDS = 0x02,
        SPDRP_SERVICE = 0x04,
        SPDRP_CLASS = 0x07,
        SPDRP_CLASSGUID = 0x08,
        SPDRP_DRIVER = 0x09,
        SPDRP_MFG = 0x0B,
        SPDRP_FRIENDLYNAME = 0x0C,
        SPDRP_LOCATION_INFORMATION = 0x0D,
        SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0E
    }
}
