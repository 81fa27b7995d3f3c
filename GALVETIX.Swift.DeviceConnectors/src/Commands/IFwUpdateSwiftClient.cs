/*
 * Adds a firmware update with progress reporting to the common device operations contract.
 */
using GALVETIX.Swift.Configurations.Firmware;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    public interface IFwUpdateSwiftClient : ISwiftCommonOperations
    {
        void UpdateFirmware(SwiftFirmware swiftFirmware, SwiftProgress progress);
    }
}
