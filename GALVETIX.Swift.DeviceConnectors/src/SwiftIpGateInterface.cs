/*
 * Pairs a local address with a gateway address, and both must be non-loopback IPv4. The
 * constructor enforces this by throwing, while TryParse checks first and returns false instead.
 * Two instances are equal only when both addresses match. The hash is computed by
 * SwiftFormatter.calc_crc16 over the two addresses' bytes laid side by side.
 * SwiftIpInterface.GetSystemInterfaces creates one of these for each usable adapter address.
 */
using System;
using System.Diagnostics;
using System.Net;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftIpGateInterface : SwiftIpInterface
	{
		public IPAddress GateAddress { get; }

		/// <summary>
		/// The base constructor runs first, so an unsupported local address throws before
		/// gateAddress is examined.
		/// </summary>
		public SwiftIpGateInterface(IPAddress localAddress, IPAddress gateAddress) : base(localAddress)
		{
		    if (gateAddress == null)
		    {
		        throw new ArgumentNullException("gateAddress");
		    }

		    if (!IsSupportedSystemInterface(gateAddress))
		    {
		        throw new ArgumentOutOfRangeException("Unsupported address type in gateAddress argument: "
		                                              + gateAddress);
		    }

		    GateAddress = gateAddress;
		}

		public override bool Equals(SwiftInterface other)
		{
			var target = other as SwiftIpGateInterface;
			if (target == null)
			{
				return false;
			}

			return target.Address.Equals(Address) && target.GateAddress.Equals(GateAddress);
		}

		public override int GetHashCode()
		{
		    // Both addresses are IPv4 by the constructor checks, so each gives exactly 4 bytes.
		    // The local address fills bytes 0-3 and the gateway fills bytes 4-7.
		    var value = new byte[8];
            Buffer.BlockCopy(Address.GetAddressBytes(), 0, value, 0, 4);
            Buffer.BlockCopy(GateAddress.GetAddressBytes(), 0, value, 4, 4);
            return (int)SwiftFormatter.calc_crc16(value);
		}

		public override string ToString()
		{
			return base.ToString() + "/" + GateAddress;
		}

		public static bool TryParse(string strLocalIpAddress, string strGwIpAddress, out SwiftIpGateInterface ep)
		{
			ep = null;
			if (string.IsNullOrEmpty(strLocalIpAddress) || string.IsNullOrEmpty(strGwIpAddress))
			{
				Trace.TraceError("Unavalible initialization source.");
				return false;
			}

			IPAddress localAddress, gwAddress;
			if (!IPAddress.TryParse(strLocalIpAddress, out localAddress) ||
				!IPAddress.TryParse(strGwIpAddress, out gwAddress))
			{
				Trace.TraceError("Incorrect ip address.");
				return false;
			}

			// Checking support here keeps the constructor's ArgumentOutOfRangeException from
			// escaping TryParse.
			if (!IsSupportedSystemInterface(localAddress) || !IsSupportedSystemInterface(gwAddress))
			{
				Trace.TraceWarning("unsupported by IP address type: " + localAddress + " or " + gwAddress);
				return false;
			}

			ep = new SwiftIpGateInterface(localAddress, gwAddress);
			return true;
		}
	}
}
