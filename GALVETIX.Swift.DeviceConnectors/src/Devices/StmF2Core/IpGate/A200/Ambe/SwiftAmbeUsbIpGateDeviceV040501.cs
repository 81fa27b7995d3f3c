/*
 * Adds a serial number, read from DeviceInfo through StmF2SerialNumberProvider, to the V040500
 * AMBE gateway.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe
{
    public class SwiftAmbeUsbIpGateDeviceV040501 : SwiftAmbeUsbIpGateDeviceV040500
    {
        /// <summary>
        /// Lower bound CreateIpGate uses to pick this class.
        /// </summary>
        internal static new readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 5, 1);

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();
    }
}
