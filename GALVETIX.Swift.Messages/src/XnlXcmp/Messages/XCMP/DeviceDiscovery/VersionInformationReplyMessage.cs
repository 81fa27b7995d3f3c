/*
 * Decodes a version information reply. Every byte after the result code, from byte 17, is copied
 * into Payload whatever the result. On success, a single byte becomes ValueByte. Longer data
 * becomes NUL-trimmed ASCII in ValueString, which ParseVersion splits into Version.
 */
using System;
using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class VersionInformationReplyMessage : XcmpReplyMessage
	{
		public static readonly Version C_EmptyVersion = new Version(0, 0, 0, 0);

		public string ValueString { get; private set; }
		public byte ValueByte { get; private set; }

		public Version Version { get; private set; }

		/// <summary>
		/// The bytes after the result code.
		/// </summary>
		public byte[] Payload { get; } = new byte[0];

		public VersionInformationReplyMessage(byte[] data)
			: base(data)
		{
			ValueString = string.Empty;
			Version = new Version();
			// A message of 17 bytes or fewer keeps Payload as the empty array.
			if (data.Length > 17)
			{
				Payload = new byte[data.Length - 17];
				Array.Copy(data, 17, Payload, 0, Payload.Length);
			}

			if (ResultCode == XcmpResultCode.Success)
			{
				// With exactly one byte after the result code, ValueString stays empty and Version
				// stays 0.0.
				if (data.Length == 18)
				{
					ValueByte = data[17];
				}
				else
				{
					ValueString = Encoding.ASCII.GetString(data, 17, data.Length - 17).TrimEnd('\0');
					Version = ParseVersion();
				}
			}
		}

		/// <summary>
		/// The ASCII text from the offset up to the first zero byte or the end.
		/// </summary>
		public static string GetString(byte[] data, int offset)
		{
			var end = offset;
			while (end < data.Length && data[end] != 0)
			{
				end++;
			}

			return Encoding.ASCII.GetString(data, offset, end - offset);
		}

		private Version ParseVersion()
		{
			if (string.IsNullOrEmpty(ValueString)) return C_EmptyVersion;

			var versionString = ValueString.Substring(1).Split('.');
			int major = 0, minor = 0, build = 0, rev = 0;
			if (versionString.Length >= 1) major = parseInt(versionString[0]);
			if (versionString.Length >= 2) minor = parseInt(versionString[1]);
			if (versionString.Length >= 3) build = parseInt(versionString[2]);
			if (versionString.Length >= 4) rev = parseInt(versionString[3]);

			return new Version(major, minor, build, rev);
		}

		private int parseInt(string value)
		{
			// Empty or non-numeric parts such as "3a" become 0 instead of throwing.
			if (string.IsNullOrEmpty(value)) return 0;
			int result;
			if (int.TryParse(value, out result)) return result;
			return 0;
		}

		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success) return base.Dump();

			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("Value: " + ValueString);

			return sb.ToString();
		}
	}
}
