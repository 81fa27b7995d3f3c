using System;
using System.Globalization;
using System.Net;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Stubs.SwiftDevice;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// The device stand-in the jobs run against: started in-process on a free loopback port, or,
    /// when SWIFT_DEVICE_PORT is set, the one already answering on that loopback port.
    /// </summary>
    internal sealed class StandInSession : IDisposable
    {
        public const string PortVariable = "SWIFT_DEVICE_PORT";

        private StandInSession(SwiftDeviceStandIn standIn, ushort port)
        {
            StandIn = standIn;
            Port = port;
        }

        /// <summary>
        /// The in-process stand-in; null for one running outside.
        /// </summary>
        public SwiftDeviceStandIn StandIn { get; }

        public ushort Port { get; }

        /// <param name="inProcess">Start one in-process whatever the environment says (for a job
        /// that needs the device to hold given data).</param>
        public static StandInSession Start(bool inProcess = false)
        {
            var port = Environment.GetEnvironmentVariable(PortVariable);
            if (!inProcess && !string.IsNullOrEmpty(port))
                return new StandInSession(null, ushort.Parse(port, CultureInfo.InvariantCulture));

            var standIn = new SwiftDeviceStandIn(IPAddress.Loopback);
            standIn.Start(0);
            return new StandInSession(standIn, (ushort)standIn.Port);
        }

        /// <summary>
        /// Connects as the configurator does: asks the device for its info with the client for a
        /// device not known yet (UDP), creates the device the info names and connects it over the
        /// connection that device takes (the SPLC1000's is TCP).
        /// </summary>
        public SwiftDevice Connect()
        {
            var info = SwiftUnknownDevice.GetDeviceAsync(new SwiftIpRemoteConnection(IPAddress.Loopback, Port), -1, CancellationToken.None).Result;
            if (info == null)
                throw new InvalidOperationException("The device stand-in does not answer on port " + Port);
            var device = SwiftDevice.Create(info);
            if (!device.Connect(new SwiftTcpConnection(IPAddress.Loopback, Port)))
                throw new InvalidOperationException("Could not connect " + device);
            return device;
        }

        public void Dispose()
        {
            StandIn?.Dispose();
        }
    }
}
