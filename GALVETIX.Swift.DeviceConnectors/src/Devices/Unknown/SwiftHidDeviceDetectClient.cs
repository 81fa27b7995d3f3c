/*
 * Builds a HID client used to detect an unknown device: one retry, 256-byte messages, and a
 * timeout of at least 200, or the connector's own timeout if that is larger.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
    internal class SwiftHidDeviceDetectClient : SwiftClient
    {
        #region cTor
        
        internal SwiftHidDeviceDetectClient(SwiftHidConnector connector)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 256;
            TimeOut = Math.Max(Connector.TimeOut,200);
        }

        #endregion
    }
}
