using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Firmware;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for EL operations with the SWIFT™ Device.
    /// </summary>
    public interface IElSwiftClient
    {
        /// <summary>
        /// To write complete EL binary file(s) to the the SWIFT™ device.
        /// </summary>
        /// <example> 
        /// This sample code present how to write EL file(s) to the SWIFT™ device.
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     var elHandlerBytes = new List<byte[]>() 
        ///     {
        ///         Resources.AEAPP, 
        ///         Resources.HYPERTAG, 
        ///         Resources.SWIFTAPP, 
        ///         Resources.XNLAPP
        ///     };
		///     
        ///     var reporter = new Progress<SwiftProgressEventArgs>(progress => Console.WriteLine(progress));
        ///     bool result = client.WriteElConfiguration(elHandlerBytes, reporter);
        ///     Console.WriteLine(result);
        /// }		
        /// </code>
        /// </example>
        /// <param name="data">The list of byte arrays of EL executable file(s) to be written to the device .<see cref="SwiftFirmware"/></param>
        /// <param name="progres">The object to monitor a process of updating the firmware.</param>
        /// <returns>true if completion is successful; otherwise false.</returns>
        /// <exception cref="ArgumentNullException">
        ///		<paramref name="data"/> is null.		
        /// </exception>
        bool WriteElConfiguration(List<byte[]> data, IProgress<SwiftProgressEventArgs> progres = null);

        /// <summary>
        /// Executes an EL handler. Before handler has been executed will be checked if enough power is available. This mean that handler execution will only be started if e.g. the USB bus is connected. also the executing handler items from the device memory must be READ for more security.
        /// </summary>
        /// <example> 
        /// This sample code present how to execute the EL handler.
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     bool result = client.ExecuteElHandler(elHandler);
        ///     Console.WriteLine(result);
        /// }
        /// </code>
        /// </example>
        /// <param name="elHandler">Body of EL handler</param>
        /// <returns>true if completion is successful; otherwise false.</returns>
        bool ExecuteElHandler(byte[] elHandler);
    }
}
