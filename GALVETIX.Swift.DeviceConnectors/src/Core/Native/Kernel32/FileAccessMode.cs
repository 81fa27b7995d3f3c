/*
 * CreateFile access rights; typed uint because GenericRead exceeds the int range.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    [Flags]
    internal enum FileAccessMode:uint
    {
        GenericRead = 0x80000000,
        GenericWrite = 0x40000000
    }

  
}
