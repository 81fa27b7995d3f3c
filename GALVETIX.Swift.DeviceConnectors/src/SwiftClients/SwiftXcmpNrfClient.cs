/*
 * Reaches a device through an IP gate XCMP connector, optionally keyed from connection.KeyString.
 * Every request goes to one fixed route, IPAddress.Any on port 44004, set in the constructor, so
 * the route exists as soon as the client does. Request ids mix the message id with that route's
 * bytes. Incoming data is filtered by source port before the base parser sees it.
 */
using System;
using System.Net;
using GALVETIX.Swift.Configurations.Models.Security;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftXcmpNrfClient : SwiftClient
    {
        private readonly SwiftIpConnection m_deviceRoute;

        public SwiftXcmpNrfClient(ref SwiftNrfConnection connection, int maxMessageSize, int timeOut)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SwiftIpRemoteConnection ipConnection = connection.ConnectOver;
            SwiftIpGateXcmpConnector connector = SwiftIpGateXcmpConnector.Create(ref ipConnection, 600u);
            // Delta is set only for a non-empty key; otherwise the XNL connector keeps its
            // existing value.
            if (!string.IsNullOrEmpty(connection.KeyString))
            {
                connector.XnlConnector.Delta = IpGateSecuritySettings.Encipher(connection.KeyString);
            }

            Connector = connector;
            // Create may replace ipConnection through ref, so the caller's connection is cloned
            // around the updated value.
            connection = connection.Clone(ipConnection);
            MaxMessageSize = maxMessageSize;
            TimeOut = timeOut;
            m_deviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, (ushort) 44004);
        }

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

            // A negative id means none has been assigned yet. Example: -1 is replaced, while 0 and
            // above are kept.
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
            // The Guid constructor needs exactly eight bytes from GetBytes; the first four bytes
            // of the id come from MessageId.
            return new Guid(message.MessageId, 0, 0, m_deviceRoute.GetBytes());
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            SwiftIpConnection fromRoute = (SwiftIpConnection) args.Source;
            // Uses the same source filter as the other XCMP clients: ports 4004, 4069, 44004, 4104
            // and 20012 from any address, or 8002 only from IPAddress.Any. The cast requires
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
