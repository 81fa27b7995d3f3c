/*
 * Local IP connection that compares by type, address and port. Parse turns text into an instance
 * when the address is supported. GetSystemInterfaces builds instances from the machine's active
 * network adapters, optionally filtered by a predicate.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
    public class SwiftIpLocalConnection : SwiftIpConnection
    {
        public SwiftIpLocalConnection(IPAddress address) : base(address)
        {
        }

        public SwiftIpLocalConnection(IPAddress address, ushort port) : base(address, port)
        {
        }

        public override bool Equals(SwiftConnection other)
        {
            // Only another SwiftIpLocalConnection can be equal, so another connection type with
            // the same address and port compares unequal.
            SwiftIpLocalConnection convToCompare = other as SwiftIpLocalConnection;

            if (convToCompare == null)
            {
                return false;
            }

            return Address.Equals(convToCompare.Address) && Port == convToCompare.Port;
        }


        public static SwiftIpLocalConnection Parse(string strIpAddress)
        {

            IPAddress ip;
            ushort port;

            // Null or empty text, text TryParse rejects, and unsupported addresses all give null
            // rather than an exception.
            if (!string.IsNullOrEmpty(strIpAddress) && TryParse(strIpAddress, out ip, out port) &&
                IsSupportedSystemInterface(ip))
            {
                return new SwiftIpLocalConnection(ip, port);
            }
            else
                return null;
        }

        public static List<SwiftIpLocalConnection> GetSystemInterfaces(Predicate<SwiftIpLocalConnection> predicate)
        {
            List<SwiftIpLocalConnection> allConnections = new List<SwiftIpLocalConnection>();
            foreach (NetworkInterface networkinterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkinterface.OperationalStatus == OperationalStatus.Up)
                {
                    IPInterfaceProperties interfaceProperties = networkinterface.GetIPProperties();
                    // Adapters with no gateway are skipped, and only the first gateway is used.
                    if (interfaceProperties.GatewayAddresses.Count > 0 && interfaceProperties.GatewayAddresses[0] != null)
                    {
                        foreach (UnicastIPAddressInformation uipi in interfaceProperties.UnicastAddresses)
                        {
                            // Both the unicast address and the gateway must be supported; the
                            // connection built carries the gateway's address, with the port the
                            // one-argument base constructor chooses.
                            if (IsSupportedSystemInterface(uipi.Address) &&
                                IsSupportedSystemInterface(interfaceProperties.GatewayAddresses[0].Address))
                            {
                                // One connection is made per qualifying unicast address, so an
                                // adapter with two supported addresses yields two connections to
                                // the same gateway.
                                SwiftIpLocalConnection ipLocalConnection =
                                    new SwiftIpLocalConnection(interfaceProperties.GatewayAddresses[0].Address);

                                // A null predicate keeps every connection.
                                if (predicate != null)
                                {
                                    if (predicate(ipLocalConnection))
                                    {
                                        allConnections.Add(ipLocalConnection);
                                    }
                                }
                                else
                                {
                                    allConnections.Add(ipLocalConnection);
                                }
                            }
                        }
                    }
                }
            }

            return allConnections;
        }
    }
}
