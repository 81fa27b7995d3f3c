/*
 * Holds a HID device's path with its vendor and product IDs, plus a settable parent ID and
 * description, and parses those IDs out of path text.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    using System;
    using System.Globalization;

    // ReSharper disable MemberCanBePrivate.Global
    public class HidDeviceInfo
    {
        public ushort Vid { get; }
        public ushort Pid { get; }
        public string DevicePath { get; }
        public string DeviceParentId { get; set; }
        public string Description { get; set; }

        public HidDeviceInfo(string devicePath, ushort vid, ushort pid)
        {
            DevicePath = devicePath;
            Vid = vid;
            Pid = pid;
        }

        public override string ToString()
        {
            // Returns an empty string rather than null when no path was given.
            return DevicePath ?? "";
        }

        /// <summary>
        /// Finds the first "vid_" and the first "pid_", ignoring case, and parses the four
        /// characters after each as hex. For example, "...vid_1234&amp;pid_abcd..." gives 0x1234
        /// and 0xABCD. Returns false when either marker is missing or its digits are not hex. Each
        /// marker needs at least four characters after it, or Substring throws.
        /// </summary>
        public static bool ExtractVidPid(string devicePath, out ushort vid, out ushort pid)
        {
            vid = 0;
            pid = 0;

            int vidIndex = devicePath.IndexOf("vid_", StringComparison.OrdinalIgnoreCase);
            int pidIndex = devicePath.IndexOf("pid_", StringComparison.OrdinalIgnoreCase);

            if (vidIndex != -1 && pidIndex != -1
                && ushort.TryParse(devicePath.Substring(vidIndex + 4, 4), NumberStyles.AllowHexSpecifier, new NumberFormatInfo(), out vid)
                && ushort.TryParse(devicePath.Substring(pidIndex + 4, 4), NumberStyles.AllowHexSpecifier, new NumberFormatInfo(), out pid))
            {
                return true;
            }

            return false;
        }
    }
}
