using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using System.Collections.Generic;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients
{
    /// <summary>
    /// Device watcher client to get client connector based on the specified interface.
    /// </summary>
    public abstract class SwiftDeviceWatcherClient : SwiftClient
    {
        /// <summary>
        /// Initializes an instance of <see cref="SwiftDeviceWatcherClient"/> class.
        /// </summary>
        /// <param name="localIf">Specified interface which is used by the client.</param>
        protected SwiftDeviceWatcherClient(SwiftInterface localIf) : base(localIf)
        {
        }

        /// <summary>
        /// Specify a new instance of the client connector with the specified interface, for example: if the specified interface, is <see cref="SwiftSerialInterface"/> then it is going to create the instance
        /// of the  <see cref="SwiftSerialDeviceWatcherClient"/> and so on.
        /// </summary>
        /// <param name="localIf">The interface represents client connector the is implemented to one of the "Client" classes that drive from <see cref="GALVETIX.Swift.DeviceConnectors.SwiftClients.ClientBase"/>.</param>
        /// <returns>The client connector object that connected with the specifed interface, for example: the <see cref="GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients.SwiftSerialDeviceWatcherClient"/> object.</returns>
        public static List<ClientBase> CreateLocalClient(SwiftInterface localIf)
        {
            // Each supported interface type maps to a list with exactly one client. The list form
            // lets callers iterate over clients without knowing the type.
            if (localIf is SwiftSerialInterface)
            {
                return new List<ClientBase>() { new SwiftSerialDeviceWatcherClient((SwiftSerialInterface)localIf) };
            }

            if (localIf is SwiftHidInterface)
            {
                return new List<ClientBase>() { new SwiftHidDeviceWatcherClient((SwiftHidInterface)localIf) };
            }

            // Only local gateway clients are created here. Remote checks build their own client in
            // SwiftDeviceWatcher.CheckRemoteDevice.
            if (localIf is SwiftIpGateInterface)
            {
                return new List<ClientBase>() { new SwiftXcmpDeviceWatcherClient((SwiftIpGateInterface)localIf) };
            }

            // Callers treat null as "no client for this interface type" and skip that interface.
            return null;
        }        
    }
}
