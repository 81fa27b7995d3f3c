/*
 * Serves analog firmware 4.x below 4.5.3 and is the base for later analog versions. It builds a
 * new Pcm8KStreamIpGateAudio on each read, without the parent's caching. It also replaces the
 * client with one given fixed values 3200 and 3200 and one request retry in place of Timeout.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog
{
    public class SwiftAnalogIpGateA100DeviceV040500 : SwiftAnalogIpGateA100DeviceV030500
    {
        #region Constructor

        public SwiftAnalogIpGateA100DeviceV040500()
        {
        }

        #endregion

        #region SwiftDevice

        public override Commands.AudioDevice.SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    return new Commands.AudioDevice.Stream.V1.Pcm8KStreamIpGateAudio(client);
                }
                return null;
            }
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200) { RequestRetries = 1 };
        }

        #endregion
    }
}
