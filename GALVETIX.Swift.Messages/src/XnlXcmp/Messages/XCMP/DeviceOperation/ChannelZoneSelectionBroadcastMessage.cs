using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents broadcasted information about zone and channel selection.
	/// </summary>
	public class ChannelZoneSelectionBroadcastMessage : XcmpMessage
	{
		/// <summary>
		/// Gets the zone number.
		/// </summary>
		public ushort ZoneNumber { get; }

		/// <summary>
		/// Gets the channel number.
		/// </summary>
		public ushort ChannelNumber { get; }

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ChannelZoneSelectionBroadcastMessage(byte[] data) : base(data)
		{
			// Bytes 16–17 are skipped. Zone and channel are big-endian at bytes 18 and 20, so data
			// needs at least 22 bytes.
			ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 18);
			ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 20);
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("ZoneNumber: " + ZoneNumber);
			x.AppendLine("ChannelNumber: " + ChannelNumber);

			return x.ToString();
		}
	}
}
