/*
 * A100 analog IP gate model that adds nothing to SwiftIpGateDevice and inherits all of its
 * behavior.
 */
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200;
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A100
{
    public class SwiftAnalogIpGateA100Device :SwiftIpGateDevice
    {

       
    }
}
