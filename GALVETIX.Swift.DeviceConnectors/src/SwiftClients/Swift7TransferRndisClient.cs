/*
 * A SwiftV3 client that reaches the device over XCMP carried on TCP port 8002 of the gate. Open
 * first runs the base open and then an XCMP connect identifying as DT_SWIFTSTAR7, returning false
 * if either step fails.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using GALVETIX.Swift.Configurations;
    using GALVETIX.Swift.DeviceConnectors.Core;
    using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
    using GALVETIX.Swift.Messages.XnlXcmp;
    using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;

    public class Swift7TransferRndisClient : SwiftV3Client, IConfigurationSwiftClient
    {
        public Swift7TransferRndisClient(SwiftIpGateInterface localIf)
            : base(localIf)
        {
            SwiftIpGateInterface gate = localIf;
            var swiftIpEndPoint = new SwiftIpEndPoint(gate.GateAddress, 8002);
            SwiftTcpConnector tcpConnector = new SwiftTcpConnector(gate, swiftIpEndPoint);

            this.Connector = new SwiftXcmpConnector(tcpConnector);
            // Sets the base class's size limit field, which the base class reads through its
            // MaxMessageSize.
            this.m_maxMessageSize = 512;
        }

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }

            SwiftXcmpConnector xcmpConnector = (SwiftXcmpConnector)this.Connector;
            if (!xcmpConnector.Connect(XnlDeviceTypes.DT_SWIFTSTAR7))
            {
                return false;
            }

            return true;
        }
    }
}
