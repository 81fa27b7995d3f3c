/*
 * A firmware-update client that talks to the device over HID with a 500 timeout and a 1028-byte
 * message limit.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using GALVETIX.Swift.DeviceConnectors.Core;

    public class SwiftMicConnectorClient : SwiftClient, IFwUpdateSwiftClient
    {
        public SwiftMicConnectorClient(SwiftHidInterface localIf)
            : base(localIf)
        {
            this.Connector = new SwiftHidConnector(localIf);
            this.Connector.TimeOut = 500;
            this.m_maxMessageSize = 1028;
        }
    }
}
