/*
 * Sends XCMP requests one at a time over a SwiftXcmpConnector and blocks until the matching reply
 * arrives, then builds radio status, version information and shutdown helpers on that round trip.
 * Request records the outgoing message in m_lastRequest, sends it, and waits on m_waitReply. The
 * reply handler compares each incoming reply against m_lastRequest and, on a match, fills
 * m_replyMessage and signals the event. Subclasses must create m_waitReply and subscribe the
 * handler (both done in their Open) before Request is called; until then WaitOne meets a null
 * event, the exception is caught, and Request returns null.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System;
    using System.Diagnostics;
    using System.Threading;

    using GALVETIX.Swift.Backbone.Devices;
    using GALVETIX.Swift.DeviceConnectors.Core;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
    using GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceMode;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;

    public abstract class MotoRalnenexClient : ClientBase
    {
        protected bool m_disposed;

        /// <summary>
        /// XNL address used as the destination of option board version requests; zero means no
        /// option board is known, and Verinfo then throws NotSupportedException.
        /// </summary>
        private ushort m_obXnlAddress;

        /// <summary>
        /// The outstanding request; while it is null the reply handler drops every reply.
        /// </summary>
        private XcmpMessage m_lastRequest;

        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne and then re-arms the event for the next
        /// request.
        /// </summary>
        protected AutoResetEvent m_waitReply;

        /// <summary>
        /// Reply slot written by the event handler and read and cleared by Request.
        /// </summary>
        private XcmpReplyMessage m_replyMessage;

        protected MotoRalnenexClient(SwiftInterface localIf)
            : base(localIf)
        {
        }

        /// <summary>
        /// Returns the matched reply, or null on a send error, timeout or exception; a reply with a
        /// non-success result code is still returned, so callers must check ResultCode.
        /// </summary>
        public XcmpReplyMessage Request(XcmpMessage requestMessage)
        {
            this.m_lastRequest = requestMessage;
            // Cleared before sending so a reply left over from an earlier request cannot be
            // returned for this one.
            this.m_replyMessage = null;

            try
            {
                // A negative Send result means failure; the cast needs Connector to be a
                // SwiftXcmpConnector, and any other type throws and is handled by the catch below.
                if (((SwiftXcmpConnector)this.Connector).Send(requestMessage) < 0)
                {
                    Trace.TraceError("" + this + ".Send() return error.");
                    this.m_lastRequest = null;
                    return null;
                }

                if (!this.m_waitReply.WaitOne(this.Connector.TimeOut))
                {
                    Trace.TraceWarning(
                        "Reply [" + this.m_lastRequest + "] time out (" + this.Connector.TimeOut + "). " + this.Connector
                        + Environment.NewLine + requestMessage.Dump());
                    // Clearing the pending request makes the handler ignore a reply that arrives
                    // after the timeout.
                    this.m_lastRequest = null;

                    return null;
                }
            }
            catch (Exception ex)
            {
                this.m_lastRequest = null;
                Trace.TraceError("" + this + " " + ex);

                return null;
            }

            if (this.m_replyMessage != null && this.m_replyMessage.ResultCode != XcmpResultCode.Success)
            {
                Trace.TraceWarning(
                    "Device report about error for request: " + Environment.NewLine + requestMessage.Dump()
                    + Environment.NewLine + this.m_replyMessage.Dump());
            }

            // Taken and cleared so the next call starts with an empty slot.
            XcmpReplyMessage ret = this.m_replyMessage;
            this.m_replyMessage = null;

            return ret;
        }

        protected void XnlXcmpConnectorOnMototrboReplyReceived(SwiftConnector sender, XcmpReplyMessage args)
        {
            if (this.m_lastRequest == null)
            {
                Trace.TraceWarning("Reply without request: " + args.Dump());
                return;
            }

            // Only the low 12 bits are compared; for example a reply Operation of 0x800E becomes
            // 0x000E and matches a request whose Operation is 0x000E.
            ushort opcode = (ushort)((ushort)args.Operation & 0x0FFF);

            // A reply with another opcode or transaction id is dropped silently, and Request keeps
            // waiting and may time out.
            if ((ushort)this.m_lastRequest.Operation != opcode || this.m_lastRequest.TransactionId != args.TransactionId)
            {
                return;
            }

            this.m_replyMessage = args;
            this.m_waitReply.Set();
        }

        /// <summary>
        /// Broadcasts are subscribed to in Open but ignored.
        /// </summary>
        protected void XnlXcmpConnectorOnMototrboBrdcstReceived(SwiftConnector sender, XcmpMessage args)
        {
        }

        /// <summary>
        /// Raw data is ignored here; replies reach this class through the connector's typed reply
        /// event.
        /// </summary>
        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
        }

        public object RadioStatus(RadioStatusCondition condition)
        {
            var statusReq = new RadioStatusRequestMessage();
            statusReq.Condition = condition;

            // A missing reply or one of another type gives null, and so does the returned value.
            var response = this.Request(statusReq) as RadioStatusReplyMessage;

            return response?.Value;
        }

        public object Verinfo(VersionInformationType verinfoType)
        {
            var verinfoReq = new VersionInformationRequestMessage();
            verinfoReq.InformationType = verinfoType;

            // The first switch picks the destination address and rejects unsupported types before
            // anything is sent.
            switch (verinfoType)
            {
                case VersionInformationType.HostSoftware:
                case VersionInformationType.DSP_SW:
                case VersionInformationType.RegionalInformation:
                case VersionInformationType.RF_Band:
                case VersionInformationType.PowerLevel:
                case VersionInformationType.FlashSize:
                case VersionInformationType.ControlHead1Application:

                    // Data sent to one of the sub- systems on the radio. Address of internal subbsystem is always 0.
                    verinfoReq.DestAddress = 0;
                    break;
                case VersionInformationType.OptionBoardHardwareVersion:
                case VersionInformationType.OptionBoardFirmwareVersion:
                    // Option board queries go to the board's own XNL address and need a nonzero
                    // one.
                    if (this.m_obXnlAddress != 0)
                    {
                        verinfoReq.DestAddress = this.m_obXnlAddress;
                    }
                    else
                    {
                        throw new NotSupportedException("Option board is absent");
                    }

                    break;
                default:
                    {
                        throw new ArgumentOutOfRangeException("verinfoType", verinfoType, null);
                    }
            }

            var response = this.Request(verinfoReq) as VersionInformationReplyMessage;

            // Unlike RadioStatus, a reply with an error result code gives null here.
            if (response == null || response.ResultCode != XcmpResultCode.Success)
            {
                return null;
            }

            // The second switch picks the reply field that holds the answer for each type.
            switch (verinfoType)
            {
                case VersionInformationType.HostSoftware:
                case VersionInformationType.DSP_SW:
                case VersionInformationType.ControlHead1Application:
                case VersionInformationType.OptionBoardHardwareVersion:
                    {
                        // "Version" of option board will corresponds to hw information HARDWARE_TYPE_OPT_BD version.
                        return response.Version;
                    }

                case VersionInformationType.RegionalInformation:
                    {
                        // The regional answer is a single byte, returned as a RegionTypes value.
                        return (RegionTypes)response.ValueByte;
                    }

                case VersionInformationType.RF_Band:
                case VersionInformationType.OptionBoardFirmwareVersion:
                    {
                        return response.ValueString;
                    }
                case VersionInformationType.PowerLevel:
                case VersionInformationType.FlashSize:
                    {
                        return response.ValueByte;
                    }
                default:
                    throw new ArgumentOutOfRangeException("verinfoType", verinfoType, null);
            }
        }

        /// <summary>
        /// True only when a ShutDownReplyMessage arrives with a Success result; no reply or another
        /// reply type gives false.
        /// </summary>
        public bool SystemReset(ShutDownOperations operation = ShutDownOperations.Reset)
        {
            var shutDownReq = new ShutDownRequestMessage();
            shutDownReq.ShutDownOperation = operation;

            var response = this.Request(shutDownReq) as ShutDownReplyMessage;
            if (response == null)
            {
                return false;
            }

            return response.ResultCode == XcmpResultCode.Success;
        }

        /// <summary>
        /// The parameterless override always asks for a plain Reset.
        /// </summary>
        public override bool SystemReset()
        {
            return this.SystemReset(ShutDownOperations.Reset);
        }
    }
}
