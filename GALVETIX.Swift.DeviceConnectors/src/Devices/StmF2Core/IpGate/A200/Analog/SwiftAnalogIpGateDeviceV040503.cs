/*
 * Defines the analog model chosen from firmware 4.5.3. Its one change is a serial number taken
 * from the device info.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    public class SwiftAnalogIpGateDeviceV040503 : SwiftAnalogIpGateDeviceV040500
    {
        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 5, 3);

        public override string SerialNumber
        {
            get
            {
                // A new provider is built from the current DeviceInfo on each read.
                var snProvider = new StmF2SerialNumberProvider(DeviceInfo);
                return snProvider.GetSerialString();
            }
        }
    }
}
