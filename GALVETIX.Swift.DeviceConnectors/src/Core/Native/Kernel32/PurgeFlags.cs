using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    /// <summary>
    /// Abort flags stop the operations in progress; clear flags empty the buffers.
    /// </summary>
    [Flags]
    internal enum PurgeFlags
    {
        PurgeTxabort = 0x0001, //Kill the pending/current writes to the comm port.
        PurgeRxabort = 0x0002, //Kill the pending/current reads to the comm port.
        PurgeTxClear = 0x0004, //Kill the transmit queue if there.
        PurgeRxClear = 0x0008 //Kill the typeahead buffer if there.
    }
}
