/*
 * Builds or parses a radio status request whose only parameter is one condition byte. The byte is
 * read from byte 16 when parsing and written after the base parameters when rendering.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class RadioStatusRequestMessage : XcmpMessage
	{
		/// <summary>
		/// A request built with the parameterless constructor asks for SerialNumber unless
		/// Condition is set.
		/// </summary>
		private RadioStatusCondition m_condition = RadioStatusCondition.SerialNumber;

		public RadioStatusRequestMessage()
			: base(XcmpOperations.Rstatus, XnlProtocolTypes.Xcmp)
		{
		}

		public RadioStatusRequestMessage(byte[] data)
			: base(data)
		{
			m_condition = (RadioStatusCondition)data[16];
		}

		public RadioStatusCondition Condition
		{
			get { return m_condition; }
			set { m_condition = value; }
		}

		protected override void RenderParameters(System.IO.Stream stream)
		{
			base.RenderParameters(stream);

			// The condition is the only byte that follows the base parameters.
			stream.WriteByte((byte)m_condition);
		}

		public override string Dump()
		{
			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("Condition: " + m_condition);
			return sb.ToString();
		}
	}

}
