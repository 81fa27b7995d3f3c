/*
 * Adds serial number reading for analog firmware from 4.5.3 and for its subclasses, building a
 * StmF2SerialNumberProvider from DeviceInfo on each read.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog
{
    public class SwiftAnalogIpGateA100DeviceV040503 : SwiftAnalogIpGateA100DeviceV040500
    {
        internal new static readonly SwiftVersion V040503 = new SwiftVersion(4, 5, 3);

        #region Constructor

        public SwiftAnalogIpGateA100DeviceV040503()
        {
        }
        #endregion

        #region SwiftDevice

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        #endregion
    }
}
