/*
 * Adds serial number reading, chosen for USB firmware from 3.5.1 up to below 3.6.5, building a
 * StmF2SerialNumberProvider from DeviceInfo on each read; logging comes unchanged from V030500.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb
{
    public class SwiftUsbIpGateA100DeviceV030501 : SwiftUsbIpGateA100DeviceV030500
    {
        internal new static readonly SwiftVersion V030501 = new SwiftVersion(3, 5, 1);

        #region SwiftDevice

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        #endregion
    }
}
