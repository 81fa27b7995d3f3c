/*
 * Sets up the same CAI detection client as the other two over an XCMP UDP connector, but a target
 * port of 0 falls back to 4069. Unlike them it has no static Create.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
    internal class SwiftXcmpCaiNonIpDeviceDetectClient : SwiftRemoteClient    
    {
        #region cTor

        internal SwiftXcmpCaiNonIpDeviceDetectClient(SwiftXcmpUdpConnector connector, SwiftIpRemoteConnection target)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 400;
            TimeOut = 20000;
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != 0 ? target.Port : (ushort)4069);
        }
        #endregion
    }
}
