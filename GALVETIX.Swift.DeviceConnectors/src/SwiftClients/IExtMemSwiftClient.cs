using System;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for reading and writing to the SWIFT™ Device external memory.
    /// </summary>
    public interface IExtMemSwiftClient
    {
        /// <summary>
        /// To read complete external memory from the SWIFT™ device.
        /// </summary>
        /// <example> 
        /// This sample code present how to read external memory from the SWIFT™ device.
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     var reporter = new Progress<SwiftProgressEventArgs>(progress => Console.WriteLine(progress)); 
        ///	    byte[] buffer = client.ReadExternalMemory(reporter);
        ///     Console.WriteLine(BitConverter.ToString(buffer));
        /// }		
        /// </code>
        /// </example>
        /// <param name="progress">The object to monitor a process of reading data to the device.</param>
        /// <returns>A block of data from the SWIFT device external memory data, otherwise null in case error occured.</returns>
        byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress = null);

        /// <summary>
        /// Executes external memory erase directly after a device system reset. The purpose of this command is to prolong the time the device is completely operational available. Before the complete external memory will be erased the host can assume the device is operational.
        /// </summary>
        /// <example> 
        /// This sample code present how to post erase external memory.
        /// <code>
        /// SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        /// if (client != null && client.Open())
        /// {
        ///     bool result = client.PostEraseExternalMemory();
        ///     Console.WriteLine(result);
        /// }		
        /// </code>
        /// </example>
        /// <returns>true if erasing the device external memory is successfull otherwise false.</returns>
        bool PostEraseExternalMemory();    
    }
}
