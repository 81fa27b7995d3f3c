/*
 * Serial-port client for detecting an unknown device, with one request retry, 256-byte messages
 * and a 200 timeout.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	internal class SwiftSerialDeviceDetectClient : SwiftClient
    {
        #region cTor
        
        internal SwiftSerialDeviceDetectClient(SwiftSerialConnector connector)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 256;
            TimeOut = 200;
        }

        #endregion
    }
}
