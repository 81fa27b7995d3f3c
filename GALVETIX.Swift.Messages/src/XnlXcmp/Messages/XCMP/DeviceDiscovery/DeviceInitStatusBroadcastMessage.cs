/*
 * Represents a device initialization status broadcast, which is either built with defaults for
 * sending or parsed from received bytes. Parsing reads the version, core type and init type from
 * the fixed bytes 16 to 20. Unless the init type is complete, it also reads a status block from
 * byte 21. RenderParameters writes the same fields in the same order after the base parameters. It
 * writes the status block only when one exists, so a parsed "complete" message renders without it.
 */
using System;
using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class DeviceInitStatusBroadcastMessage : XcmpMessage
	{
		public static readonly Version CEmptyVersion = new Version(0, 0, 0, 0);

		public Version Version { get; set; }

		public XnlCoreTypes CoreType { get; set; }

		public DeviceInitType InitType { get; set; }

		public DeviceStatusInfo DeviceStatus { get; private set; }

		/// <summary>
		/// Whether the device is one of the enhanced station cores (enhanced, SL, entry
		/// professional).
		/// </summary>
		public bool IsEnhancedPortfolio => CoreType == XnlCoreTypes.StationEnchanced || CoreType == XnlCoreTypes.StationSl || CoreType == XnlCoreTypes.EntryProfessional;

		public DeviceInitStatusBroadcastMessage()
			: base(XcmpOperations.Devinitsts, XnlProtocolTypes.Xcmp)
		{
			Version = CEmptyVersion;
			CoreType = XnlCoreTypes.StationCore;
			InitType = DeviceInitType.DeviceInitStatus;
			DeviceStatus = new DeviceStatusInfo();
		}

		public DeviceInitStatusBroadcastMessage(byte[] data)
			: base(data)
		{
			// Only major, minor and build travel as bytes, so the parsed revision is always 0.
			Version = new Version(data[16], data[17], data[18], 0);
			CoreType = (XnlCoreTypes)data[19];
			InitType = (DeviceInitType)data[20];

			// For a complete init type DeviceStatus stays null, and both RenderParameters and Dump
			// then skip the status block.
			if (InitType != DeviceInitType.DeviceInitComplete) {
				DeviceStatus = new DeviceStatusInfo(data, 21);
			}
		}

		protected override void RenderParameters(System.IO.Stream stream)
		{
			base.RenderParameters(stream);

			// A Version component that was never set reads as -1, and Math.Max turns it into 0
			// rather than 0xFF.
			stream.WriteByte((byte)Math.Max(0, Version.Major));
			stream.WriteByte((byte)Math.Max(0, Version.Minor));
			stream.WriteByte((byte)Math.Max(0, Version.Build));
			stream.WriteByte((byte)CoreType);
			stream.WriteByte((byte)InitType);

			if(DeviceStatus != null)
			{
				DeviceStatus.RenderParameters(stream);
			}
		}

		public override string Dump()
		{
			var sb = new StringBuilder();
			sb.Append(base.Dump());
			// Three fields are printed to match the three version bytes on the wire.
			sb.AppendLine("Version: " + Version.ToString(3));
			sb.AppendLine("Platform: " + CoreType);
			sb.AppendLine("InitType: " + InitType);
			if(DeviceStatus != null)
			{
				sb.AppendLine("DeviceStatus");
				sb.Append(DeviceStatus.Dump());
			}

			return sb.ToString();
		}

	}

}
