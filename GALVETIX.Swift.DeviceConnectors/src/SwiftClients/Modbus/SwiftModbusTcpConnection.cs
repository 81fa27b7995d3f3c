/*
 * Modbus TCP endpoint that defaults to port 502 and adds an IsServer flag; two connections are
 * equal when address and port match, regardless of IsServer or Reuse.
 */
using System;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Modbus
{
    public class SwiftModbusTcpConnection : SwiftIpConnection
    {
        public const UInt16 DefaultPort = 502;

        public SwiftModbusTcpConnection(IPAddress address) : base(address, DefaultPort)
        {
        }

        public SwiftModbusTcpConnection (IPEndPoint ipEndPoint) : base (ipEndPoint)
        {
        }

        public bool IsServer { get; set; }
        public override bool Equals(SwiftConnection other)
        {
            var connection = other as SwiftModbusTcpConnection;
            return connection != null && Address.Equals(connection.Address) && Port == connection.Port;
        }

        /// <summary>
        /// Copies the address, Reuse and IsServer onto a new endpoint with the given port.
        /// </summary>
        public SwiftModbusTcpConnection Clone(ushort defaultPort)
        {
            return new SwiftModbusTcpConnection(new IPEndPoint(EndPoint.Address, defaultPort)) { Reuse = Reuse, IsServer = IsServer };
        }
    }
}
