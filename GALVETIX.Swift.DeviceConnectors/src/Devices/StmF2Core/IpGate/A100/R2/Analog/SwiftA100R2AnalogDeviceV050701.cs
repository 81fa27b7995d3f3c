/*
 * Overrides the audio object in the 5.7.1 class, returning a new Pcm8KStreamIpGateAudio on each
 * read when Client is a SwiftIpGateLanClient and null otherwise.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Analog
{
    public class SwiftA100R2AnalogDeviceV050701 : SwiftA100R2AnalogDeviceV040610
    {
        internal new static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        #region SwiftDevice

        public override Commands.AudioDevice.SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    return new Pcm8KStreamIpGateAudio(client);
                }
                return null;
            }
        }

        #endregion
    }
}
