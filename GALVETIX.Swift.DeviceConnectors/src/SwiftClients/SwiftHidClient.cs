/*
 * HID-backed client: the constructor rejects a null connection, takes its connector from
 * SwiftHidConnector.Create and stores the message size limit and timeout.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftHidClient : SwiftClient
    {
        internal SwiftHidClient(SwiftHidConnection connection, int deviceMaxMessageSize, int deviceTimeout)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));

            Connector = SwiftHidConnector.Create(connection);

            MaxMessageSize = deviceMaxMessageSize;
            TimeOut = deviceTimeout;
        }
    }
}
