using System;
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Hid
{
    /// <summary>
    /// The hid.dll calls that read a device's report sizes (Windows only).
    /// </summary>
    internal static class HidDll
    {
        [DllImport("hid.dll", SetLastError = true)]
        public static extern bool HidD_GetPreparsedData(IntPtr hidDeviceObject, out IntPtr preparsedData);

        [DllImport("hid.dll", SetLastError = true)]
        public static extern bool HidD_FreePreparsedData(ref IntPtr preparsedData);

        [DllImport("hid.dll", SetLastError = true)]
        public static extern int HidP_GetCaps(IntPtr preparsedData, out HidCaps capabilities);
    }
}
