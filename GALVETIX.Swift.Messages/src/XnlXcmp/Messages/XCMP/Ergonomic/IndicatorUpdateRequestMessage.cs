using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
	/// <summary>
	/// Represents the request to update a status indicator
	/// </summary>
	public class IndicatorUpdateRequestMessage : XcmpMessage
	{
		
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public IndicatorUpdateRequestMessage() : base(XcmpOperations.Indupdrq, XnlProtocolTypes.Xcmp)
		{
		}

		/// <summary>
		/// Gets and sets the message indicator.
		/// </summary>
		public Indicators Indicator { get; set; }

		/// <summary>
		/// Gets and sets the state
		/// </summary>
		public byte State { get; set; }

		/// <summary>
		/// Process the parameters in the message, unique to this kind of message.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(System.IO.Stream stream)
		{
			// Unlike most requests here, this method does not call base.RenderParameters. These
			// four constant bytes come before the indicator.
			stream.WriteByte(0);
			stream.WriteByte(1);
			stream.WriteByte(9);
			stream.WriteByte(0);
			SwiftFormatter.WriteBeUInt16(stream, (ushort)Indicator);

			stream.WriteByte(State);
			// Zero-filled trailing fields. The full parameter block is 13 bytes: 4 + 2 + 1 + 1 + 2
			// + 2 + 1.
			stream.WriteByte(0);
			SwiftFormatter.WriteBeUInt16(stream, 0);
			SwiftFormatter.WriteBeUInt16(stream, 0);

			stream.WriteByte(0);
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("Indicator: " + Indicator);
			x.AppendLine("State: 0x" + State.ToString("X2"));

			return x.ToString();
		}
	}
}
