/*
 * A sequential-layout struct that mirrors the Win32 COMSTAT status fields for interop, with a
 * one-line ToString for logging.
 */
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct ComStat
	{
		public uint Flags;
		public uint InQue;
		public uint OutQue;

		public override string ToString()
		{
			return string.Format("COMSTAT: Flags {0}, InQue {1}, OutQue {2}", Flags, InQue, OutQue);
		}
	}
}
