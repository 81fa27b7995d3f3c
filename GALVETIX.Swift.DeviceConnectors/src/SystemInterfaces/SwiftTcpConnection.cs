using System.Net;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
	/// <summary>
	/// A device reached over a plain TCP stream.
	/// </summary>
	public class SwiftTcpConnection : SwiftIpConnection
	{
		public const string StringId = "TCP/IP";

		public SwiftTcpConnection(IPAddress address, ushort port) : base(address, port)
		{
		}

		public SwiftTcpConnection(IPEndPoint ipEndPoint) : base(ipEndPoint)
		{
		}

		public override bool Equals(SwiftConnection other)
		{
			var tcpConn = other as SwiftTcpConnection;
			if (tcpConn == null)
				return false;
			if (!Password.Equals(tcpConn.Password))
				return false;

			return Address.Equals(tcpConn.Address) && Port == tcpConn.Port;
		}

		public override string ToString()
		{
			return $"{StringId} {EndPoint}";
		}

		public static SwiftTcpConnection Parse(string strEndpoint)
		{
			// Samples:
			// 10.10.10.10:4009
			if (TryParse(strEndpoint, out IPAddress address, out ushort port) && IsSupportedSystemInterface(address))
			{
				return new SwiftTcpConnection(address, port);
			}

			return null;
		}
	}
}
