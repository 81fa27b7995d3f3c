using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// The message type sent back to the requester after it requests
	/// some form of channel zone selection operation.
	/// </summary>
	public class ChannelZoneSelectReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Gets the select function, usually the same as specified in the request.
		/// </summary>
		public ChannelZoneSelectFunctions SelectFunction { get; }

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
		public ChannelZoneSelectReplyMessage(byte[] data) : base(data)
		{
			// Function, zone and channel are present only in an Ok reply; otherwise all three stay
			// zero.
			if (ResultCode == XcmpResultCode.Success)
			{
				// The function is at byte 17, and zone and channel follow directly at bytes 18 and
				// 20.
				SelectFunction = (ChannelZoneSelectFunctions)(data[17]);
				ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 18);
				ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 20);
			}
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success)
				return base.Dump();

			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("SelectFunction: " + SelectFunction);
			x.AppendLine("ZoneNumber: " + ZoneNumber);
			x.AppendLine("ChannelNumber: " + ChannelNumber);

			return x.ToString();
		}
	}
}
