using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
	/// <summary>
	/// Represents the message that is transmitted to perform 
	/// display services.
	/// </summary>
	public class DisplayTextRequestMessage : XcmpMessage
	{
		private DisplayTextFunctions m_function;
		private DisplayTextRegions m_displayRegion;
		/// <summary>
		/// 0xff is the token sent when the caller does not set one; the reply echoes it back.
		/// </summary>
		private byte m_token = 0xff;
		/// <summary>
		/// 0xffff is the timeout sent when the caller does not set one.
		/// </summary>
		private ushort m_timeout = 0xffff;
		private DisplayTextClasses m_displayClass = DisplayTextClasses.HomeScreen;
		private DisplayTextEncodes m_characterEncoding = DisplayTextEncodes.UCS2;
		private string m_displayText = string.Empty;
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public DisplayTextRequestMessage() : base(XcmpOperations.Disptxtrq, XnlProtocolTypes.Xcmp)
		{
		}

		/// <summary>
		/// Gets and sets the function to be performed.
		/// </summary>
		public DisplayTextFunctions Function
		{
			get { return m_function; }
			set { m_function = value; }
		}

		/// <summary>
		/// Gets and sets the token.  This value will come back 
		/// in the reply message so that it may be used to correlate 
		/// the request to the reply.
		/// </summary>
		public byte Token
		{
			get { return m_token; }
			set { m_token = value; }
		}

		/// <summary>
		/// Gets and sets the display region.
		/// </summary>
		public DisplayTextRegions DisplayRegion
		{
			get { return m_displayRegion; }
			set { m_displayRegion = value; }
		}

		/// <summary>
		/// Gets and sets the timeout.
		/// </summary>
		public ushort Timeout
		{
			get { return m_timeout; }
			set { m_timeout = value; }
		}

		/// <summary>
		/// Gets and sets the display class.
		/// </summary>
		public DisplayTextClasses DisplayClass
		{
			get { return m_displayClass; }
			set { m_displayClass = value; }
		}

		/// <summary>
		/// Gets and sets the character encoding.
		/// </summary>
		public DisplayTextEncodes CharacterEncoding
		{
			get { return m_characterEncoding; }
			set { m_characterEncoding = value; }
		}

		/// <summary>
		/// Gets and sets the text to display.
		/// </summary>
		public string DisplayText
		{
			get { return m_displayText; }
			set { m_displayText = value; }
		}

		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(Stream stream)
		{
			base.RenderParameters(stream);
			stream.WriteByte((byte)m_function);
			stream.WriteByte(m_token);
			// A Close request carries only the function and token bytes. Region, timeout, class,
			// encoding and text are written only for other functions.
			if (m_function != DisplayTextFunctions.Close)
			{
				stream.WriteByte((byte)m_displayRegion);
				
				SwiftFormatter.WriteBeUInt16(stream, m_timeout);
				stream.WriteByte((byte)m_displayClass);
				stream.WriteByte((byte)m_characterEncoding);
				
				byte[] messageBytes;
				switch (m_characterEncoding)
				{
					case DisplayTextEncodes.ISO:
						// ASCII gives one byte per character plus a one-byte terminator.
						// Characters outside ASCII are replaced by '?'.
						messageBytes = Encoding.ASCII.GetBytes(m_displayText + "\0");
						break;
					case DisplayTextEncodes.UCS2:
						// Big-endian UTF-16 gives two bytes per character, and the terminator is
						// also two bytes. For example, "Hi" becomes 6 bytes.
						messageBytes = Encoding.BigEndianUnicode.GetBytes(m_displayText + "\0");
						break;
					default:
						// Any other encoding sends a length of 0 and no text bytes.
						messageBytes = new byte[0];
						break;
				}
				// The length is the byte count including the terminator. It is cast to ushort, so
				// a count above 65535 wraps.
				SwiftFormatter.WriteBeUInt16(stream, (ushort)messageBytes.Length);
				stream.Write(messageBytes, 0, messageBytes.Length);
			}
		}
	}
}
