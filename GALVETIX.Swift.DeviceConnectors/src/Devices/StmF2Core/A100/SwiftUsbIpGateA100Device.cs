/*
 * A100 USB IP gate model; all of its connection, configuration and log behavior comes from
 * SwiftIpGateDevice.
 */
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.Core.Usb;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200;
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A100
{
    public class SwiftUsbIpGateA100Device :SwiftIpGateDevice
    {
    }
}
