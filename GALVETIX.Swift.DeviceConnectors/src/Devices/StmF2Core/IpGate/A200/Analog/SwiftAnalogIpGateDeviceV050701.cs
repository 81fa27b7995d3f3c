using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    /// <summary>
    /// Only restates the streaming audio it already inherits. CreateIpGate returns this model for
    /// every 5.x firmware.
    /// </summary>
    public class SwiftAnalogIpGateDeviceV050701 : SwiftAnalogIpGateDeviceV040610
    {
        internal static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var ipGateLanClient = Client as SwiftIpGateLanClient;
                if (ipGateLanClient != null)
                {
                    return new Pcm8KStreamIpGateAudio(ipGateLanClient);
                }
                return null;
            }
        }
    }
}
