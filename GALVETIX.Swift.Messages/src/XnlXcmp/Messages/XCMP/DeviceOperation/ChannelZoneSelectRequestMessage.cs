using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// The message type the client uses to make channel zone selection requests.
	/// </summary>
	public class ChannelZoneSelectRequestMessage : XcmpMessage
	{
		/// <summary>
		/// Gets and sets the select function.
		/// </summary>
		public ChannelZoneSelectFunctions SelectFunction { get; set; }

		/// <summary>
		/// Gets and sets the zone number.
		/// </summary>
		public ushort ZoneNumber { get; set; }

		/// <summary>
		/// Gets and sets the channel number.
		/// </summary>
		public ushort ChannelNumber { get; set; }

		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ChannelZoneSelectRequestMessage()
			: base(XcmpOperations.Chznselreq, XnlProtocolTypes.Xcmp)
		{
			// The default request is a query, so the zone and channel fields go out as zero.
			SelectFunction = ChannelZoneSelectFunctions.QueryChannelZone;
			ZoneNumber = 0;
			ChannelNumber = 0;
		}

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ChannelZoneSelectRequestMessage(byte[] data) : base(data)
		{
			// When parsing, the layout matches RenderParameters: the function at byte 16, the zone
			// at bytes 17–18 and the channel at bytes 19–20.
			SelectFunction = (ChannelZoneSelectFunctions)(data[16]);
			ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 17);
			ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 19);
		}

		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(Stream stream)
		{
			base.RenderParameters(stream);

			stream.WriteByte((byte)SelectFunction);
			// Only functions that act on a zone send ZoneNumber. The rest send zero, so the field
			// is always two bytes wide.
			switch (SelectFunction)
			{
				case ChannelZoneSelectFunctions.IncrementZone:
				case ChannelZoneSelectFunctions.DecrementZone:
				case ChannelZoneSelectFunctions.SetChannelZone:
				case ChannelZoneSelectFunctions.SetZone:
				case ChannelZoneSelectFunctions.QueryChannelCount:
					SwiftFormatter.WriteBeUInt16(stream, ZoneNumber);
					break;
				default:
					SwiftFormatter.WriteBeUInt16(stream, 0);
					break;
			}

			// Only functions that act on a channel send ChannelNumber; others send zero.
			// SetChannelZone is the one function that sends both values.
			switch (SelectFunction)
			{
				case ChannelZoneSelectFunctions.IncrementChannel:
				case ChannelZoneSelectFunctions.DecrementChannel:
				case ChannelZoneSelectFunctions.SetChannelZone:
				case ChannelZoneSelectFunctions.SetChannel:
					SwiftFormatter.WriteBeUInt16(stream, ChannelNumber);
					break;
				default:
					SwiftFormatter.WriteBeUInt16(stream, 0);
					break;
			}
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("SelectFunction: " + SelectFunction);
			x.AppendLine("ZoneNumber: " + ZoneNumber);
			x.AppendLine("ChannelNumber: " + ChannelNumber);

			return x.ToString();
		}
	}
}
