/*
 * Sealed subclass adding no members, so it behaves exactly as V030500.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb
{
    public sealed class SwiftUsbIpGateA100DeviceV040500 : SwiftUsbIpGateA100DeviceV030500
    {
    }
}
