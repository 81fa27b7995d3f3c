/*
 * Describes how to reach a device: an abstract connection type with a reuse flag and password, and
 * subclasses for serial ports, IPv4 endpoints over TCP or UDP, NRF addresses carried over another
 * connection, and a relay connection that holds a separate target endpoint. Static Parse methods
 * turn endpoint text into instances and return null on bad input. ParseCommandline picks one of
 * those parsers from a switch token, then reads trailing double-dash options. GetSystemInterfaces
 * methods list local USB serial ports from the registry and IPv4 gateways of running network
 * interfaces. Each subclass defines equality over its own fields plus Password, and the Clone
 * methods copy Reuse and Password onto an instance with a new port or carrier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

#pragma warning disable 1591

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
	/// <summary>
	/// Base of all connection descriptions. Equality is abstract, so each subclass decides which
	/// fields identify it, and ToString falls back to the runtime type name.
	/// </summary>
	public abstract class SwiftConnection : IEquatable<SwiftConnection>
	{
		/// <summary>
		/// Defaults to true. The Clone methods copy it, but no Equals override in this document
		/// compares it.
		/// </summary>
		public bool Reuse { get; set; } = true;

		/// <summary>
		/// Every Equals override compares this with ordinal string equality, and ParseCommandline
		/// sets it from a --password option. Equals calls Password.Equals directly, so the value is
		/// expected to stay non-null.
		/// </summary>
		public string Password { get; set; } = string.Empty;

		public abstract bool Equals(SwiftConnection other);

		public override string ToString()
		{
			return GetType().Name;
		}

		/// <summary>
		/// Lists local serial, HID and XNL/TCP interfaces
		/// </summary>
		public static List<SwiftConnection> GetSystemInterfaces(Predicate<SwiftConnection> predicate)
		{
			// Results are gathered in a fixed order: serial, then HID, then XNL/TCP gateways. The
			// same predicate is passed to each typed enumerator, which works because Predicate<T>
			// is contravariant in T.
			var list = new List<SwiftConnection>();
			list.AddRange(SwiftSerialConnection.GetSystemInterfaces(predicate));
			list.AddRange(SwiftHidConnection.GetSystemInterfaces(predicate));
			list.AddRange(SwiftXnlTcpConnection.GetSystemInterfaces(predicate));
			return list;
		}

		/// <summary>
		/// Commandline usage text
		/// </summary>		
		public static string UsingCommandline()
		{
			var sb = new StringBuilder();
			sb.AppendLine("Using:");
			sb.AppendLine();
			sb.AppendLine("....exe connection_type [end_point]");
			sb.AppendLine();
			sb.AppendLine("    connection_type:");
			sb.AppendLine("     -hid: connect to first local HID devices.");
			sb.AppendLine("     -rndis end_point: connect to XCMP/TCP device.");
			sb.AppendLine("     -lan end_point: connect to XCMP/UDP device.");
			sb.AppendLine("     -nrf end_point: connect to NRF/XCMP/UDP device.");
			sb.AppendLine("     -cai end_point: connect to CAI/XCMP/UDP device.");
			sb.AppendLine("     -gsm end_point[/radioId]: connect to remote device.");
			sb.AppendLine("     -uUdp end_point: connect to XNL/UDP device.");
			sb.AppendLine("     -ralrenex end_point/radioId: connect to CAI device by RalreNex forward service.");
			sb.AppendLine();
			sb.AppendLine("    end_point: 10.10.10.10[:8002][/remote_endpoint]");
			sb.AppendLine();
			return sb.ToString();
		}

		/// <summary>
		/// parse commandline arguments
		/// </summary>		
		public static SwiftConnection ParseCommandline(string[] args, ref int index)
		{
			// Examples:
			// -hid
			// -xnltcp 10.10.10.10
			// -xnltcp 10.10.10.10:4009
			// -tcp 10.10.10.10:4009
			// -lan 10.10.10.10:8002[/1234567]
			// -nrf 10.10.10.10:8002
			// -cai 10.10.10.10:8002/192.168.0.1:8011
			// -gsm 10.10.10.10

			var systemInterface = default(SwiftConnection);
			// index must point at a switch token on entry. An unknown switch leaves the result
			// null and index unchanged, so the option loop below does not run.
			var arg = args[index];
			switch (arg)
			{
				// This switch takes no endpoint argument, so index moves by one only. It returns
				// the first HID device whose Vid and Pid match the fixed values, or null if none
				// is attached.
				case "-hid":
					index += 1;
					systemInterface = SwiftHidConnection
						.GetSystemInterfaces(conn => conn.Vid == 5824 && conn.Pid == 7179)
						.FirstOrDefault();
					break;

				case "-xnltcp":
					index += 1;
					// The post-increment reads the endpoint token and steps past it. If Parse
					// returns null, index has still moved by two.
					systemInterface = SwiftXnlTcpConnection.Parse(args[index++]);
					break;

				case "-tcp":
					index += 1;
					systemInterface = SwiftTcpConnection.Parse(args[index++]);
					break;

				case "-lan":
					index += 1;
					systemInterface = SwiftIpRemoteConnection.Parse(args[index++]);
					break;

				case "-nrf":
					index += 1;
					// Any text Parse accepts is wrapped in an NRF connection with an empty NRF
					// address and the 3-byte width. If Parse rejects the text, the result stays
					// null.
					var connOver = SwiftIpRemoteConnection.Parse(args[index++]);
					if (connOver != null)
					{
						systemInterface = new SwiftNrfConnection(connOver, new byte[0], Configurations.Models.Nrf.NrfAddressFieldWidth._3);
					}
					break;

				case "-cai":
					index += 1;
					var strCaiConn = args[index++].Split('/');
					var portalConn = SwiftIpRemoteConnection.Parse(strCaiConn[0]);
					var targetConn = SwiftIpRemoteConnection.Parse(strCaiConn[1]);
					if (portalConn != null && targetConn != null)
					{
						systemInterface = new SwiftCaiConnection(portalConn, targetConn);
					}
					break;

				case "-gsm":
					index += 1;
					systemInterface = SwiftGsmConnection.Parse(args[index++]);
					break;

				case "-audp":
					index += 1;
					systemInterface = SwiftAUdpConnection.Parse(args[index++]);
					break;

				case "-ralrenex":
					index += 1;
					// Same portal/target split as -cai: the first part is the relay endpoint, the
					// second the radio target. Both must parse for a connection to be built.
					var strRalrenexConn = args[index++].Split('/');
					var ralrenexConn = SwiftIpRemoteConnection.Parse(strRalrenexConn[0]);
					var radioTarget = SwiftIpRemoteConnection.Parse(strRalrenexConn[1]);
					if (ralrenexConn != null && radioTarget != null)
					{
						systemInterface = new SwiftRalrenexConnection(ralrenexConn, radioTarget);
					}
					break;
			}

			while (systemInterface != null && index < args.Length && args[index].StartsWith("--"))
			{
				// Any other double-dash token is consumed alone, with no value, so an option that
				// takes an argument would leave that argument unread.
				if (args[index++] == "--password")
				{
					systemInterface.Password = args[index++];
				}
			}

			return systemInterface;
		}
	}

	/// <summary>
	/// Holds an IPv4 remote endpoint and an optional local endpoint. The EndPoint reference never
	/// changes after construction, but its port can be rewritten through Port and NormalizePort.
	/// </summary>
	public abstract class SwiftIpConnection : SwiftConnection
	{
		protected SwiftIpConnection(IPAddress address)
		{
			// An address alone yields port 0, which callers later replace through NormalizePort.
			if (address == null)
				throw new ArgumentNullException("address");
			if (!IsSupportedSystemInterface(address))
				throw new ArgumentOutOfRangeException("Unsupported address type in address argument: " + address);

			EndPoint = new IPEndPoint(address, 0);
		}

		/// <summary>
		/// Stores the caller's IPEndPoint instance as given, so a later port change through
		/// NormalizePort also shows on the caller's object.
		/// </summary>
		protected SwiftIpConnection(IPEndPoint ipEndPoint)
		{
			if (ipEndPoint == null)
				throw new ArgumentNullException(nameof(ipEndPoint));
			if (!IsSupportedSystemInterface(ipEndPoint.Address))
				throw new ArgumentOutOfRangeException("Unsupported address type in Address argument: " + ipEndPoint.Address);

			EndPoint = ipEndPoint;
		}

		protected SwiftIpConnection(IPEndPoint ipEndPoint, IPEndPoint localEndPoint)
		{
			// LocalEndPoint is stored before the remote checks and is not validated itself. A null
			// value means no local binding, and the Equals and ToString overrides treat it that
			// way.
			LocalEndPoint = localEndPoint;

			if (ipEndPoint == null)
				throw new ArgumentNullException(nameof(ipEndPoint));
			if (!IsSupportedSystemInterface(ipEndPoint.Address))
				throw new ArgumentOutOfRangeException("Unsupported address type in Address argument: " + ipEndPoint.Address);

			EndPoint = ipEndPoint;
		}

		/// <summary>
		/// Chains to the address constructor, which creates a fresh endpoint with port 0, and then
		/// overwrites that port.
		/// </summary>
		protected SwiftIpConnection(IPAddress address, ushort port) : this(address)
		{
			EndPoint.Port = port;
		}

		public IPEndPoint LocalEndPoint { get; }

		public IPAddress Address { get { return EndPoint.Address; } }

		/// <summary>
		/// Remote end point
		/// </summary>
		public ushort Port
		{
			get
			{
				// The cast cannot lose data, because IPEndPoint only accepts ports from 0 to
				// 65535.
				return (ushort)EndPoint.Port;
			}
			private set
			{
				EndPoint.Port = value;
			}
		}

		public IPEndPoint EndPoint { get; }

		/// <summary>
		/// Exactly to port provided or default if not provided.
		/// </summary>
		/// <param name="defaultPort"></param>
		internal void NormalizePort(ushort defaultPort)
		{
			if (Port == 0)
			{
				Port = defaultPort;
			}
		}

		/// <summary>
		/// Represent the IpAddress as string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return $"IP {EndPoint}";
		}

		public static bool IsSupportedSystemInterface(IPAddress ifAddress)
		{
			if (ifAddress == null)
				return false;

			// Only IPv4 passes. The constructors throw for any other family, and the enumerators
			// skip such addresses.
			if (ifAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
			{
				return true;
			}
			return false;
		}

		public virtual byte[] GetBytes()
		{
			using (var ms = new System.IO.MemoryStream())
			{
				// The constructors admit only IPv4, so GetAddressBytes yields exactly four bytes
				// here. The port follows, widened to an unsigned 32-bit little-endian value.
				ms.Write(Address.GetAddressBytes(), 0, 4);
				Backbone.SwiftFormatter.WriteLeUInt32(ms, Port);

				return ms.ToArray();
			}
		}

		public static bool TryParse(string strEndpoint, out IPAddress ipAddress, out ushort port)
		{
			// Samples:
			// 10.10.10.10
			// 10.10.10.10:8011

			ipAddress = IPAddress.None;
			port = 0;
			if (string.IsNullOrEmpty(strEndpoint))
			{
				return false;
			}
			else
			{
				if (strEndpoint.Contains(":"))
				{
					var strPort = strEndpoint.Split(':')[1];
					if (!ushort.TryParse(strPort, out port))
					{
						return false;
					}

					strEndpoint = strEndpoint.Split(':')[0];
				}

				if (!System.Net.IPAddress.TryParse(strEndpoint, out ipAddress))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Lists IPv4 unicast addresses of operational network interfaces
		/// </summary>
		/// <returns></returns>
		public static List<System.Net.NetworkInformation.UnicastIPAddressInformation> GetSystemInterfaces()
		{
			var list = new List<System.Net.NetworkInformation.UnicastIPAddressInformation>();
			// Collects every IPv4 unicast address of each interface whose status is Up. Interfaces
			// in any other state contribute nothing.
			foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
				{
					foreach (var addr in nic.GetIPProperties().UnicastAddresses)
					{
						if (IsSupportedSystemInterface(addr.Address))
						{
							list.Add(addr);
						}
					}
				}
			}
			return list;
		}
	}

	/// <summary>
	/// Ip connection parameers.
	/// </summary>
	public class SwiftXnlTcpConnection : SwiftIpConnection
	{
		/// <summary>
		/// Id when object type converted to string
		/// </summary>
		public const string StringId = "XNL/TCP";

		public SwiftXnlTcpConnection(IPAddress address) : base(address)
		{
		}

		public SwiftXnlTcpConnection(IPAddress address, ushort port) : base(address, port)
		{
		}

		public SwiftXnlTcpConnection(IPEndPoint ipEndPoint) : base(ipEndPoint)
		{
		}

		/// <summary>
		/// Builds a new endpoint, so the original connection's port is left unchanged.
		/// </summary>
		public SwiftXnlTcpConnection Clone(ushort port)
		{
			return new SwiftXnlTcpConnection(new IPEndPoint(EndPoint.Address, port)) { Reuse = Reuse, Password = Password };
		}

		/// <summary>
		/// Identity is password, address and port. LocalEndPoint is not compared, and none of this
		/// class's constructors set it.
		/// </summary>
		public override bool Equals(SwiftConnection other)
		{
			var xnlTcpConn = other as SwiftXnlTcpConnection;
			if (xnlTcpConn == null)
				return false;
			if (!Password.Equals(xnlTcpConn.Password))
				return false;

			return this.Address.Equals(xnlTcpConn.Address) && this.Port == xnlTcpConn.Port;
		}

		/// <summary>
		/// Represent the IpAddress as string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return $"{StringId} {EndPoint}";
		}

		public static SwiftXnlTcpConnection Parse(string strIpAddress)
		{
			// Samples:
			// 10.10.10.10
			// 10.10.10.10:4009

			if (!string.IsNullOrEmpty(strIpAddress))
			{
				// Returns null for empty text, a malformed port or address, or a non-IPv4 address.
				// Without a port in the text the result has port 0.
				if (TryParse(strIpAddress, out IPAddress ipAddress, out ushort port))
				{
					if (IsSupportedSystemInterface(ipAddress))
					{
						return new SwiftXnlTcpConnection(ipAddress, port);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Lists gateways of operational network interfaces as connections
		/// </summary>
		/// <param name="predicate"></param>
		/// <returns></returns>
		public static List<SwiftXnlTcpConnection> GetSystemInterfaces(Predicate<SwiftXnlTcpConnection> predicate)
		{
			var list = new List<SwiftXnlTcpConnection>();
			foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
				{
					var ipProperties = nic.GetIPProperties();
					// Only the first gateway of each running interface is considered, and
					// interfaces without a gateway are skipped.
					if (ipProperties.GatewayAddresses.Count > 0 && ipProperties.GatewayAddresses[0] != null)
					{
						// One connection is created per IPv4 unicast address on the interface, so
						// an interface with two IPv4 addresses yields two entries for the same
						// gateway. Each entry has port 0 and is passed through the predicate when
						// one is given.
						foreach (var addr in ipProperties.UnicastAddresses)
						{
							if (IsSupportedSystemInterface(addr.Address))
							{
								if (IsSupportedSystemInterface(ipProperties.GatewayAddresses[0].Address))
								{
									var systemInterface = new SwiftXnlTcpConnection(ipProperties.GatewayAddresses[0].Address);
									if (predicate != null)
									{
										if (predicate(systemInterface))
										{
											list.Add(systemInterface);
										}
									}
									else
									{
										list.Add(systemInterface);
									}
								}
							}
						}
					}
				}
			}
			return list;
		}
	}

	/// <summary>
	/// A/UDP/IP connection parameers.
	/// </summary>
	public class SwiftAUdpConnection : SwiftIpConnection
	{
		public SwiftAUdpConnection(IPEndPoint ipEndPoint, IPEndPoint localEndPoint) : base(ipEndPoint, localEndPoint)
		{
		}

		public override bool Equals(SwiftConnection other)
		{
			var classicConnection = other as SwiftAUdpConnection;
			if (classicConnection == null)
				return false;
			// Local endpoints match only when both are null or both are equal by value.
			if (LocalEndPoint != null)
			{
				if (!LocalEndPoint.Equals(classicConnection.LocalEndPoint))
					return false;
			}
			else
			{
				if (classicConnection.LocalEndPoint != null)
					return false;
			}
			if (!Password.Equals(classicConnection.Password))
				return false;

			return this.EndPoint.Equals(classicConnection.EndPoint);
		}

		public SwiftAUdpConnection Clone(ushort port)
		{
			return new SwiftAUdpConnection(new IPEndPoint(EndPoint.Address, port), LocalEndPoint) { Reuse = Reuse, Password = Password };
		}

		public override string ToString()
		{
			if (LocalEndPoint != null)
			{
				return $"A/UDP/IP {LocalEndPoint}/{EndPoint}";
			}

			return $"A/UDP/IP {EndPoint}";
		}

		public static SwiftAUdpConnection Parse(string strIpAddress)
		{
			// Samples:
			// 10.10.10.10
			// 10.10.10.10:4002

			if (!string.IsNullOrEmpty(strIpAddress))
			{
				IPEndPoint localEndPoint = null;
				if (strIpAddress.Contains("/"))
				{
					var strEndPoints = strIpAddress.Split('/');

					strIpAddress = strEndPoints[1];

					if (TryParse(strEndPoints[0], out IPAddress ipAddress, out ushort port))
					{
						localEndPoint = new IPEndPoint(ipAddress, port);
					}
				}

				if (TryParse(strIpAddress, out IPAddress remoteIpAddress, out ushort remotePort))
				{
					if (IsSupportedSystemInterface(remoteIpAddress))
					{
						return new SwiftAUdpConnection(new IPEndPoint(remoteIpAddress, remotePort), localEndPoint);
					}
				}
			}

			return null;
		}
	}

	/// <summary>
	/// Ip connection parameers.
	/// </summary>
	public class SwiftIpRemoteConnection : SwiftIpConnection, IKeyString
	{
		/// <summary>
		/// Id when object type converted to string
		/// </summary>
		public const string StringId = "UDP/IP";

		public SwiftIpRemoteConnection(IPAddress address) : base(address)
		{
		}

		public SwiftIpRemoteConnection(IPAddress address, ushort port) : base(address, port)
		{
		}

		public SwiftIpRemoteConnection(IPEndPoint ipEndPoint) : base(ipEndPoint)
		{
		}

		public SwiftIpRemoteConnection(IPEndPoint ipEndPoint, IPEndPoint localEndPoint) : base(ipEndPoint, localEndPoint)
		{
		}

		/// <summary>
		/// Part of this connection's identity: Equals compares it and Clone copies it.
		/// </summary>
		public string KeyString { get; set; } = string.Empty;

		public override bool Equals(SwiftConnection other)
		{
			var MsgGwConnection = other as SwiftIpRemoteConnection;
			if (MsgGwConnection == null)
				return false;
			if (LocalEndPoint != null)
			{
				if (!LocalEndPoint.Equals(MsgGwConnection.LocalEndPoint))
					return false;
			}
			else
			{
				if (MsgGwConnection.LocalEndPoint != null)
					return false;
			}
			if (!KeyString.Equals(MsgGwConnection.KeyString))
				return false;
			if (!Password.Equals(MsgGwConnection.Password))
				return false;

			return this.EndPoint.Equals(MsgGwConnection.EndPoint);
		}

		public SwiftIpRemoteConnection Clone(ushort port)
		{
			return new SwiftIpRemoteConnection(new IPEndPoint(EndPoint.Address, port), LocalEndPoint) { Reuse = Reuse, Password = Password, KeyString = KeyString };
		}

		public override string ToString()
		{
			if (LocalEndPoint != null)
			{
				return $"{StringId} {LocalEndPoint}/{EndPoint}";

			}

			return $"{StringId} {EndPoint}";
		}

		public static SwiftIpRemoteConnection Parse(string strIpAddress)
		{
			// Samples:
			// 10.10.10.10
			// 10.10.10.10:8002

			if (!string.IsNullOrEmpty(strIpAddress))
			{
				// Same "local/remote" grammar as the A/UDP parser. Without a slash there is no
				// local endpoint, and the remote must be IPv4 for a non-null result.
				IPEndPoint localEndPoint = null;
				if (strIpAddress.Contains("/"))
				{
					var strEndPoints = strIpAddress.Split('/');

					strIpAddress = strEndPoints[1];

					if (TryParse(strEndPoints[0], out IPAddress ipAddress, out ushort port))
					{
						localEndPoint = new IPEndPoint(ipAddress, port);
					}
				}

				if (TryParse(strIpAddress, out IPAddress remoteIpAddress, out ushort remotePort))
				{
					if (IsSupportedSystemInterface(remoteIpAddress))
					{
						return new SwiftIpRemoteConnection(new IPEndPoint(remoteIpAddress, remotePort), localEndPoint);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Create SwiftIpRemoteConnection based on parameters provided.
		/// </summary>
		/// <param name="baseCai">[0..254]</param>
		/// <param name="radioId">[1..16777215]</param>
		/// <param name="port">[1..65535]</param>
		/// <returns>null if parameters not valid.</returns>
		public static SwiftIpRemoteConnection Create(byte baseCai, uint radioId,
			SwiftDeviceGroups port)
		{
			// Zero in any argument counts as invalid and yields null instead of an exception.
			if (baseCai == 0) return null;
			if ((ushort)port == 0) return null;
			if (radioId == 0) return null;

			// For the IpPerepherial group the base value is raised by one before the radio id is
			// mapped to an address. Example: baseCai 12 with IpPerepherial passes 13 and the radio
			// id to RadioIdToIpAddr, and the enum value itself becomes the port.
			var endpoint = new System.Net.IPEndPoint(
				GALVETIX.Swift.Backbone.Mototrbo.MotoRalnenexHelper.RadioIdToIpAddr((byte)(port ==
				SwiftDeviceGroups.IpPerepherial ? baseCai + 1 : baseCai), radioId), (ushort)port);

			return new SwiftIpRemoteConnection(endpoint);
		}
	}

	/// <summary>
	/// An NRF radio address reached through a UDP/IP connection. It has no IP endpoint of its own,
	/// only the carrier in ConnectOver.
	/// </summary>
	public class SwiftNrfConnection : SwiftConnection, IKeyString
	{
		public SwiftNrfConnection(SwiftIpRemoteConnection connectOver, byte[] nrfAddress, Configurations.Models.Nrf.NrfAddressFieldWidth nrfAddressSize)
		{
			if (connectOver == null)
				throw new ArgumentNullException(nameof(connectOver));
			if (nrfAddress == null)
				throw new ArgumentNullException(nameof(nrfAddress));

			// The address array is stored by reference, and Clone passes the same array on.
			ConnectOver = connectOver;
			NrfAddress = nrfAddress;
			NrfAddressSize = nrfAddressSize;
		}

		public SwiftIpRemoteConnection ConnectOver { get; }

		public byte[] NrfAddress { get; }

		public string KeyString { get; set; } = string.Empty;

		public Configurations.Models.Nrf.NrfAddressFieldWidth NrfAddressSize { get; }

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftNrfConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;
			if (!KeyString.Equals(neighbor.KeyString))
				return false;

			// NRF addresses are compared byte by byte, so two distinct arrays with equal contents
			// match.
			return this.ConnectOver.Equals(neighbor.ConnectOver) && this.NrfAddress.SequenceEqual(neighbor.NrfAddress) && this.NrfAddressSize.Equals(neighbor.NrfAddressSize);
		}

		public SwiftNrfConnection Clone(SwiftIpRemoteConnection masterConnection)
		{
			return new SwiftNrfConnection(masterConnection, NrfAddress, NrfAddressSize) { Reuse = Reuse, Password = Password, KeyString = KeyString };
		}

		public override string ToString()
		{
			// BitConverter joins bytes with hyphens, so {1,2,3} prints as "01-02-03", not the
			// colon form ParseNrfAddress reads.
			return $"NRF/UDP/IP {ConnectOver.EndPoint}/{BitConverter.ToString(NrfAddress)}";
		}

		/// <summary>
		/// Samples:
		/// 01:02:03
		/// 01:02:03:04
		/// 01:02:03:04:05
		/// </summary>
		public static byte[] ParseNrfAddress(string nrfString, out Configurations.Models.Nrf.NrfAddressFieldWidth nrfAddressFieldWidth)
		{
			// Empty and whitespace-only tokens are dropped first. Example: "01::02:03:" becomes
			// ["01","02","03"], which is three bytes.
			var strBytes = nrfString.Split(':').ToList();
			for (int i = 0; i < strBytes.Count;)
			{
				if (string.IsNullOrEmpty(strBytes[i]) || string.IsNullOrWhiteSpace(strBytes[i]))
					strBytes.RemoveAt(i);
				else
					i++;
			}
			var nrfAddress = new byte[strBytes.Count];
			for (int i = 0; i < strBytes.Count; i++)
			{
				// Tokens are parsed as hex, and HexNumber also allows surrounding whitespace. A
				// token that is not hex or exceeds one byte, such as "1FF", throws here, before
				// the width check runs.
				nrfAddress[i] = byte.Parse(strBytes[i], System.Globalization.NumberStyles.HexNumber);
			}
			// Only 3, 4 or 5 tokens map to a width. Any other count throws after all tokens have
			// been parsed.
			switch (strBytes.Count)
			{
				case 3: nrfAddressFieldWidth = Configurations.Models.Nrf.NrfAddressFieldWidth._3; break;
				case 4: nrfAddressFieldWidth = Configurations.Models.Nrf.NrfAddressFieldWidth._4; break;
				case 5: nrfAddressFieldWidth = Configurations.Models.Nrf.NrfAddressFieldWidth._5; break;
				default:
					throw new ArgumentOutOfRangeException(nameof(nrfString), strBytes.Count, "NRF addres width must be 3, 4 or 5 bytes");
			}
			return nrfAddress;
		}
	}

	/// <summary>
	/// A numeric NRF remote address reached through a HID carrier. Equality covers the password,
	/// the carrier and the address.
	/// </summary>
	public class SwiftNrfHidConnection : SwiftConnection
	{
		public SwiftNrfHidConnection(SwiftHidConnection hidConnection, int remoteAddress)
		{
			if (hidConnection == null)
				throw new ArgumentNullException(nameof(hidConnection));
			ConnectOver = hidConnection;
			RemoteAddress = remoteAddress;
		}

		public SwiftHidConnection ConnectOver { get; }

		public int RemoteAddress { get; }

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftNrfHidConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;

			return this.ConnectOver.Equals(neighbor.ConnectOver) && this.RemoteAddress == neighbor.RemoteAddress;
		}

		public override string ToString()
		{
			return $"NRF {RemoteAddress}/HID {ConnectOver}";
		}
	}

	/// <summary>
	/// Same shape as the UDP NRF connection but carried over XNL/TCP, with no KeyString taking part
	/// in equality.
	/// </summary>
	public class SwiftNrfTcpConnection : SwiftConnection
	{
		public SwiftNrfTcpConnection(SwiftXnlTcpConnection connectOver, byte[] nrfAddress, Configurations.Models.Nrf.NrfAddressFieldWidth nrfAddressSize)
		{
			if (connectOver == null)
				throw new ArgumentNullException(nameof(connectOver));
			if (nrfAddress == null)
				throw new ArgumentNullException(nameof(nrfAddress));

			ConnectOver = connectOver;
			NrfAddress = nrfAddress;
			NrfAddressSize = nrfAddressSize;
		}

		public SwiftXnlTcpConnection ConnectOver { get; }

		public byte[] NrfAddress { get; }

		public Configurations.Models.Nrf.NrfAddressFieldWidth NrfAddressSize { get; }

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftNrfTcpConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;

			return this.ConnectOver.Equals(neighbor.ConnectOver) && this.NrfAddress.SequenceEqual(neighbor.NrfAddress) && this.NrfAddressSize.Equals(neighbor.NrfAddressSize);
		}

		public override string ToString()
		{
			return $"NRF/TCP/IP {ConnectOver.EndPoint}/{BitConverter.ToString(NrfAddress)}";
		}

		/// <summary>
		/// Samples:
		/// 01:02:03
		/// 01:02:03:04
		/// 01:02:03:04:05
		/// </summary>
		public static byte[] ParseNrfAddress(string nrfString, out Configurations.Models.Nrf.NrfAddressFieldWidth nrfAddressFieldWidth)
		{
			// Shares the UDP variant's parser, so both accept the same grammar and widths.
			return SwiftNrfConnection.ParseNrfAddress(nrfString, out nrfAddressFieldWidth);
		}
	}

	public class SwiftSerialConnection : SwiftConnection
	{
		public string SerialName { get; }

		/// <summary>
		/// Defaults to 115200. It is not part of Equals, so two ports that differ only in baud rate
		/// compare equal.
		/// </summary>
		public Core.Baudrates Baudrates { get; set; } = Core.Baudrates.Bps115200;


		public SwiftSerialConnection(string serialName)
		{
			if (string.IsNullOrEmpty(serialName))
				throw new ArgumentException(nameof(serialName));

			SerialName = serialName;
		}

		public override bool Equals(SwiftConnection other)
		{
			var neighbor = other as SwiftSerialConnection;
			if (neighbor == null)
				return false;
			if (!Password.Equals(neighbor.Password))
				return false;

			// Compares names character by character and case-sensitively, while the enumeration
			// below removes duplicates without regard to case.
			return this.SerialName.SequenceEqual(neighbor.SerialName);
		}

		public override string ToString()
		{
			return SerialName ?? "";
		}

		public static SwiftSerialConnection Parse(string strEndpoint)
		{
			// Samples:
			// COM1
			if (!string.IsNullOrEmpty(strEndpoint))
			{
				// Accepts only names starting with uppercase "COM". Anything else, including
				// lowercase, yields null.
				if (strEndpoint.StartsWith("COM"))
				{
					return new SwiftSerialConnection(strEndpoint);
				}
			}

			return null;
		}

		public static List<SwiftSerialConnection> GetSystemInterfaces(Predicate<SwiftSerialConnection> predicate)
		{
			var list = new List<SwiftSerialConnection>();

			Microsoft.Win32.RegistryKey hKeyLocalMachine = null;
			Microsoft.Win32.RegistryKey hKeySerialComm = null;

			// Read access to the key is asserted before opening it and reverted in the finally
			// block, even when the read fails.
			var reg_perm = new System.Security.Permissions.RegistryPermission(System.Security.Permissions.RegistryPermissionAccess.Read, @"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM");

			reg_perm.Assert();
			try
			{
				hKeyLocalMachine = Microsoft.Win32.Registry.LocalMachine;
				hKeySerialComm = hKeyLocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM", false);
				if (hKeySerialComm != null)
				{
					var names = hKeySerialComm.GetValueNames();
					foreach (var uwsname in names)
					{
						// Only entries whose value names start with the USB serial device prefix
						// are used. Their value data is the port name.
						if (uwsname.StartsWith(@"\Device\USBSER"))
						{
							var serialName = (string)hKeySerialComm.GetValue(uwsname);
							// The duplicate check only sees entries already accepted, so a name
							// that the predicate rejected is tested again if it appears twice.
							if (!list.Any(x => x.SerialName.Equals(serialName, StringComparison.OrdinalIgnoreCase)))
							{
								var systemInterface = new SwiftSerialConnection(serialName);
								if (predicate != null)
								{
									if (predicate(systemInterface))
									{
										list.Add(systemInterface);
									}
								}
								else
								{
									list.Add(systemInterface);
								}
							}
						}
					}
				}
			}
			finally
			{
				// Both keys are closed whether or not the loop completed.
				if (hKeyLocalMachine != null)
				{
					hKeyLocalMachine.Close();
				}
				if (hKeySerialComm != null)
				{
					hKeySerialComm.Close();
				}
				System.Security.CodeAccessPermission.RevertAssert();
			}

			return list;
		}
	}

	/// <summary>
	/// RalreNex connection parameers.
	/// </summary>
	public class SwiftRalrenexConnection : SwiftIpConnection
	{
		public const ushort DefaultPort = 4011;
		public const int MaxCaiTimeOut = 10000;

		/// <summary>
		/// Defaults to the same value as MaxCaiTimeOut. The setter accepts any int.
		/// </summary>
		public int CaiTimeOut { get; set; } = 10000;

		/// <summary>
		/// The base endpoint is built from connectOver's address and port, so this connection's
		/// EndPoint is a new object. connectOver's LocalEndPoint, Password and KeyString are not
		/// carried over.
		/// </summary>
		public SwiftRalrenexConnection(SwiftIpRemoteConnection connectOver, SwiftIpRemoteConnection target) : base(connectOver.Address, connectOver.Port)
		{
			if (connectOver == null)
				throw new ArgumentNullException(nameof(connectOver));
			if (target == null)
				throw new ArgumentNullException(nameof(target));

			Target = target;
		}

		public SwiftIpRemoteConnection Target { get; }

		public SwiftRalrenexConnection Clone(ushort port)
		{
			// The clone carries over Reuse, Password and CaiTimeOut and keeps the same Target instance; only
			// the relay port changes.
			return new SwiftRalrenexConnection(new SwiftIpRemoteConnection(Address, port), Target) { Reuse = Reuse, Password = Password, CaiTimeOut = CaiTimeOut };
		}

		public override bool Equals(SwiftConnection other)
		{
			var ralrenexConn = other as SwiftRalrenexConnection;
			if (ralrenexConn == null)
				return false;
			if (!Password.Equals(ralrenexConn.Password))
				return false;

			// Identity is password, relay address and port, and the target's own equality, which
			// also includes the target's local endpoint, KeyString and password.
			return this.Address.Equals(ralrenexConn.Address) && this.Port == ralrenexConn.Port && this.Target.Equals(ralrenexConn.Target);
		}

		public override string ToString()
		{
			// Prints the relay endpoint, then the target endpoint, separated by a slash.
			return $"RalreNex/UDP/IP {EndPoint}/{Target.EndPoint}";
		}
	}
}
