/*
 * Used for every Version 5 AMBE gateway; swaps in the stream-based AmbeStreamIpGateAudio and keeps
 * the rest of V040605.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe
{
    public class SwiftAmbeUsbIpGateDeviceV050701: SwiftAmbeUsbIpGateDeviceV040605
    {
        internal static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        /// <summary>
        /// Still a new object per read and null unless the client is a LAN client.
        /// </summary>
        public override SwiftAudioBase IsAudioDevice => Client is SwiftIpGateLanClient ? new AmbeStreamIpGateAudio((SwiftIpGateLanClient) Client) : null;
    }
}
