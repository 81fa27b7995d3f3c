using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    /// <summary>
    /// Contains time-out parameters for a communications device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CommTimeouts
    {

        // Specifies the maximum time, in milliseconds, allowed to elapse
        // between the receipt of two characters in the communications
        // line. If this member is MAXDWORD, intervals are not used in
        // the time-out computation. If this member is 0, however, the
        // interval time-out is not used.
        public int  ReadIntervalTimeout;

        // Specifies the time-out multiplier, in milliseconds, for each
        // character requested in a read operation. If this member is
        // MAXDWORD, no on-going read operation terminates if one or
        // more characters are received.
        public int  ReadTotalTimeoutMultiplier;

        // Specifies the constant time-out, in milliseconds, for a read
        // operation to the communications line.
        public int  ReadTotalTimeoutConstant;

        // Specifies the multiplier, in milliseconds, used to calculate the
        // total time-out period for write operations. For each write
        // operation, this value is multiplied by the number of bytes
        // to be written.
        public int  WriteTotalTimeoutMultiplier;

        // Specifies the constant, in milliseconds, used to calculate the
        // total time-out period for write operations. For each write
        // operation, this value is added to the product of the
        // WriteTotalTimeoutMultiplier member and the number of
        // bytes to be written.
        public int   WriteTotalTimeoutConstant;
    }
}
