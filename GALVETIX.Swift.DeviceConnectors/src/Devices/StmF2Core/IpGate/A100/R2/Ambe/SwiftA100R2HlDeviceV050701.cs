/*
 * Replaces the audio object with an AMBE stream over the LAN client for firmware Version 5,
 * keeping security, logging and external memory from its ancestors; other clients still get no
 * audio.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Ambe
{
    public class SwiftA100R2HlDeviceV050701 : SwiftA100R2HlDeviceV040605
    {
        internal static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var lanClient = Client as SwiftIpGateLanClient;
                if (lanClient != null)
                    return new AmbeStreamIpGateAudio(lanClient);
                return null;
            }
        }
    }
}
