/*
 * A client for a Ralrenex connection that updates firmware through SwiftV3DeviceCommands. Create
 * builds its own UDP connector for the given connection.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftV3RalrenexClient : SwiftRalrenexClient
    {
        public SwiftV3RalrenexClient(SwiftUdpConnector connector, SwiftRalrenexConnection connection, int deviceMaxMessageSize)
            : base(connector, connection, deviceMaxMessageSize)
        {
        }

        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public static SwiftV3RalrenexClient Create(SwiftRalrenexConnection connection, int deviceMaxMessageSize)
        {
            // Both checks run before any connector is created, and a maximum message size below 1
            // is rejected.
            if (connection == null) throw new ArgumentNullException(nameof(connection));
            if (deviceMaxMessageSize < 1) throw new ArgumentOutOfRangeException(nameof(deviceMaxMessageSize));

            // A port of 0 is replaced by 4011. The address and target go into a new connection, so
            // the caller's connection object is not changed.
            var srcPort = connection.Port;
            if (srcPort == 0)
                srcPort = 4011;

            var nConnection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection(connection.Address, srcPort),
                connection.Target);
            var socket = SwiftConnector.Create(nConnection) as SwiftUdpConnector;
            // Returns null when the created connector is not a SwiftUdpConnector.
            return socket != null ? new SwiftV3RalrenexClient(socket, nConnection, deviceMaxMessageSize) : null;
        }
    }
}
