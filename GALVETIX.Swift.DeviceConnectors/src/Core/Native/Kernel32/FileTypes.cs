/*
 * File type codes as reported by Windows; Char covers character devices such as serial ports.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    internal enum FileTypes
    {
        Unknown  = 0x0000,
        Disk     = 0x0001,
        Char     = 0x0002,
        Pipe     = 0x0003,
        Remote   = 0x8000
    }
}
