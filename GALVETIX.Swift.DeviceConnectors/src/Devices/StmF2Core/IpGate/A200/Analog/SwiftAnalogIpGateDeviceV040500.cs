/*
 * Defines the analog model that CreateIpGate falls back to for case-4 firmware below 4.5.3. It
 * inherits V2 logging from V030500. It returns streaming audio instead of the cached audio object,
 * and builds its LAN client with fixed values and a single request retry.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    public class SwiftAnalogIpGateDeviceV040500 : SwiftAnalogIpGateDeviceV030500
    {
        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 5, 0);

        /// <summary>
        /// Represents Audio device object
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var ipGateLanClient = Client as SwiftIpGateLanClient;
                if (ipGateLanClient != null)
                {
                    // Each read returns a new stream audio object over the LAN client instead of a
                    // cached one. Without a LAN client the result is null.
                    return new Pcm8KStreamIpGateAudio(ipGateLanClient);
                }
                return null;
            }
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // The literal 3200 is passed for both of the last two constructor arguments, in place
            // of the inherited Timeout.
            var client = new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200);
            // This model retries a request once.
            client.RequestRetries = 1;
            return client;
        }
    }
}
