/*
 * P/Invoke declarations for two Win32 calls: a handle returned by CreateFile is checked against
 * InvalidHandleValue, and a valid one is later released with CloseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    /// <summary>
    /// The kernel32 calls that open and close a HID device handle (Windows only).
    /// </summary>
    internal static class Kernel32Dll
    {
        /// <summary>
        /// CreateFile signals failure with this value, not with zero, so callers must compare
        /// against it rather than IntPtr.Zero.
        /// </summary>
        public static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

        /// <summary>
        /// SetLastError keeps the Win32 error code for Marshal.GetLastWin32Error after a failed
        /// call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr CreateFile(string fileName, FileAccessMode desiredAccess, FileShareMode shareMode, IntPtr securityAttributes,
            FileCreationDisposition creationDisposition, FileFlagsAndAttributes flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);
    }
}
