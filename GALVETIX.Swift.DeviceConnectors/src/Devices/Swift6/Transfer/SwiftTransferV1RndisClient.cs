/*
 * Speaks the V1 transfer protocol to a tracker over NRF or CAI (UDP) or RNDIS (XCMP TCP), each
 * subclass setting message size, timeout and device route. The shared base sends each request to
 * the route and matches replies by a Guid built from the action byte and the route's address
 * bytes, held in a request processor created in Open. Reads, configuration writes, firmware
 * updates and resets all go through the one blocking Request call, so Open must succeed before any
 * of them.
 */
using System.Collections.Concurrent;
using System.Net;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement;

#pragma warning disable 168
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer
{
    using System;
    using System.Diagnostics;
    using System.IO;

    using GALVETIX.Swift.Configurations.Firmware;
    using GALVETIX.Swift.DeviceConnectors.Helpers;
    using GALVETIX.Swift.Messages;
    using GALVETIX.Swift.Messages.Swift.Messages.Data;

    public class SwiftTransferV1NrfClient : SwiftTransferV1ClientBase
    {
        #region Constructors

        public SwiftTransferV1NrfClient(SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf)            
            : base(connector)
        {
            MaxMessageSize = Swift6TrackerDevice.MaxMessageSize;
            TimeOut = Swift6TrackerDevice.MaxTimeOut;
            // The route is not taken from the passed NRF connection: it is any address, on the
            // tracker's default NRF port.
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, Swift6TrackerDevice.DefaultNrfPort);
        }
        #endregion

        public override long Ping(byte[] payload)
        {
            throw new SwiftDeviceUnsupportedOperationException(this, "Ping");
        }
    }

    public class SwiftTransferV1RndisClient : SwiftTransferV1ClientBase
    {
        #region Constructors

        public SwiftTransferV1RndisClient(SwiftXcmpTcpConnector connector)            
            : base(connector)
        {
            MaxMessageSize = Swift6TrackerDevice.MaxMessageSize;
            TimeOut = Swift6TrackerDevice.MaxTimeOut;
        }
        #endregion

        #region SwiftDevice overriden members

        public override bool Open()
        {
            if (!base.Open())
                return false;
            var swiftXcmpTcpConnector = (SwiftXcmpTcpConnector)Connector;

            // The route is the accessories entry in the connector's map. If there is none, Open
            // returns false while the base stays open, so callers still need Close.
            DeviceRoute = swiftXcmpTcpConnector.GetRoute(XnlDeviceTypes.Accessories);
            return (DeviceRoute != null);
        }
        #endregion
    }

    public class SwiftTransferV1CaiClient : SwiftTransferV1ClientBase
    {
        #region Constructors

        public SwiftTransferV1CaiClient(SwiftXcmpUdpConnector xcmp, SwiftIpRemoteConnection target)
            : base(xcmp)
        {
            // Fixed values here, not the tracker constants used by the other transports.
            MaxMessageSize = 400;
            TimeOut = 60000;
            // A target port of 0 falls back to the tracker's default CAI port: port 0 gives
            // DefaultCaiPort, while port 5000 stays 5000.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != 0 ? target.Port : Devices.Swift6.Swift6TrackerDevice.DefaultCaiPort);
        }
        #endregion
    }

    public abstract class SwiftTransferV1ClientBase : SwiftRemoteClient
    {
        private Helpers.RequestProcessor<Guid, SwiftTransferOperationReply> m_requests;
        #region Constructors

        public SwiftTransferV1ClientBase(SwiftConnector connector)
        {
            if (connector == null)
                throw new ArgumentNullException("connector");
            Connector = connector;
        }
        #endregion

        #region SwiftDevice overriden members

        public override bool Open()
        {
            // A fresh processor is made on each Open, so waits from an earlier session are not
            // carried over; Request before Open finds the processor null.
            m_requests = new RequestProcessor<Guid, SwiftTransferOperationReply>(this + "_RequestProcessor");
            return base.Open();
        }

        public override void Close()
        {
            base.Close();
            if (m_requests != null)
                m_requests.Dispose();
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
                var message = SwiftTransferOperationReply.CreateSwiftTransferOperationMessage(args.Data);

                // Unknown replies are dropped and never wake a waiter.
                if (message.Actions == SwiftTransferActions.Unknown || message is SwiftTransferOperationUnknownReplyMessage)
                    return;

                byte actions = (byte)message.Actions;
                var source = (SwiftIpConnection)args.Source;

                // For a match, the reply's action byte and source bytes must equal the request's
                // adjusted action byte and route bytes. The Guid constructor needs exactly 8
                // bytes; any other length throws, and the catch below only logs it.
                var requestId = new Guid(actions, 0, 0, source.GetBytes());
                m_requests.SetWait(requestId, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        #endregion

        public SwiftTransferOperationReply Request(SwiftTransferOperationMessage request)
        {
            return Request(request, RequestRetries);
        }

        public SwiftTransferOperationReply Request(SwiftTransferOperationMessage request, byte retries)
        {
            if (request == null)
                throw new ArgumentNullException("request");

            var dataToSend = request.Render();
            if (dataToSend == null || dataToSend.Length == 0)
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, request);

            // Clears bit 6 and sets bit 7 of the action, the form under which the matching reply
            // is keyed; for example, 0x45 and 0x05 both give 0x85.
            byte actions = (byte)((byte)request.Actions & 0xBF | 0x80);
            Guid requestId = new Guid(actions, 0, 0, DeviceRoute.GetBytes());


            var start = DateTime.Now.AddMilliseconds(TimeOut);

            // Spins until the key is free, since only one request per action and route can wait at
            // a time. Closing the client ends the loop and leads to the final rejection.
            do
            {
                if (DateTime.Now > start)
                    throw new SwiftDeviceOperationRejectedException("It is impossible to put a request in the queue.", request, m_requests);

            } while (!m_requests.StartWait(requestId) && IsOpen);

            try
            {
                // retry advances only when no usable reply came: with 3 retries the request is
                // sent at most 3 times, each time waiting up to TimeOut. With 0 retries nothing is
                // sent and the final rejection is thrown.
                for (byte retry = 0; retry < retries && IsOpen;)
                {
                    SendTo(dataToSend, DeviceRoute);
                    var reply = m_requests.WaitOne(requestId, TimeOut);
                    // A reply that arrives after the client has closed counts as a missed attempt.
                    if (reply != null && IsOpen)
                    {
                        // A reply with a non-success result ends the request with an error rather
                        // than a retry.
                        if (reply.Result != SwiftTransferOperationsResult.Success)
                        {
                            throw new SwiftDeviceErrorReplyException(request, reply, this);
                        }
                        return reply;
                    }
                    
                    retry++;
                    if (retry >= retries)
                        throw new SwiftDeviceRequestTimeOutException("Request unique id : " + actions, request, this);
                }
            }
            finally
            {
                // Always frees the key so later requests with the same action and route can
                // register.
                m_requests.StopWait(requestId);
            }

            throw new SwiftDeviceOperationRejectedException("Conector state :" + Connector.State, request, this);
        }

        protected override byte NextRequestId()
        {
            // Replies are matched by the action and route Guid, so no running id is used.
            return 0;
        }

        public override SwiftDeviceInfo GetDeviceInfo()
        {
            var reply = (SwiftTransferReadReplyMessage)Request(new SwiftTransferReadMessage());

            int offset = 0;
            // Only the model block at the start of the read is parsed; the result is null if it is
            // not model info.
            var deviceInfo = CModelInfo.Parse(reply.ConfigBytes, ref offset) as CModelInfo;
            return deviceInfo != null ? deviceInfo.GetDeviceInfo() : null;
        }

        public override void SystemReset()
        {
            Request(new SwiftTransferResetMessage());
        }
        public override void UpdateFirmware(SwiftFirmware swiftFirmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var firmwareData = swiftFirmware.RawData();
            // Opening a write session yields the first key the device expects with data.
            var deviceResponse = (SwiftTransferFwOpenWriteReplyMessage)Request(new SwiftTransferFwOpenWriteMessage());
            int oldOffset = 0;
            byte key = deviceResponse.Key;
            
            // The device decides how far the image has advanced: each reply gives the next offset
            // and key, so a repeated offset resends from the same place. For example, a 1000-byte
            // image with replies at 400, 800 and 1000 reports 400/1000, 800/1000 and 1000/1000,
            // then stops. An empty image skips the loop.
            while (oldOffset < firmwareData.Length)
            {
                var deviceResponseFw = (SwiftTransferFwWriteReplyMessage)Request(
                    new SwiftTransferFwWriteMessage(firmwareData, oldOffset, key));
                oldOffset = deviceResponseFw.Offset;
                key = deviceResponseFw.Key;
                if (progress != null)
                    progress.Report(new SwiftProgressEventArgs(firmwareData.Length, oldOffset));
            }

            // Closing the session sends the whole image and the final offset; a reset follows.
            Request(new SwiftTransferFwCloseWriteMessage(firmwareData, oldOffset));
            SystemReset();
        }
        
        #region Public configuration members

        public override void WriteConfiguration(DeviceConfiguration configuration, IProgress<SwiftProgressEventArgs> progress)
        {
            using (var memoryStream = new MemoryStream())
            {
                configuration.Render(memoryStream);
                // The whole rendered configuration goes out in one write request, with no chunking
                // and no progress reports.
                var request = new SwiftTransferWriteMessage(memoryStream.ToArray());
                Request(request);
            }
        }

        public override DeviceConfiguration ReadConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            var reply = (SwiftTransferReadReplyMessage)Request(new SwiftTransferReadMessage());

            int offset = 0;
            // The model block is parsed first and advances offset, so the configuration is parsed
            // from the bytes after it and is told which model it belongs to. An unrecognized model
            // block gives null.
            var modelAndLicense = CModelInfo.Parse(reply.ConfigBytes, ref offset) as CModelInfo;
            if (modelAndLicense != null)
            {
                var configuration = DeviceConfiguration.Parse(modelAndLicense, reply.ConfigBytes, offset);
                configuration.DeviceInformation = modelAndLicense;
                return configuration;
            }

            return null;
        }

        #endregion
    }
}
