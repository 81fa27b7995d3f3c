namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
    /// <summary>
    /// Registry value types of a device property.
    /// </summary>
    internal enum REG_DTADT_TYPES : uint
    {
        REG_NONE = 0,
        REG_SZ = 1,
        REG_EXPAND_SZ = 2,
        REG_BINARY = 3,
        REG_DWORD = 4,
        REG_DWORD_BIG_ENDIAN = 5,
        REG_LINK = 6,
        REG_MULTI_SZ = 7
    }
}
