using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
	/// <summary>
	/// Represents a broadcast tone control message
	/// </summary>
	public class ToneControlBroadcastMessage : XcmpMessage
	{
		/// <summary>
		/// Gets the tone function.
		/// </summary>
		public ToneControlFunctions ToneFunction { get; }

		/// <summary>
		/// Gets the tone identifier.
		/// </summary>
		public ToneControlIdentifiers ToneIdentifier { get; }

		/// <summary>
		/// Gets the tone volume.
		/// </summary>
		public ToneControlVolumes ToneVolume { get; }

		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ToneControlBroadcastMessage(byte[] data) : base(data)
		{
			// Layout is the function at byte 16, the big-endian identifier at bytes 17–18, and the
			// volume at byte 19. Data shorter than 20 bytes throws.
			ToneFunction = (ToneControlFunctions)data[16];
			ToneIdentifier = (ToneControlIdentifiers)SwiftFormatter.ReadBeUInt16(data, 17);
			ToneVolume = (ToneControlVolumes)data[19];
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine(@"Tone Function: " + ToneFunction);
			x.AppendLine(@"Tone Identifier: " + ToneIdentifier);
			x.AppendLine(@"Tone Volume: " + ToneVolume);

			return x.ToString();
		}
	}
}
