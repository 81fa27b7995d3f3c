/*
 * Connects to the gate's XCMP endpoint, reads the radio id through a support client, then
 * reconnects the same connector to an address derived from that id on port 4004. Over that link it
 * sends transfer-protocol messages to read device info and configuration, write configuration and
 * update firmware. Request is synchronous: it records m_lastRequest, sends the rendered bytes and
 * waits on m_waitReply, which ProcessDataReceived signals after parsing incoming data. The
 * firmware update runs open-write, a chain of writes whose offset and key come from each reply,
 * then close-write. Both the firmware update and the configuration write end with SystemReset.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    using GALVETIX.Swift.Backbone;
    using GALVETIX.Swift.Configurations;
    using GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1;
    using GALVETIX.Swift.Backbone.Devices;
    using GALVETIX.Swift.Configurations.Firmware;
    using GALVETIX.Swift.Configurations.Models;
    using GALVETIX.Swift.DeviceConnectors.Core;
    using GALVETIX.Swift.DeviceConnectors.SwiftClients;
    using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
    using GALVETIX.Swift.Messages.XnlXcmp;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
    using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;

    /// <summary>
    /// Transfer client that reaches the device through the radio: a MotoRalnenex support client on the
    /// same XCMP connector first reads the radio id.
    /// </summary>
    public class SwiftTransferV1Client : ClientBase, IFwUpdateSwiftClient, IConfigurationSwiftClient
    {
        /// <summary>
        /// Non-null while a request is pending; ProcessDataReceived only hands over replies while
        /// it is set.
        /// </summary>
        private SwiftTransferOperationMessage m_lastRequest;

        private SwiftTransferOperationReply m_replyMessage;

        /// <summary>
        /// Created in Open only after the radio id has been read.
        /// </summary>
        private AutoResetEvent m_waitReply;

        public SwiftTransferV1Client(SwiftIpGateInterface localIf)
            : base(localIf)
        {
            SwiftIpGateInterface gate = localIf;
            var swiftIpEndPoint = new SwiftIpEndPoint(gate.GateAddress, 8002);
            SwiftTcpConnector tcpConnector = new SwiftTcpConnector(gate, swiftIpEndPoint);

            SwiftXcmpConnector xcmpConnector = new SwiftXcmpConnector(tcpConnector);
            this.Connector = xcmpConnector;

            this.MaxMessageSize = 512;

            // The support client shares this connector, so its XCMP reply handler and this
            // client's data handler see the same link.
            m_motoRalnenexClient = new MotoRalnenexSupportClient(xcmpConnector);
        }

        private readonly MotoRalnenexSupportClient m_motoRalnenexClient;

        public override ushort MaxMessageSize { get; }

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }

            if (m_motoRalnenexClient.Open())
            {
                object radioId = m_motoRalnenexClient.RadioStatus(RadioStatusCondition.MOTOTRBO_ID);
                // Only a boxed uint id is used; no reply or a value of another type makes Open
                // return false.
                if (radioId != null && radioId is uint)
                {
                    var mt = (uint)radioId;
                    var xcmpCon = (SwiftXcmpConnector)this.Connector;
                    this.m_waitReply = new AutoResetEvent(false);
                    // The same connector now connects to the address derived from the id, on port
                    // 4004, as DT_SWIFTSTAR7.
                    return xcmpCon.Connect(XnlDeviceTypes.DT_SWIFTSTAR7, MotoRALNENEXHelper.RadioIdToIPaddr(MotoRALNENEXHelper.EccDevices.ECC_LAN_DEVICE, mt), 4004);
                }
            }

            return false;
        }

        public override void Close()
        {
            // The support client is closed first, which unsubscribes its handler from the shared
            // connector before the base close and the event close.
            this.m_lastRequest = null;
            if (m_motoRalnenexClient != null)
            {
                m_motoRalnenexClient.Close();
            }

            base.Close();

            if (this.m_waitReply != null)
            {
                this.m_waitReply.Close();
            }
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            if (args == null)
            {
                Trace.TraceError("Message is null " + swiftConnector);
                return;
            }

            try
            {
                SwiftTransferOperationReply message =
                    SwiftTransferOperationReply.CreateSwiftTransferOperationMessage(args.Data);

                // A parsed message counts as the reply only when its Actions is not
                // TransferAction.Reply and it is not the unknown-reply type; anything else is
                // logged as wrong.
                if (message.Actions != SwiftTransferOperationMessage.TransferAction.Reply
                    && !(message is SwiftTransferOperationUnknownReplyMessage))
                {
                    if (this.m_lastRequest != null)
                    {
                        this.m_replyMessage = message;
                        this.m_waitReply.Set();
                    }
                    else
                    {
                        Trace.TraceWarning(
                            "Reply without request. " + Environment.NewLine + message.Dump());
                    }
                }
                else
                {
                    Trace.TraceError("Wrong Message. " + Environment.NewLine + args.Dump());
                }
            }
            catch (Exception ex)
            {
                // Parse errors are logged and not rethrown, so the waiting Request ends with a
                // timeout.
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// The send result is only logged, so a failed send still waits for the full timeout.
        /// Returns null on timeout. Unlike the MotoRalnenex client, the reply slot is not cleared
        /// before sending.
        /// </summary>
        public SwiftTransferOperationReply Request(SwiftTransferOperationMessage request)
        {
            this.m_lastRequest = request;

            byte[] requestMessage = request.Render();

            if (this.Send(requestMessage) != requestMessage.Length)
            {
                Trace.TraceError("" + this + ".Send() return error.");
            }

            if (!this.m_waitReply.WaitOne(this.Connector.TimeOut))
            {
                Trace.TraceWarning(
                    "Reply [" + this.m_lastRequest + "] time out. " + this.Connector);
                this.m_lastRequest = null;

                return null;
            }

            // No type check is made here; callers cast with as and treat a reply of another type
            // as null.
            return this.m_replyMessage;
        }

        public override SwiftDeviceInfo GetDeviceInfo()
        {
            SwiftTransferReadReplyMessage readReply = this.Request(new SwiftTransferReadMessage()) as SwiftTransferReadReplyMessage;

            if (readReply != null)
            {
                int offset = 0;
                // The model information is parsed from the start of the configuration bytes.
                CModelInfo modelInfo = (CModelInfo)CModelInfo.Parse(readReply.ConfigBytes, ref offset);

                if (modelInfo != null)
                {
                    return modelInfo.GetDeviceInfo();
                }
            }

            return null;
        }

        public override bool SystemReset()
        {
            // The transfer reset's reply is ignored; the result comes from the XCMP shutdown sent
            // through the support client.
            this.Request(new SwiftTransferResetMessage());
            return m_motoRalnenexClient.SystemReset();
        }

        public bool UpdateFirmware(SwiftFirmware fw, IProgress<SwiftProgressEventArgs> progress)
        {
            if (fw == null)
            {
                Trace.TraceError("firmware is null");
                return false;
            }

            // A successful open-write reply supplies the first key for the write chain.
            SwiftTransferFwOpenWriteReplyMessage openReadReplyMessage =
                this.Request(new SwiftTransferFwOpenWriteMessage()) as SwiftTransferFwOpenWriteReplyMessage;
            if (openReadReplyMessage == null ||
                openReadReplyMessage.Result != FriendlyProgrammFwWriteResult.SUCCESS)
            {
                Trace.TraceError(
                    "An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for \"ProgrammFwOpenWriteMessage\".");
                return false;
            }

            int offset = 0;
            byte key = openReadReplyMessage.Key;

            byte[] firmwareData = fw.RawData();

            // The next offset and key come from each write reply, not from a local count. For
            // example, a write at 0 answered with Offset 256 and a new key leads to the next write
            // at 256 with that key.
            while (offset < firmwareData.Length)
            {
                SwiftTransferFwWriteReplyMessage writeReply = this.Request(new SwiftTransferFwWriteMessage(firmwareData, offset, key)) as SwiftTransferFwWriteReplyMessage;

                if (writeReply == null || writeReply.Result != FriendlyProgrammFwWriteResult.SUCCESS)
                {
                    Trace.TraceError(
                        "An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for one of \"ProgrammFwWriteMessage\".");
                    return false;
                }

                offset = writeReply.Offset;
                key = writeReply.Key;

                if (progress != null)
                {
                    progress.Report(new SwiftProgressEventArgs(firmwareData.Length, offset));
                }
            }

            // Close-write carries the final offset and key from the last write reply.
            SwiftTransferFwCloseWriteReplyMessage closeReplyMessage = this.Request(new SwiftTransferFwCloseWriteMessage(firmwareData, offset, key)) as SwiftTransferFwCloseWriteReplyMessage;

            if (closeReplyMessage == null || closeReplyMessage.Result != FriendlyProgrammFwWriteResult.SUCCESS)
            {
                Trace.TraceError(
                    "An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for one of \"ProgrammFwCloseWriteMessage\".");
                return false;
            }

            // The reset result is ignored; true only reflects a successful close-write.
            this.SystemReset();

            return true;
        }

        public bool WriteConfiguration(DeviceConfiguration configuration)
        {
            MemoryStream fileStream = new MemoryStream();
            // The whole configuration is rendered into memory and sent as a single write message.
            configuration.Render(fileStream);

            SwiftTransferWriteReplyMessage writeReply = this.Request(new SwiftTransferWriteMessage(fileStream.ToArray())) as SwiftTransferWriteReplyMessage;
            if (writeReply == null || writeReply.Result != FriendlyProgrammFwWriteResult.SUCCESS)
            {
                return false;
            }

            this.SystemReset();
            return true;
        }

        public DeviceConfiguration ReadConfiguration()
        {
            var readReply = this.Request(new SwiftTransferReadMessage()) as SwiftTransferReadReplyMessage;
            if (readReply != null)
            {
                int offset = 0;
                var modelInfo = (CModelInfo)CModelInfo.Parse(readReply.ConfigBytes, ref offset);
                if (modelInfo != null)
                {
                    // The configuration is parsed from the bytes after the model information,
                    // starting at the offset CModelInfo.Parse advanced to.
                    var config = DeviceConfiguration.Parse(modelInfo, readReply.ConfigBytes, offset);
                    config.DeviceInformation = modelInfo;
                    return config;
                }
            }

            return null;
        }

        public const UInt32 MaximumFirmwareVer = 131071;
    }
}
