using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
	/// <summary>
	/// Represents a reply for the tone control
	/// </summary>
	public class ToneControlReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Gets the tone identifier.
		/// </summary>
		public ToneControlIdentifiers ToneIdentifier { get; }


		/// <summary>
		/// Gets the tone duration.
		/// </summary>
		public ushort ToneDuration { get; }

		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ToneControlReplyMessage(byte[] data) : base(data)
		{
			// Fields are parsed only when the result is Ok; otherwise they keep their default
			// values. The identifier starts at byte 17, and byte 16 is not read here.
			if (ResultCode == XcmpResultCode.Success)
			{
				ToneIdentifier = (ToneControlIdentifiers)SwiftFormatter.ReadBeUInt16(data, 17);
				ToneDuration = SwiftFormatter.ReadBeUInt16(data, 19);
			}
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			// A failed reply has no tone fields to show.
			if(ResultCode != XcmpResultCode.Success)
				return base.Dump();

			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());
			
			x.AppendLine(@"Tone Identifier: " + ToneIdentifier);
			x.AppendLine(@"Tone Duration: " + ToneDuration);

			return x.ToString();
		}
	}
}
