/*
 * Describes a serial port by its port name and by the registry value name it was listed under.
 * TryParse accepts names that start with "COM" and leaves the path empty. GetSystemInterfaces
 * reads HKLM\HARDWARE\DEVICEMAP\SERIALCOMM under an asserted read permission and keeps only
 * entries whose value names begin with \Device\USBSER. Equality and hashing use both name and
 * path, so a parsed port never equals an enumerated one with the same name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftSerialInterface : SwiftInterface
	{
		public string SerialName { get; }
		private readonly string m_devicePath;

		public SwiftSerialInterface(string serialName, string devicePath)
		{
		    m_devicePath = devicePath;
		    SerialName = serialName;
		}

		public override bool Equals(SwiftInterface other)
		{
			var target = other as SwiftSerialInterface;
			if (target == null)
			{
				return false;
			}

			return target.SerialName.Equals(SerialName) && target.m_devicePath.Equals(m_devicePath);
		}

		public override int GetHashCode()
		{
			// XOR of the two string hashes keeps the hash consistent with Equals, which compares
			// both fields.
			return SerialName.GetHashCode() ^ m_devicePath.GetHashCode();
		}

		public override string ToString()
		{
			return base.ToString() + ", " + SerialName;
		}

		public static bool TryParse(string strEndpoint, out SwiftSerialInterface ep)
		{
			ep = null;
			// The prefix test is case-sensitive, so "com3" is rejected while "COM3" is accepted.
			if (string.IsNullOrEmpty(strEndpoint) || !strEndpoint.StartsWith("COM"))
			{
				Trace.TraceError("Serial port name '{0}' is invalid.", strEndpoint);
				return false;
			}

			ep = new SwiftSerialInterface(strEndpoint, string.Empty);
			return true;
		}

		internal static List<SwiftSerialInterface> GetSystemInterfaces()
		{
			var value = new List<SwiftSerialInterface>();

			RegistryKey hklm = null;
			RegistryKey key = null;

			// The assertion is undone by RevertAssert in the finally block, so it does not outlive
			// this method even if the registry calls throw.
			var perm = new RegistryPermission(RegistryPermissionAccess.Read,
				@"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM");
			// Assert read access to the serial key.
			perm.Assert();

			try
			{
				// Open the HKLM base key for the local computer.
				hklm = Registry.LocalMachine;

				// Find all values in the SERIALCOMM key.
				key = hklm.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);

				if (key != null)
				{
					var valname = key.GetValueNames();

					for (var x = 0; x < valname.Length; x++)
					{
						// The value name holds the device path and the value data holds the port
						// name. Example: name "\Device\USBSER000" with data "COM5" becomes
						// SerialName "COM5" with that path.
						if (valname[x].StartsWith(@"\Device\USBSER"))
						{
							var ep = new SwiftSerialInterface((string)key.GetValue(valname[x]), valname[x]);
							value.Add(ep);
						}
					}
				}
			}
			finally
			{
				// Both keys are closed on every exit path before the permission assertion is
				// reverted.
				if (hklm != null)
				{
					hklm.Close();
				}
				if (key != null)
				{
					key.Close();
				}
				CodeAccessPermission.RevertAssert();
			}

			return value;
		}
	}
}
