using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.TestDevices
{
    /// <summary>
    /// Raw Device
    /// </summary>
    internal class SwiftUdpRawClient : SwiftClient
    {
        /// <summary>
        /// Constructor Of Raw Client Over Udp
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="maxMessageSize">Max message size</param>
        /// <param name="deviceTimeout">Device request timeout</param>
        /// <exception cref="ArgumentNullException"><paramref name="connection"/> is null.</exception>
        internal SwiftUdpRawClient(ref SwiftIpRemoteConnection connection, int maxMessageSize, int deviceTimeout)
        {
            // Both checks run before the connector is built, so a bad connection never gets a UDP
            // connector.
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            // Port 0 is rejected because a raw UDP client has no fixed remote port to send to
            // without it.
            if (connection.Port == 0)
                throw new ArgumentOutOfRangeException(nameof(connection), connection.Port, "Port can not be equal 0.");

            // The connector takes the connection as it stands after validation.
            Connector = new SwiftUdpConnector(connection);
            MaxMessageSize = maxMessageSize;
            TimeOut = deviceTimeout;
        }
    }
}
