using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.TestDevices
{
    /// <summary>
    /// Raw Device
    /// </summary>
    internal class SwiftTcpRawClient : SwiftClient
    {
        /// <summary>
        /// Constructor Of Raw Client Over Tcp
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="maxMessageSize">Max message size</param>
        /// <param name="deviceTimeout">Device request timeout</param>
        /// <exception cref="ArgumentNullException"><paramref name="connection"/> is null.</exception>
        internal SwiftTcpRawClient(SwiftTcpConnection connection, int maxMessageSize, int deviceTimeout)
        {
            // Both checks run before the connector is built, so a bad connection never gets a TCP
            // connector.
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            // Port 0 is rejected because the TCP connector needs a concrete remote port.
            if (connection.Port == 0)
                throw new ArgumentOutOfRangeException(nameof(connection), connection.Port, "Port can not be equal 0.");

            Connector = new SwiftTcpConnector(connection);
            MaxMessageSize = maxMessageSize;
            TimeOut = deviceTimeout;
        }
    }
}
