/*
 * Adds serial number reading, chosen for AMBE firmware from 4.5.1: each read builds a
 * StmF2SerialNumberProvider from DeviceInfo and returns its string.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe
{
    public class SwiftAmbeUsbIpGateA100DeviceV040501 : SwiftAmbeUsbIpGateA100DeviceV040500
    {
        internal new static readonly SwiftVersion V040501 = new SwiftVersion(4, 5, 1);

        #region SwiftDevice

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        #endregion
    }
}
