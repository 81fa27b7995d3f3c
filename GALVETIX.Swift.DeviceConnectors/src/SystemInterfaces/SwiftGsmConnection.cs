using System.Net;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
	/// <summary>
	/// A device reached through the GPRS (GSM) server, by the server's address and the device's
	/// radio id.
	/// </summary>
	public class SwiftGsmConnection : SwiftIpConnection
	{
		public const string StringId = "GSM/UDP/IP";

		public SwiftGsmConnection(IPAddress address, ushort port) : base(address, port)
		{
		}

		public SwiftGsmConnection(IPAddress address, ushort port, uint radioId) : base(address, port)
		{
			RadioId = radioId;
		}

		public uint RadioId { get; }

		public override bool Equals(SwiftConnection other)
		{
			var gsmConn = other as SwiftGsmConnection;
			if (gsmConn == null)
				return false;
			if (!Password.Equals(gsmConn.Password))
				return false;

			return Address.Equals(gsmConn.Address) && Port == gsmConn.Port && RadioId == gsmConn.RadioId;
		}

		public override string ToString()
		{
			return $"{StringId} {EndPoint}/{RadioId}";
		}

		public static SwiftGsmConnection Parse(string strEndpoint)
		{
			// Samples:
			// 10.10.10.10
			// 10.10.10.10:4011/1234567
			if (string.IsNullOrEmpty(strEndpoint))
				return null;

			uint radioId = 0;
			var parts = strEndpoint.Split('/');
			if (parts.Length > 1 && !uint.TryParse(parts[1], out radioId))
				return null;

			if (TryParse(parts[0], out IPAddress address, out ushort port) && IsSupportedSystemInterface(address))
			{
				return new SwiftGsmConnection(address, port, radioId);
			}

			return null;
		}
	}
}
