using System.Collections.Generic;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// The message type the client uses to send several requests in one bundle.
	/// </summary>
	public class SuperBundleRequestMessage : XcmpMessage
	{
		/// <summary>
		/// Gets the list of messages to send in bundle.
		/// </summary>
		public List<XnlDataMessage> Messages { get; } = new List<XnlDataMessage>();

		/// <summary>
		/// Gets and sets the processing failure flag.
		/// </summary>
		public SuperBundleProcessFailureFlag ProcessFailureFlag { get; set; } =
			SuperBundleProcessFailureFlag.ContinueProcessing;

		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public SuperBundleRequestMessage() : base(XcmpOperations.Superbundle, XnlProtocolTypes.Xcmp)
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

			// The count is one byte, so more than 255 messages are truncated when written.
			stream.WriteByte((byte)Messages.Count);
			stream.WriteByte((byte)ProcessFailureFlag);

			foreach (XnlDataMessage message in Messages)
			{
				// Each payload is prefixed with a big-endian 16-bit length. This is the layout
				// SuperBundleReplyMessage walks when parsing.
				byte[] content = message.RenderPayload();
				SwiftFormatter.WriteBeUInt16(stream, (ushort)content.Length);
				stream.Write(content, 0, content.Length);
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

			x.AppendLine("ProcessFailureFlag: " + ProcessFailureFlag);

			foreach (XnlDataMessage message in Messages)
			{
				// Only lines after the "XCMP" marker of each inner dump are kept.
				string[] lines = message.Dump().Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
				x.AppendLine("MESSAGE");
				bool found = false;

				foreach (string line in lines)
				{
					if (found)
						x.AppendLine(line);
					else if (line == "XCMP")
						found = true;
				}
			}

			return x.ToString();
		}
	}
}
