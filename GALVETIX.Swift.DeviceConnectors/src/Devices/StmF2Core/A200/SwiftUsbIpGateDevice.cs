/*
 * USB IP gate model with no members beyond those of SwiftIpGateDevice.
 */
using GALVETIX.Swift.DeviceConnectors.Core.Usb;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200
{
    public class SwiftUsbIpGateDevice : SwiftIpGateDevice
    {

    }
}
