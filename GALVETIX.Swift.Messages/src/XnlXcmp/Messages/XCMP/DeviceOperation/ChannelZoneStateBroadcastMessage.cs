using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents broadcast messages sent to indicate the zone and channel the
	/// radio is now operating under.
	/// </summary>
	public class ChannelZoneStateBroadcastMessage : XcmpMessage
	{
		/// <summary>
		/// Gets the selected zone number.
		/// </summary>
		public ushort ZoneNumber { get; }

		/// <summary>
		/// Gets the selected channel number.
		/// </summary>
		public ushort ChannelNumber { get; }

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ChannelZoneStateBroadcastMessage(byte[] data) : base(data)
		{
			// Zone and channel are big-endian at bytes 16 and 18. Data needs at least 20 bytes.
			ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 16);
			ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 18);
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
