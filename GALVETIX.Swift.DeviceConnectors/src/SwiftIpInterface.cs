/*
 * Base for IP-based interfaces. It holds a local address limited to non-loopback IPv4, and
 * IsSupportedSystemInterface is the shared test that the constructors and parsers apply. Equality
 * and hashing here use only Address. GetSystemInterfaces walks the operational network adapters
 * that report a gateway. For each supported unicast address it emits a gateway interface paired
 * with that adapter's first gateway.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GALVETIX.Swift.DeviceConnectors
{
	public abstract class SwiftIpInterface : SwiftInterface
	{
		public IPAddress Address { get; }

		public SwiftIpInterface(IPAddress localAddress)
		{
		    if (localAddress == null)
		    {
		        throw new ArgumentNullException("localAddress");
		    }
		        
		    if (!IsSupportedSystemInterface(localAddress))
		    {
		        throw new ArgumentOutOfRangeException("Unsupported address type in localAddress argument: "
		                                              + localAddress);
		    }

		    Address = localAddress;
		}

		/// <summary>
		/// SwiftIpGateInterface overrides this to compare the gateway as well.
		/// </summary>
		public override bool Equals(SwiftInterface other)
		{
			var target = other as SwiftIpInterface;
			if (target == null)
			{
				return false;
			}

			return target.Address.Equals(Address);
		}

		public override int GetHashCode()
		{
			return Address.GetHashCode();
		}

		public override string ToString()
		{
			return base.ToString() + ", " + Address;
		}

		public static bool IsSupportedSystemInterface(IPAddress ifAddress)
		{
			if (ifAddress.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ifAddress))
			{
				return true;
			}

			return false;
		}
        
		internal static List<SwiftIpGateInterface> GetSystemInterfaces()
		{
			var value = new List<SwiftIpGateInterface>();
			foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.OperationalStatus == OperationalStatus.Up)
				{
					var nicProps = ni.GetIPProperties();
					// Only the first gateway entry is used, and adapters without any gateway
					// contribute nothing.
					if (nicProps.GatewayAddresses.Count > 0 && nicProps.GatewayAddresses[0] != null)
					{
						foreach (var uni in nicProps.UnicastAddresses)
						{
							// Each unicast address is tested on its own. An adapter with one IPv4
							// and one IPv6 address yields one entry, and the gateway must also be
							// supported IPv4.
							if (IsSupportedSystemInterface(uni.Address) &&
								IsSupportedSystemInterface(nicProps.GatewayAddresses[0].Address))
							{
								value.Add(new SwiftIpGateInterface(uni.Address, nicProps.GatewayAddresses[0].Address));
							}
						}
					}
				}
			}

			return value;
		}
	}
}
