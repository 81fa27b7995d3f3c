using System;
using System.Linq;
using System.Net;
using GALVETIX.Swift.CPS;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The connection history the connection manager lists: a connection that answered is kept
    /// once, and the last OTAP connection is the one offered again.
    /// </summary>
    [Collection("UserSettings")]
    public class ConnectionHistoryTests
    {
        /// <summary>
        /// Builds an OTAP record on loopback port 4007. Only the radio id and the gate tell records
        /// apart below; the description does not.
        /// </summary>
        private static ConnectionDataRecord otap(int radioId, RemoteIpGateTypes gate, string description = "")
        {
            return new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.OTAP,
                IPAddress = IPAddress.Loopback,
                Port = "4007",
                RadioId = radioId,
                RemoteConnectionType = gate,
                Description = description
            };
        }

        [Fact]
        public void SameConnectionIsKeptOnceWithTheUsersDescription()
        {
            var settings = new UserSettings();
            settings.RegisterSuccessConnection(otap(77, RemoteIpGateTypes.RalreNexServer, "truck 7"));
            var first = settings.ConnectionHistory.Single();
            // An old date, so the later registration's move of LastUse forward can be seen.
            first.LastUse = new DateTime(2001, 1, 1);

            // Same radio and gate with another description: the kept record stays with its first
            // description, and only its last use changes.
            settings.RegisterSuccessConnection(otap(77, RemoteIpGateTypes.RalreNexServer, "other text"));

            var kept = settings.ConnectionHistory.Single();
            Assert.Equal("truck 7", kept.Description);
            Assert.True(kept.LastUse > new DateTime(2001, 1, 1));
            // Assert.Same: the map's last OTAP connection is the kept history record itself.
            Assert.Same(kept, settings.MapSettings.LastOtapConnectionRalrenex);

            // Another radio, or the same radio through another gate, is another connection.
            settings.RegisterSuccessConnection(otap(78, RemoteIpGateTypes.RalreNexServer));
            settings.RegisterSuccessConnection(otap(77, RemoteIpGateTypes.SwiftAgentRadio));
            Assert.Equal(3, settings.ConnectionHistory.Count);
        }

        [Fact]
        public void LastOtapConnectionIsTheNewestThroughTheChosenGate()
        {
            var settings = new UserSettings { RemoteConnectionType = RemoteIpGateTypes.RalreNexServer };
            // An empty history gives no last OTAP connection.
            Assert.Null(settings.FindLastOtapConnection());

            var older = otap(1, RemoteIpGateTypes.RalreNexServer);
            older.LastUse = new DateTime(2019, 1, 1);
            var newer = otap(2, RemoteIpGateTypes.RalreNexServer);
            newer.LastUse = new DateTime(2020, 1, 1);
            var otherGate = otap(3, RemoteIpGateTypes.SwiftAgentRadio);
            otherGate.LastUse = new DateTime(2021, 1, 1);
            // The LAN record is the newest of all, yet it is never returned: only OTAP records
            // count.
            var lan = new ConnectionDataRecord { ConnectionType = ConnectionEnum.LAN, LastUse = new DateTime(2022, 1, 1) };
            foreach (var record in new[] { older, newer, otherGate, lan })
                settings.ConnectionHistory.Add(record);

            Assert.Same(newer, settings.FindLastOtapConnection());
            // Changing the chosen gate alone changes which record is found.
            settings.RemoteConnectionType = RemoteIpGateTypes.SwiftAgentRadio;
            Assert.Same(otherGate, settings.FindLastOtapConnection());
        }
    }
}
