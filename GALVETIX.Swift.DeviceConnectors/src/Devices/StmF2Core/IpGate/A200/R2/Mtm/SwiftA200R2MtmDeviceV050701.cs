/*
 * Every Version 5 R2 Mtm gateway gets this class, replacing the cached PCM audio with the
 * stream-based Pcm8KStreamIpGateAudio.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Mtm
{
    public class SwiftA200R2MtmDeviceV050701 : SwiftA200R2MtmDeviceV040609
    {
        internal static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        /// <summary>
        /// Built per read and never placed in the base audio field, so Disconnect leaves it alone.
        /// </summary>
        public override SwiftAudioBase IsAudioDevice => Client is SwiftIpGateLanClient ? new Pcm8KStreamIpGateAudio((SwiftIpGateLanClient) Client) : null;
    }
}
