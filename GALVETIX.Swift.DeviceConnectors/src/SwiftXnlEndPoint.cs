/*
 * Describes an XNL endpoint as an IP interface plus a port, an XNL address and a protocol type
 * that defaults to Xcmp; ToString appends the port and XNL address to the base text.
 */
using System.Net;
using System.Net.Sockets;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftXnlEndPoint : SwiftIpInterface
	{
		public ushort XnlEndPoint { get; }
		public XnlProtocolTypes XnlProtocolType { get; }
		public ushort Port { get; }

		/// <summary>
		/// The optional ipAddress, null by default, is passed unchanged to the base constructor.
		/// </summary>
		public SwiftXnlEndPoint(ushort xnlAddress, ushort port, IPAddress ipAddress = null, XnlProtocolTypes xnlProtocol = XnlProtocolTypes.Xcmp)
			: base(ipAddress)
		{
			XnlEndPoint = xnlAddress;
			XnlProtocolType = xnlProtocol;
			Port = port;
		}

		public override string ToString()
		{
			return base.ToString() + ", Port: " + Port + ", Xnl: " + XnlEndPoint;
		}
	}
}
