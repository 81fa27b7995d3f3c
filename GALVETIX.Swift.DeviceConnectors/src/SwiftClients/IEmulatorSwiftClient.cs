namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for emulator operations with the SWIFT™ Device.
    /// </summary>
    public interface IEmulatorSwiftClient
    {
        /// <summary>
        /// Turn on SWIFT Device emulation mode. This method is going to write EL file to a SWIFT Device in order to turn it in emulation mode.
        /// </summary>
        /// <example> 
        /// This sample code present how to Turn on SWIFT Device emulation mode.
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     bool result = client.TurnOnEmulationMode();
        ///     Console.WriteLine(result);
        /// }
        /// </code>
        /// </example>
        /// <returns>true if SWIFT Device is configured in emulation mode; false otherwise.</returns>
        bool TurnOnEmulationMode();
    }
}
