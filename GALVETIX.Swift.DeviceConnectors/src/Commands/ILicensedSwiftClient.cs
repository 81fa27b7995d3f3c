using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>Extends the <see cref="ISwiftCommonOperations"/> by methods only devices with active license server can access. </summary>
    public interface ILicensedSwiftClient : ISwiftCommonOperations
    {
        /// <summary>
        /// Takes the encrypted reply from the license server and returns the device info that
        /// results from it.
        /// </summary>
        SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData);
    }
}
