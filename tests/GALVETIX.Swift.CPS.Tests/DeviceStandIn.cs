using System;
using System.IO;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Stubs.SwiftDevice;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// A device stand-in on a free loopback port, with the user settings pointed at it: the LAN
    /// port and the OTAP gate (the stand-in plays the RalreNex forward service when it is given a
    /// radio id).
    /// </summary>
    internal sealed class DeviceStandIn : IDisposable
    {
        public DeviceStandIn(StandInDevice device = null, uint? radioId = null)
        {
            Server = new SwiftDeviceStandIn(IPAddress.Loopback, device) { RadioId = radioId };
            Server.Start(0);

            UserSettings.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
            UserSettings.Current.IpAddress = IPAddress.Loopback;
            UserSettings.Port = Port;
            UserSettings.Current.PortOtap = Port;
            UserSettings.Current.RemoteConnectionType = RemoteIpGateTypes.RalreNexServer;
            UserSettings.CaiTimeout = 1500;
        }

        public SwiftDeviceStandIn Server { get; }

        public StandInDevice Device => Server.Device;

        public ushort Port => (ushort)Server.Port;

        /// <summary>
        /// A DT200 with firmware 5.6.11, the LAN device the settings' port is for.
        /// </summary>
        public static StandInDevice Dt200(string serialNumber = StandInDevice.DefaultSerialNumber)
        {
            return new StandInDevice(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 11), serialNumber);
        }

        /// <summary>
        /// The SPLC1000 connected on its own client (TCP) after its info was asked over UDP, as
        /// the device tests of 014 do; it is a local (USB) device to the program.
        /// </summary>
        public SwiftDevice ConnectSplc()
        {
            var info = SwiftUnknownDevice.GetDeviceAsync(new SwiftIpRemoteConnection(IPAddress.Loopback, Port), -1, CancellationToken.None).Result;
            var device = SwiftDevice.Create(info);
            if (!device.Connect(new SwiftTcpConnection(IPAddress.Loopback, Port)))
                throw new InvalidOperationException("Could not connect " + device);
            return device;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
