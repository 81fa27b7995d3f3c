/*
 * Connects to a device the way the connection dialog, the firmware list's buttons and the
 * connection options do, each time against a DeviceStandIn server on a loopback port. Each test
 * first builds a DeviceStandIn. Its constructor loads fresh user settings from a new temporary
 * file and points the LAN port, the OTAP port and the gate type at that server, so the connection
 * records and the proxy's LanConnect and OtapConnect all reach it. The Collection attribute puts
 * these tests in one xUnit collection, so they never run in parallel over the shared
 * UserSettings.Current.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker.V2;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Stubs.SwiftDevice;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// Reaching a device from the connection dialog (ConnectDeviceControl with its CControl, then
    /// SwiftDeviceOperationControl.GetDeviceAsync), from the firmware list's buttons and testing
    /// the remote gate from the connection options, against the device stand-in.
    /// </summary>
    [Collection("UserSettings")]
    public class ConnectionJobsTests
    {
        /// <summary>
        /// What the connection dialog does with the record its fields hold: asks who answers,
        /// keeps the connection in the history, then connects the device named.
        /// </summary>
        private static async Task<SwiftDevice> connectAsTheDialogDoes(ConnectionDataRecord record)
        {
            // The record's connection type, address and port choose the connection, and the device
            // is asked who it is over that connection before any device class exists.
            SwiftConnection connection = SwiftDeviceConnectorProxy.GetConnection(record);
            var info = await SwiftUnknownDevice.GetDeviceAsync(connection, -1, CancellationToken.None);
            // A null info means nothing answered. The history is written only after this check, so
            // a failed attempt leaves no entry.
            Assert.NotNull(info);
            UserSettings.Current.RegisterSuccessConnection(record);
            // Create picks the device class from the answered info, and the tests check that
            // choice with IsType.
            SwiftDevice device = SwiftDevice.Create(info);
            Assert.True(device.Connect(connection));
            return device;
        }

        [Fact]
        public async Task Lan_connection_reaches_the_device_and_is_kept_in_the_history()
        {
            using (var standIn = new DeviceStandIn(DeviceStandIn.Dt200()))
            {
                // This is set on the settings as well as on the record, as the dialog keeps both.
                UserSettings.Current.ConnectionType = ConnectionEnum.LAN;
                var record = new ConnectionDataRecord { ConnectionType = ConnectionEnum.LAN, IPAddress = IPAddress.Loopback, Port = standIn.Port.ToString(), Description = "bench" };

                // The device is returned still connected and is disposed when this block ends.
                using (var device = await connectAsTheDialogDoes(record))
                {
                    Assert.IsType<SwiftDt200DeviceV050611>(device);
                    // Asked again over the DT200's own LAN client.
                    device.GetDeviceInfo();
                    Assert.Equal(standIn.Device.DeviceInfo.SerialNumber, device.DeviceInfo.SerialNumber);
                }

                // Single holds because the DeviceStandIn constructor loaded the settings from a
                // new temporary file, so the history starts empty in each test.
                var kept = UserSettings.Current.ConnectionHistory.Single();
                Assert.Equal("bench", kept.Description);
                // Same, not Equal: registering the LAN record stores that very record as the last
                // LAN connection.
                Assert.Same(kept, UserSettings.Current.MapSettings.LastLanConnection);

                // The firmware list's LAN button reaches the device at the address of the settings.
                using (var cts = new CancellationTokenSource())
                using (var again = await SwiftDeviceConnectorProxy.LanConnect(cts))
                    Assert.Equal(standIn.Device.DeviceInfo.SerialNumber, again.DeviceInfo.SerialNumber);
            }
        }

        [Fact]
        public async Task Otap_connection_reaches_the_radio_through_the_RalreNex_gate_and_is_offered_again()
        {
            // An SST002 V1 tracker at firmware 6.0.0. Reached through the gate, it is created as
            // SwiftSt002V2TrackerDevice, as asserted below.
            var radio = new StandInDevice(Backbone.Devices.SwiftDeviceID.SST002_V1_TRACKER, new Backbone.Devices.SwiftVersion(6, 0, 0), "TRACKER0077");
            // Given a radio id, the server answers as the RalreNex forward service for radio 77.
            // The record's RadioId must match that id.
            using (var standIn = new DeviceStandIn(radio, radioId: 77))
            {
                UserSettings.Current.ConnectionType = ConnectionEnum.OTAP;
                // The address, port and gate type are copied from the settings the DeviceStandIn
                // constructor set, so the record leads to the same loopback server.
                var record = new ConnectionDataRecord
                {
                    ConnectionType = ConnectionEnum.OTAP,
                    RadioId = 77,
                    IPAddress = UserSettings.Current.IpAddress,
                    Port = UserSettings.Current.PortOtap.ToString(),
                    RemoteConnectionType = UserSettings.Current.RemoteConnectionType
                };

                using (var device = await connectAsTheDialogDoes(record))
                {
                    Assert.IsType<SwiftSt002V2TrackerDevice>(device);
                    device.GetDeviceInfo();
                    Assert.Equal(radio.DeviceInfo.SerialNumber, device.DeviceInfo.SerialNumber);
                }

                // FindLastOtapConnection returns the record registered on the dialog path, and
                // OtapConnect below reaches the radio of that last OTAP connection.
                Assert.Equal(77, UserSettings.Current.FindLastOtapConnection().RadioId);
                // The firmware list's OTAP button reaches the radio of the last OTAP connection.
                using (var cts = new CancellationTokenSource())
                using (var again = await SwiftDeviceConnectorProxy.OtapConnect(cts))
                    Assert.Equal(radio.DeviceInfo.SerialNumber, again.DeviceInfo.SerialNumber);
            }
        }

        [Fact]
        public async Task Gateway_test_of_the_connection_options_finds_the_RalreNex_server_and_keeps_the_last_radio()
        {
            // No serial number is given here, so the check below compares against whatever the
            // server's device reports.
            using (var standIn = new DeviceStandIn(new StandInDevice(Backbone.Devices.SwiftDeviceID.SST002_V1_TRACKER, new Backbone.Devices.SwiftVersion(6, 0, 0)), radioId: 77))
            {
                // The radio the user reached last through this gate.
                UserSettings.Current.RegisterSuccessConnection(new ConnectionDataRecord
                {
                    ConnectionType = ConnectionEnum.OTAP,
                    RadioId = 77,
                    IPAddress = UserSettings.Current.IpAddress,
                    Port = UserSettings.Current.PortOtap.ToString(),
                    RemoteConnectionType = UserSettings.Current.RemoteConnectionType
                });
                // The test as ConnectionSettings runs it for a RalreNex server.
                Func<bool> test = () => SwiftRalrenexClient.TestAvailable(
                    new SwiftRalrenexConnection(
                        new SwiftIpRemoteConnection(UserSettings.Current.IpAddress, UserSettings.Current.PortOtap),
                        new SwiftIpRemoteConnection(IPAddress.None, 0)) { CaiTimeOut = UserSettings.CaiTimeout });

                // This passes only while the server is listening on the OTAP port the settings
                // hold.
                Assert.True(test());
                // This is called with no record after a successful test. Afterwards the history
                // still holds a single entry, an OTAP record on the server's port.
                UserSettings.Current.RegisterSuccessConnection();
                var gate = UserSettings.Current.ConnectionHistory.Single();
                Assert.Equal(ConnectionEnum.OTAP, gate.ConnectionType);
                Assert.Equal(standIn.Port.ToString(), gate.Port);
                // The next OTAP connection still reaches that radio.
                using (var cts = new CancellationTokenSource())
                using (var again = await SwiftDeviceConnectorProxy.OtapConnect(cts))
                    Assert.Equal(standIn.Device.DeviceInfo.SerialNumber, again.DeviceInfo.SerialNumber);

                // Stopping the server makes the same test fail, which shows that the true result
                // above came from the running server.
                standIn.Server.Stop();
                Assert.False(test());
            }
        }
    }
}
