using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
    /// <summary>
    /// Flags of SetupDiGetClassDevs.
    /// </summary>
    [Flags]
    internal enum DiGetClassFlags : uint
    {
        DIGCF_DEFAULT = 0x01,
        DIGCF_PRESENT = 0x02,
        DIGCF_ALLCLASSES = 0x04,
        DIGCF_PROFILE = 0x08,
        DIGCF_INTERFACEDEVICE = 0x10
    }
}
