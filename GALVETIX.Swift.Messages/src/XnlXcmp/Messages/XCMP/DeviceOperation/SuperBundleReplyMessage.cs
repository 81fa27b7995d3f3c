using System;
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Super bundle reply.
	/// </summary>
	public class SuperBundleReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Gets the messages in this bundle message.
		/// </summary>
		public List<XcmpMessage> Messages { get; } = new List<XcmpMessage>();

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public SuperBundleReplyMessage(byte[] data) : base(data)
		{
			if (data.Length > 17)
			{
				// Byte 17 holds the number of embedded messages, from 0 to 255. The loop stops
				// early if a length prefix or body would run past the data.
				int numMessages = data[17];
				int offset = 18;

				for (int x = 0; x < numMessages; x++)
				{
					if (offset + 2 > data.Length)
						break;

					int submesssageLength = SwiftFormatter.ReadBeUInt16(data, offset);
					// Each entry has a two-byte length followed by that many bytes. The check
					// counts both the prefix and the body.
					if (submesssageLength + 2 > data.Length - offset)
						break;

					// The sub-message is rebuilt as a standalone packet: a 2-byte length, the
					// outer header's bytes 2–11, then the entry copied with its own length prefix.
					// For example, an entry length of 5 gives 19 bytes, with 17 in the leading
					// length.
					byte[] submessage = new byte[submesssageLength + 14];
					SwiftFormatter.WriteBeUInt16(submessage, 0, (ushort)(submessage.Length - 2)); //length
					Buffer.BlockCopy(data, 2, submessage, 2, 10); //Protocol bytes family, type, major, minor, QOS, Operation ID
					
					Buffer.BlockCopy(data, offset, submessage, 12, submesssageLength + 2);

					Messages.Add(CreateXcmpMessage(submessage));

					// Advance past the prefix and body to reach the next entry.
					offset += submesssageLength + 2;
				}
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

			foreach (XcmpMessage message in Messages)
			{
				// Only lines after the "XCMP" marker line are kept, so the per-message header
				// output is not repeated.
				string[] lines = message.Dump().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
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
