using GALVETIX.Swift.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for Configuration operations with the SWIFT™ Device.
    /// </summary>
    /// <remarks>The information about the device Configuration is presented by the <see cref="DeviceConfiguration"/> class.</remarks>
    public interface IConfigurationSwiftClient
    {
        /// <summary>
        /// Write configurations to the SWIFT device.
        /// </summary>
        /// <example>
        /// The following code illustrate how to open SWIFT device and write configuration to it.
        /// <code>
        ///  SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        ///  if (client == null || !client.Open())
        ///       return;
        ///  client.WriteConfiguration(new DeviceConfiguration());
        /// </code>
        /// </example>
        /// <param name="data">Configuration data to be written to the SWIFT device. <see cref="DeviceConfiguration"/> object.</param>
        /// <returns>true if the configurations are successfully written otherwise false.</returns>  
        bool WriteConfiguration(DeviceConfiguration data);

        /// <summary>
        /// Read configuration from the SWIFT device.
        /// </summary>
        /// <example>
        /// The following code illustrate how to open SWIFT device and obtain configuration data from it.
        /// <code>
        ///  SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        ///  if (client == null || !client.Open())
        ///       return;
        ///  DeviceConfiguration configuration = client.ReadConfiguration();
        /// </code>
        /// </example>
        /// <returns>Configuration data, otherwise null in error case.</returns>
        DeviceConfiguration ReadConfiguration();
    }
}
