using System;
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
    /// <summary>
    /// SP_DEVICE_INTERFACE_DATA; Create sets cbSize as the native calls require.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceInterfaceData
    {
        public uint cbSize;
        public Guid InterfaceClassGuid;
        public uint Flags;
        public IntPtr Reserved;

        public static DeviceInterfaceData Create()
        {
            return new DeviceInterfaceData { cbSize = (uint)Marshal.SizeOf(typeof(DeviceInterfaceData)) };
        }
    }
}
