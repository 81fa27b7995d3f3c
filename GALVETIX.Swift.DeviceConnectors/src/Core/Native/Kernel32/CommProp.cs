/*
 * Mirrors the Win32 COMMPROP structure, which GetCommProperties fills with a serial device's queue
 * sizes, speed and settable parameters. Sequential layout keeps the fields in their declared order
 * for marshalling.
 */
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct CommProp
    {
        public ushort  PacketLength;
        public ushort  PacketVersion;
        public int   ServiceMask;
        public int   Reserved1;
        public int   MaxTxQueue;
        public int   MaxRxQueue;
        /// <summary>
        /// MaxBaud and SettableBaud hold Win32 BAUD_ flag bits rather than bits-per-second numbers,
        /// so they do not match Baudrates values.
        /// </summary>
        public int   MaxBaud;
        public int   ProvSubType;
        public int   ProvCapabilities;
        public int   SettableParams;
        public int   SettableBaud;
        public ushort  SettableData;
        public ushort  SettableStopParity;
        public int   CurrentTxQueue;
        public int   CurrentRxQueue;
        public int   ProvSpec1;
        public int   ProvSpec2;
        public char  ProvChar;
    }
}
