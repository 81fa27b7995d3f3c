/*
 * Swaps the AMBE audio object for AmbeStreamIpGateAudio on major-5 firmware, keeping every feature
 * inherited from the 4.6.5 class.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe
{
    public class SwiftAmbeUsbIpGateA100DeviceV050701 : SwiftAmbeUsbIpGateA100DeviceV040605
    {
        internal new static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);



        #region SwiftDevice

        public override Commands.AudioDevice.SwiftAudioBase IsAudioDevice
        {
            get
            {
                // As in the base class, null is returned when Client isn't a SwiftIpGateLanClient,
                // and a new instance is made on each read.
                if (Client is SwiftIpGateLanClient client)
                {
                    return new Commands.AudioDevice.Stream.V1.AmbeStreamIpGateAudio(client);
                }
                return null;
            }
        }

        #endregion
    }
}
