/*
 * Talks to a control radio over an XCMP/XNL TCP connector. Open looks up the radio's route from
 * the connector, and every request is then sent to that route. Each request id is built from the
 * message id and the route bytes. Incoming data reaches the base parser only from the listed
 * source ports.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftNrfXcmpTcpClient : SwiftClient
    {

        private readonly SwiftXcmpTcpConnector m_connector;
        /// <summary>
        /// Null until Open succeeds, so Send and MakeRequestId need a successful Open first.
        /// </summary>
        private SwiftIpConnection m_deviceRoute;

        public SwiftNrfXcmpTcpClient(ref SwiftNrfTcpConnection connection, int maxMessageSize, int timeOut)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SwiftXnlTcpConnection xnl = connection.ConnectOver;
            // Create takes the XNL connection by ref and may replace it; the caller's connection
            // is rebuilt around the result so it matches the connector.
            m_connector = SwiftXcmpTcpConnector.Create(ref xnl);
            connection = new SwiftNrfTcpConnection(xnl, connection.NrfAddress, connection.NrfAddressSize);
            MaxMessageSize = maxMessageSize;
            TimeOut = timeOut;
        }

        public override SwiftConnector Connector { get { return m_connector; } }
        public override void Send(SwiftDeviceOperationRequest message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (m_deviceRoute == null)
            {
                throw new ArgumentNullException("m_deviceRoute");
            }

            if (message.MessageId < 0)
            {
                message.MessageId = NextRequestId();
            }

            byte[] payload = message.Render();
            if (payload == null || payload.Length == 0)
            {
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, message);
            }

            Connector.SendTo(payload, m_deviceRoute);
        }

        protected override Guid MakeRequestId(Messages.SwiftV2.Messages.SwiftDeviceOperationMessage message)
        {
            // The Guid constructor needs exactly eight route bytes. Example: MessageId 5 on two
            // different routes yields two distinct ids.
            return new Guid(message.MessageId, 0, 0, m_deviceRoute.GetBytes());
        }

        public override bool Open()
        {
            if (base.Open() == false)
            {
                return false;
            }

            // Returns false if no route to a ControlRadio is known; the handlers that base.Open
            // subscribed stay in place until Close.
            SwiftXnlEndPoint line = m_connector.GetRoute(XnlDeviceTypes.ControlRadio);
            if (line == null)
            {
                return false;
            }

            // Requests go to the resolved XNL end point on port 44004 using XCMP.
            m_deviceRoute = new SwiftXnlEndPoint(line.XnlEndPoint, IPAddress.Any, 44004, XnlProtocolTypes.Xcmp);
            return true;
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            SwiftIpConnection fromRoute = (SwiftIpConnection)args.Source;
            // Data is accepted from source ports 4004, 4069, 44004, 4104 or 20012 at any address,
            // or from port 8002 only at IPAddress.Any. Example: 8002 from a real address is
            // dropped, while 4069 from it passes. The cast requires the connector to report
            // SwiftIpConnection sources.
            if (fromRoute.Port != 4004 &&
                fromRoute.Port != 4069 &&
                fromRoute.Port != 44004 &&
                fromRoute.Port != 4104 &&
                fromRoute.Port != 20012 &&
                (!fromRoute.Address.Equals(IPAddress.Any) || fromRoute.Port != 8002))
            {
                return;
            }

            base.ProcessDataReceived(swiftConnector, args);
        }
    }
}
