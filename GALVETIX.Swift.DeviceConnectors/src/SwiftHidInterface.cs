/*
 * Describes a HID device endpoint by its device path and by the VID and PID segments parsed out of
 * that path. GetSystemInterfaces asks SpecifiedDevice for devices matching two fixed
 * vendor/product pairs in the HID class. It keeps only the paths that TryParse can split into a
 * VID_ and a PID_ part. Equality and hashing use only the lowercased path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftHidInterface : SwiftInterface
	{
		public string HidSysPath { get; }
		public string Vid { get; }
		public string Pid { get; }

		/// <summary>
		/// All three strings are lowercased, so paths that differ only in letter case compare equal
		/// and hash alike.
		/// </summary>
		public SwiftHidInterface(string hidSysPath, string vid, string pid)
		{
		    HidSysPath = hidSysPath.ToLower();
		    Vid = vid.ToLower();
		    Pid = pid.ToLower();
		}

		public override bool Equals(SwiftInterface other)
		{
			var target = other as SwiftHidInterface;
			if (target == null)
			{
				return false;
			}

			// Vid and Pid come from the path, so comparing the path alone decides equality.
			return (target.HidSysPath == HidSysPath);
		}

		public override int GetHashCode()
		{
			return HidSysPath.GetHashCode();
		}

		public override string ToString()
		{
			return base.ToString() + ", " + Vid + "&" + Pid;
		}

		public static bool TryParse(string strEndpoint, out SwiftHidInterface ep)
		{
			ep = null;

			if (string.IsNullOrEmpty(strEndpoint))
			{
				return false;
			}

			// Example: a path "\\?\hid#vid_16c0&pid_1c0b#x" splits on '#' into three parts. The
			// part "vid_16c0&pid_1c0b" matches "VID_" ignoring case, and splitting it on '&'
			// yields vid "vid_16c0" and pid "pid_1c0b". The VID_ and PID_ prefixes stay in the
			// stored values.
			var vidPidSegment = strEndpoint.Split('#').FirstOrDefault(s => s.StartsWith("VID_", true, CultureInfo.InvariantCulture));
			if (!string.IsNullOrEmpty(vidPidSegment))
			{
				var vid = vidPidSegment.Split('&').FirstOrDefault(v => v.StartsWith("VID_", true, CultureInfo.InvariantCulture));
				var pid = vidPidSegment.Split('&').FirstOrDefault(v => v.StartsWith("PID_", true, CultureInfo.InvariantCulture));

				if (!string.IsNullOrEmpty(vid) && !string.IsNullOrEmpty(pid))
				{
					ep = new SwiftHidInterface(strEndpoint, vid, pid);
					return true;
				}
			}

			return false;
		}

		internal static List<SwiftHidInterface> GetSystemInterfaces()
		{
			var value = new List<SwiftHidInterface>();

			// The two vendor/product pairs are queried separately and the results are appended
			// into one list, with no duplicate removal.
			var orlaDevices = SpecifiedDevice.FindSpecifiedDevices(d => d.Vid == 0x16C0 && d.Pid == 0x1C0B, SystemInterfaces.SwiftHidConnection.HidClassGuid);
			orlaDevices.AddRange(SpecifiedDevice.FindSpecifiedDevices(d => d.Vid == 0x16C0 && d.Pid == 0x1C0A, SystemInterfaces.SwiftHidConnection.HidClassGuid));

			foreach (var device in orlaDevices)
			{
				SwiftHidInterface ep;
				if (TryParse(device.DevicePath, out ep))
				{
					value.Add(ep);
				}
			}

			return value;
		}
	}
}
