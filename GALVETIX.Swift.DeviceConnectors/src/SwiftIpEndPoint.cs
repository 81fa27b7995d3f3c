/*
 * An IPv4 interface address paired with a port, parsed from "address" or "address:port" text.
 * Parse failures are traced and reported through TryParse's return value instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.Net;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftIpEndPoint : SwiftIpInterface
	{
		public UInt16 Port { get; }

		public SwiftIpEndPoint(IPAddress ip, UInt16 port) : base(ip)
		{
			Port = port;
		}

		public override string ToString()
		{
			return base.ToString() + ":" + Port;
		}

		public static bool TryParse(string strEndpoint, out SwiftIpEndPoint ep)
		{
			ep = null;
			if (string.IsNullOrEmpty(strEndpoint))
			{
				Trace.TraceError("Unavalible initialization source.");
				return false;
			}

			IPAddress ip;
			UInt16 port = 0;
			string strAddress;

			if (strEndpoint.Contains(":"))
			{
				strAddress = strEndpoint.Split(':')[0];
				if (!UInt16.TryParse(strEndpoint.Split(':')[1], out port))
				{
					Trace.TraceError("Incorrect port value.");
					return false;
				}
			}
			else
			{
				strAddress = strEndpoint;
			}

			if (!IPAddress.TryParse(strAddress, out ip))
			{
				Trace.TraceError("Incorrect ip address.");
				return false;
			}

			// The base constructor throws ArgumentOutOfRangeException for loopback or non-IPv4
			// addresses. Catching it turns such input into a false return.
			try
			{
				ep = new SwiftIpEndPoint(ip, port);
			}
			catch (ArgumentOutOfRangeException)
			{
				Trace.TraceError("Incorrect ip address.");
				return false;
			}
			return true;
		}
	}
}
