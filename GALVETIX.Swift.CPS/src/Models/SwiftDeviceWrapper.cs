/*
 * Pairs a SwiftDevice with optional connection data, which the constructor leaves null until it is
 * set.
 */
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Models
{
    public class SwiftDeviceWrapper
    {
        public SwiftDeviceWrapper(SwiftDevice swiftDevice) => SwiftDevice = swiftDevice;
        public SwiftDevice SwiftDevice { get; set; }
        public ConnectionDataRecord OptionalConnectionData { get; set; }
    }
}
