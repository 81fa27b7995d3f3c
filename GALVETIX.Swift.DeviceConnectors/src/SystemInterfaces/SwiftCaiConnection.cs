using System;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
	/// <summary>
	/// A radio reached over the air (CAI): ConnectOver is the gateway or radio on the network,
	/// Target the radio's own address behind it.
	/// </summary>
	public class SwiftCaiConnection : SwiftConnection
	{
		/// <summary>
		/// Time a request over the air may take.
		/// </summary>
		public const int DefaultCaiTimeOut = 10000;

		public SwiftCaiConnection(SwiftIpRemoteConnection connectOver, SwiftIpRemoteConnection target)
		{
			if (connectOver == null)
				throw new ArgumentNullException(nameof(connectOver));
			if (target == null)
				throw new ArgumentNullException(nameof(target));

			ConnectOver = connectOver;
			Target = target;
		}

		public SwiftIpRemoteConnection ConnectOver { get; }

		public SwiftIpRemoteConnection Target { get; }

		public int CaiTimeOut { get; set; } = DefaultCaiTimeOut;

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftCaiConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;

			return ConnectOver.Equals(neighbor.ConnectOver) && Target.Equals(neighbor.Target);
		}

		public override string ToString()
		{
			return $"CAI/UDP/IP {ConnectOver.EndPoint}/{Target.EndPoint}";
		}
	}
}
