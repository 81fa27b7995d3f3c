using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
	/// <summary>
	/// Represents the tone control messages
	/// </summary>
	public class ToneControlRequestMessage : XcmpMessage
	{
		/// <summary>
		/// Gets and sets the tone function
		/// </summary>
		public ToneControlFunctions ToneFunction { get; set; }
		
		/// <summary>
		/// Gets and sets the tone identifier
		/// </summary>
		public ToneControlIdentifiers ToneIdentifier { get; set; }
		
		/// <summary>
		/// Gets and sets the tone volume
		/// </summary>
		public ToneControlVolumes ToneVolume { get; set; }
		
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ToneControlRequestMessage() : base(XcmpOperations.Tonectrlreq, XnlProtocolTypes.Xcmp)
		{
		}

		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(Stream stream)
		{
			base.RenderParameters(stream);

			stream.WriteByte((byte)ToneFunction);
			SwiftFormatter.WriteBeUInt16(stream, (ushort)ToneIdentifier);
			stream.WriteByte((byte)ToneVolume);
			
			// Eight zero bytes follow the volume. Together with the first four bytes, this gives
			// 12 parameter bytes.
			byte[] data = new byte[8];
			stream.Write(data, 0, data.Length);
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
