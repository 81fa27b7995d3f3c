/*
 * Two concrete MotoRalnenex clients that differ only in where their connector comes from.
 * MotoRalnenexClientImpl builds its own XCMP-over-TCP connector to the gate on port 8002.
 * MotoRalnenexSupportClient borrows a connector that its caller already holds. In Open, both
 * subscribe the reply and broadcast handlers, create the wait event and connect as DT_MASTR. Close
 * then unsubscribes the reply handler and closes the event.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System.Threading;

    using GALVETIX.Swift.DeviceConnectors.Core;
    using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
    using GALVETIX.Swift.Messages.XnlXcmp;

    public class MotoRalnenexClientImpl : MotoRalnenexClient
    {
        public MotoRalnenexClientImpl(SwiftIpGateInterface localIf)
            : base(localIf)
        {
            var connector =
                new SwiftXcmpConnector(new SwiftTcpConnector(localIf, new SwiftIpEndPoint(localIf.GateAddress, 8002)));
            this.Connector = connector;
            // The getter-only property is assigned in the constructor, so the limit is fixed at
            // 512 for the client's lifetime.
            this.MaxMessageSize = 512;
        }

        public override ushort MaxMessageSize { get; }
        public override bool Open()
        {
            // The base open must succeed before handlers are wired; the support client skips this
            // step and works directly on the shared connector.
            if (!base.Open())
            {
                return false;
            }

           SwiftXcmpConnector connector = (SwiftXcmpConnector)this.Connector;

            connector.MototrboReplyReceived += this.XnlXcmpConnectorOnMototrboReplyReceived;
            connector.MototrboBrdcstReceived += this.XnlXcmpConnectorOnMototrboBrdcstReceived;
            // The event is created before connecting, so it exists before any Request can wait on
            // it.
            this.m_waitReply = new AutoResetEvent(false);

            return connector.Connect(XnlDeviceTypes.DT_MASTR);
        }

        public override void Close()
        {
            // m_disposed stops a second Close from unsubscribing again or closing the event twice,
            // but base.Close still runs on every call.
            if (!this.m_disposed)
            {
                this.m_disposed = true;

                ((SwiftXcmpConnector)this.Connector).MototrboReplyReceived -= this.XnlXcmpConnectorOnMototrboReplyReceived;
                if (this.m_waitReply != null)
                {
                    this.m_waitReply.Close();
                }
            }

            base.Close();
        }
    }

    public class MotoRalnenexSupportClient : MotoRalnenexClient
    {
        /// <summary>
        /// Takes the interface from the given connector; this client does not create a connector of
        /// its own.
        /// </summary>
        public MotoRalnenexSupportClient(SwiftXcmpConnector connector)
            : base(connector.LocalInterface)
        {
            this.Connector = connector;
            this.MaxMessageSize = 512;
        }

        public override ushort MaxMessageSize { get; }

        /// <summary>
        /// Does not call base.Open, so only the handler wiring and the XCMP connect are done on the
        /// borrowed connector.
        /// </summary>
        public override bool Open()
        {
            SwiftXcmpConnector connector = (SwiftXcmpConnector)this.Connector;

            connector.MototrboReplyReceived += this.XnlXcmpConnectorOnMototrboReplyReceived;
            connector.MototrboBrdcstReceived += this.XnlXcmpConnectorOnMototrboBrdcstReceived;
            this.m_waitReply = new AutoResetEvent(false);

            return connector.Connect(XnlDeviceTypes.DT_MASTR);
        }

        public override void Close()
        {
            if (!this.m_disposed)
            {
                this.m_disposed = true;

                ((SwiftXcmpConnector)this.Connector).MototrboReplyReceived -= this.XnlXcmpConnectorOnMototrboReplyReceived;
                if (this.m_waitReply != null)
                {
                    this.m_waitReply.Close();
                }
            }

            base.Close();
        }
    }
}
