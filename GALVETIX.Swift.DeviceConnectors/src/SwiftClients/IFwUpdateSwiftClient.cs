using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions;
using System;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for firmware update operations with the SWIFT™ Device.
    /// </summary>
    public interface IFwUpdateSwiftClient
    {
        /// <summary>
        /// Updates the device firmware.
        /// </summary>
        /// <example>
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     var firmware = //loaded SwiftFirmware object;
        ///  
        ///     var reporter = new Progress<SwiftProgressEventArgs>(progress => Console.WriteLine(progress));
        ///     bool result = client.UpdateFirmware(firmware, reporter);
        ///     Console.WriteLine(result);
        /// }
        /// </code>		
        /// </example>
        /// <param name="firmware">The SWIFT device firmware <see cref="SwiftFirmware"/> to be uploaded.</param>
        /// <param name="progress">The object to monitor a process of updating the firmware.</param>
        /// <returns>true if completion is successful; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">
        ///		<paramref name="firmware"/> is null.		
        /// </exception>
        /// <exception cref="ArgumentException">
        ///		<paramref name="firmware"/> has incorrect content.
        /// </exception>
        /// <exception cref="SwiftDeviceConnectorUpdateFirmwareException">
        ///		Base exception of some exceptions specifed in the <paramref name="firmware"/>.		
        /// </exception>
        bool UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress);
    }
}
