/*
 * Device kinds reached over a LAN, numbered 1 to 4 with StringValue display labels; zero has no
 * member, so the default value is unnamed.
 */
using GALVETIX.Swift.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
    public enum SwiftLanDevices
    {
        [StringValue("Swift A100/A200")] A200 = 1,
        [StringValue("Swift OB, GOB (over WiFi)")] Ob = 2,
        [StringValue("Swift OB (over A100/A200)")] A200Ob = 3,
        [StringValue("Swift DT200")] Dt200 = 4
    }
}
