using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
    /// <summary>
    /// SP_DEVICE_INTERFACE_DETAIL_DATA_A with room for the path; cbSize holds the size of the
    /// fixed header (5 on 32-bit, 8 on 64-bit).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DeviceInterfaceDetailData
    {
        public int cbSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DevicePath;

        public static DeviceInterfaceDetailData Create()
        {
            return new DeviceInterfaceDetailData { cbSize = System.IntPtr.Size == 8 ? 8 : 5 };
        }
    }
}
