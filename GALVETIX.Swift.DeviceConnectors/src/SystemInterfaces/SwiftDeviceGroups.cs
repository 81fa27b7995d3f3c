/*
 * Device group identifiers as ushort values, each tagged with a StringValue display label that
 * names products.
 */
using GALVETIX.Swift.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
    public enum SwiftDeviceGroups : ushort
    {
        [StringValue("Swift OB, GOB")] OptionalBoard = 4004,
        [StringValue("DT500")] NonIpPerepherial = 4069,
        [StringValue("DT200, DT600")] IpPerepherial = 4104
    }
}
