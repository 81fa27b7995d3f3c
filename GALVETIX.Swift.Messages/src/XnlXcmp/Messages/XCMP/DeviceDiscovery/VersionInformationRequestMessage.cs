/*
 * Builds or parses a version information request carrying one information type byte. The byte is
 * read from byte 16 when parsing and written after the base parameters when rendering.
 */
using System.Text;
using System.IO;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class VersionInformationRequestMessage : XcmpMessage
	{
		/// <summary>
		/// When the parameterless constructor is used, this stays at the enum's zero value until
		/// InformationType is set.
		/// </summary>
		private VersionInformationType m_informationType;

		public VersionInformationRequestMessage()
			: base(XcmpOperations.Verinfo, XnlProtocolTypes.Xcmp)
		{
		}

		public VersionInformationRequestMessage(byte[] data)
			: base(data)
		{
			m_informationType = (VersionInformationType)data[16];
		}

		public VersionInformationType InformationType
		{
			get { return m_informationType; }
			set { m_informationType = value; }
		}

		protected override void RenderParameters(System.IO.Stream stream)
		{
			base.RenderParameters(stream);

			stream.WriteByte((byte)m_informationType);
		}

		public override string Dump()
		{
			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("InformationType: " + m_informationType);
			return sb.ToString();
		}
	}
}
