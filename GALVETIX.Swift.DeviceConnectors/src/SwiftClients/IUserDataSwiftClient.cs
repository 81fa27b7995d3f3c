using System;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Interface for Reading, Writing and supplying user data to the SWIFT™ device.
    /// </summary>
    /// <remarks>The information about the device UserData is presented by the <see cref="byte"/> array class.</remarks>
    public interface IUserDataSwiftClient
    {
        /// <summary>
        /// Read user data from the SWIFT™ device.
        /// </summary>
        /// <example>
        /// The following code illustrate how to open SWIFT device and obtain user data from it.
        /// <code>
        ///  SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        ///  if (client == null || !client.Open())
        ///       return;
        ///  var reporter = new Progress<SwiftProgressEventArgs>(progress => Console.WriteLine(progress));
        ///  byte[] buffer = client.ReadUserData(reporter);
        ///  Console.WriteLine("Read user data: " + BitConverter.ToString(buffer));
        /// </code>
        /// </example>
        /// <param name="progress">The object to monitor a process of reading the user data.</param>
        /// <returns>User data object, otherwise null in case error occured. <see cref="System.Array"/>.</returns>
        byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress = null);

        /// <summary>
        /// Write user data to the SWIFT™ device.
        /// </summary>
        /// <example>
        /// The following code illustrate how to open SWIFT device and write user data to it.
        /// <code>
        ///  SwiftSerialClient client = SwiftClient.CreateClient(SwiftSerialInterface.GetInterfaceByUid("XCT21985Y8-XD30")) as SwiftSerialClient;
        ///  if (client == null || !client.Open())
        ///       return;
        ///  string data = "This is USER DATA ...";
        ///  System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
        ///  var bytes = encoding.GetBytes(data);
        ///  var reporter = new Progress<SwiftProgressEventArgs>(progress => Console.WriteLine(progress));
        ///  var result = client.WriteUserData(bytes, reporter);
        ///  Console.WriteLine(result);
        /// </code>
        /// </example>
        /// <param name="udBytes">User data to be written to the SWIFT device.</param>
        /// <param name="progress">The object to monitor a process of writting the user data.</param>
        /// <returns>true if the user data is successfully written otherwise false.</returns>  
        bool WriteUserData(byte[] udBytes, IProgress<SwiftProgressEventArgs> progress);
    }
}
