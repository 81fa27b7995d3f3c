/*
 * Share modes that let other handles read, write or delete the same file concurrently.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    [Flags]
    internal enum FileShareMode
    {
        Read = 0x00000001,
        Write = 0x00000002,
        Delete = 0x00000004
    }
}
