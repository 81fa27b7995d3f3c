using System;
using System.Collections.Generic;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
	/// <summary>
	/// A local HID device, by its system path.
	/// </summary>
	public class SwiftHidConnection : SwiftConnection
	{
		/// <summary>
		/// Class of the HID device interfaces (GUID_DEVINTERFACE_HID).
		/// </summary>
		internal static readonly Guid HidClassGuid = new Guid("4D1E55B2-F16F-11CF-88CB-001111000030");

		public SwiftHidConnection(string hidSysPath, ushort vid, ushort pid)
		{
			if (string.IsNullOrEmpty(hidSysPath))
				throw new ArgumentException(nameof(hidSysPath));

			HidSysPath = hidSysPath;
			Vid = vid;
			Pid = pid;
		}

		public string HidSysPath { get; }

		public ushort Vid { get; }

		public ushort Pid { get; }

		public string Description { get; set; } = string.Empty;

		/// <summary>
		/// Serial number the device reports over USB; null when not known.
		/// </summary>
		public byte[] SerialNumber { get; set; }

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftHidConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;

			return string.Equals(HidSysPath, neighbor.HidSysPath, StringComparison.OrdinalIgnoreCase);
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Description) ? $"HID {Vid:X4}:{Pid:X4}" : Description;
		}

		/// <summary>
		/// Lists the HID devices present (Windows only: the lookup goes through SetupAPI).
		/// </summary>
		public static List<SwiftHidConnection> GetSystemInterfaces(Predicate<SwiftHidConnection> predicate)
		{
			var list = new List<SwiftHidConnection>();
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return list;

			foreach (var device in SpecifiedDevice.FindSpecifiedDevices(null, HidClassGuid))
			{
				var connection = new SwiftHidConnection(device.DevicePath, device.Vid, device.Pid) { Description = device.Description ?? string.Empty };
				if (predicate == null || predicate(connection))
					list.Add(connection);
			}

			return list;
		}
	}
}
