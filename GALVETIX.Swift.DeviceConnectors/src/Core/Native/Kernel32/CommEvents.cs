using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    /// <summary>
    /// The values match the native serial-port event mask. All is 0x01FB, which equals the eight
    /// flags ORed together; 0x0004 is not used.
    /// </summary>
    [Flags]
    internal enum CommEvents
    {
        RxChar = 0x0001, // Any Character received
        RxFlag = 0x0002, // Received certain character
        Cts    = 0x0008, // CTS (clear-to-send) signal changed state
        Dsr    = 0x0010, // DSR (data-set-ready) signal changed state
        Rlsd   = 0x0020, // RLSD (receive-line-signal-detect) signal changed state
        Break  = 0x0040, // BREAK received
        Err    = 0x0080, // Line status error occurred
        Ring   = 0x0100, // Ring signal detected
        All    = 0x01FB, // RxChar | RxFlag | Cts | Dsr | Rlsd | Break | Err | Ring
    }
}
