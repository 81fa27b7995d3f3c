/*
 * Client for a device reached through an XCMP-over-TCP connector, addressed by the route the
 * connector reports for XnlDeviceTypes.RfPa, with device-management requests sent through the
 * XnlDeviceTypes.Radio route. Open looks the route up and queries the device state and versions.
 * The route is refreshed whenever the connector publishes a new system map, so IsOpen follows its
 * presence. Device operations go to the cached route, while version and management queries resolve
 * routes on each call. Incoming data is filtered by source port before the base client sees it.
 */
using System;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Messages.Mototrbo.Location;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftObXcmpTcpClient : SwiftClient
    {
        private const string c_swiftIdOld = "Swift";
        private const string c_swiftId = "RalreNex";
        /// <summary>
        /// Cached RfPa route, set by Open and by each system-map update; null makes IsOpen false
        /// and makes both Send overloads throw.
        /// </summary>
        private SwiftXnlEndPoint m_deviceRoute;
        private readonly SwiftXcmpTcpConnector m_xcmpConnector;
        /// <summary>
        /// Signalled by the status handler in ObRebootByRadioAndWait; it is auto-reset, so each
        /// successful wait consumes one signal.
        /// </summary>
        private readonly AutoResetEvent m_waitDevice = new AutoResetEvent(false);

        public SwiftObXcmpTcpClient(ref SwiftXnlTcpConnection connection, int maxMessageSize, int timeout)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");

            // The connection is passed on by ref, so any replacement made by
            // SwiftXcmpTcpConnector.Create reaches the caller.
            m_xcmpConnector = SwiftXcmpTcpConnector.Create(ref connection);

            MaxMessageSize = maxMessageSize;
            TimeOut = timeout;
        }

        /// <summary>
        /// Replaces the base Connector with the XCMP connector created in the constructor.
        /// </summary>
        public override SwiftConnector Connector
        {
            get { return m_xcmpConnector; }
        }

        protected internal SwiftXcmpTcpConnector XcmpConnector
        {
            get { return m_xcmpConnector; }
        }

        public override bool IsOpen
        {
            get { return base.IsOpen && m_deviceRoute != null; }
        }

        public DeviceStates DeviceState { get; private set; }

        public string ObFwVersion { get; protected set; }

        public string ObHwVersion { get; protected set; }

        protected override Guid MakeRequestId(Messages.SwiftV2.Messages.SwiftDeviceOperationMessage message)
        {
            // Packs the message id with the 8 route bytes that the Guid(int, short, short, byte[])
            // constructor requires, so the same id over different routes yields different request
            // ids; a byte array of any other length throws ArgumentException.
            return new Guid(message.MessageId, 0, 0, m_deviceRoute.GetBytes());
        }

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }

            // Subscribed before the first lookup so that later system-map changes keep
            // m_deviceRoute current; Close removes it.
            m_xcmpConnector.SysMapUpdated += XcmpOnSysMapUpdated;

            var result = UpdateDeviceRoute();
            if (result)
            {
                DeviceState = RequestObState();

                // An unknown state or RpOnlyBootMode reports failure without calling Close, so the
                // connector and the subscription stay until Close runs.
                if (DeviceState == DeviceStates.Unknown || DeviceState == DeviceStates.RpOnlyBootMode)
                    return false;

                // Both version calls throw if the RfPa route has gone or if the reply is not a
                // VersionInformationReplyMessage.
                GetObFwVersion();
                GetObHwVersion();
            }

            return result;
        }

        protected override void Close(CloseReason reason)
        {
            // Undoes the subscription made in Open; removing a handler that was never added is a
            // no-op for .NET events.
            m_xcmpConnector.SysMapUpdated -= XcmpOnSysMapUpdated;
            base.Close(reason);
        }

        protected virtual void XcmpOnSysMapUpdated(object sender, XnlSysMapInfo[] args)
        {
            UpdateDeviceRoute();
        }

        private bool UpdateDeviceRoute()
        {
            m_deviceRoute = m_xcmpConnector.GetRoute(XnlDeviceTypes.RfPa);
            return m_deviceRoute != null;
        }


        /// <summary>
        /// Resolves the Radio route on every call instead of using m_deviceRoute, sends the request
        /// there and returns the connector's reply; a missing route throws
        /// SwiftDeviceConnectorException.
        /// </summary>
        public XcmpReplyMessage RequestToRadio(XcmpMessage request)
        {
            SwiftXnlEndPoint dest = m_xcmpConnector.GetRoute(XnlDeviceTypes.Radio);
            if (dest == null)
                throw new SwiftDeviceConnectorException("Master device not found", this);

            request.DestAddress = dest.XnlEndPoint;
            return m_xcmpConnector.Request(request);
        }

        /// <summary>
        /// Same as RequestToRadio, but resolves the RfPa route afresh on each call.
        /// </summary>
        public virtual XcmpReplyMessage Request(XcmpMessage request)
        {
            SwiftXnlEndPoint dest = m_xcmpConnector.GetRoute(XnlDeviceTypes.RfPa);
            if (dest == null)
                throw new SwiftDeviceConnectorException("Optional board not found", this);

            request.DestAddress = dest.XnlEndPoint;
            return m_xcmpConnector.Request(request);
        }


        public override void Send(SwiftDeviceOperationRequest message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            // Checks run in order: null message, missing route, then IsOpen, which also requires
            // the base client to be open.
            if (m_deviceRoute == null)
                throw new ArgumentNullException("m_deviceRoute");

            if (!IsOpen)
                throw new SwiftDeviceConnectorNotOpenedException(this);

            // Negative ids are replaced by NextRequestId(); zero and above are sent unchanged.
            if (message.MessageId < 0)
                message.MessageId = NextRequestId();

            byte[] data = message.Render();
            if (data == null || data.Length == 0)
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, message);

            m_xcmpConnector.SendTo(data, m_deviceRoute);
        }

        public void Send(TriggeredLocationReportNoConst lrrpReport)
        {
            if (m_deviceRoute == null)
                throw new ArgumentNullException("m_deviceRoute");

            // Wraps the rendered LRRP report in a UDP data session request addressed to the RfPa
            // route, with the IP data protocol, the IPv6 unicast address type, IPAddress.Any and
            // port 4001.
            var message = new DataSessionRequestMessage(XnlProtocolTypes.Udp);
            message.Data = lrrpReport.Render();
            message.DestAddress = m_deviceRoute.XnlEndPoint;
            message.DataProtocol = DataProtocol.Ip;
            message.AddressType = XcmpAddressTypes.IpV6Unicast;
            message.Address = System.Net.IPAddress.Any;
            message.Port = 4001;

            m_xcmpConnector.Send(message);
        }


        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            // Sources must be SwiftIpConnection; any other type throws InvalidCastException here.
            var swiftIpConnection = (SwiftIpConnection)args.Source;

            // Data from the five listed ports passes; from any other port it passes only on port
            // 8002 with address IPAddress.Any. So 8002 from IPAddress.Any is kept, but 8002 from a
            // real address, or 5000 from anywhere, is dropped.
            if (swiftIpConnection.Port != 4004 && // CMAS
                swiftIpConnection.Port != 4069 && // DM messages
                swiftIpConnection.Port != 44004 && // HID
                swiftIpConnection.Port != 4104 && // Wi-Fi
                swiftIpConnection.Port != 20012) // Push-To-Test
                if (!swiftIpConnection.Address.Equals(System.Net.IPAddress.Any) || // LRRP to radio
                    swiftIpConnection.Port != 8002) // LRRP to swift
                    return;

            base.ProcessDataReceived(swiftConnector, args);
        }

        public override SwiftDeviceInfo GetDeviceInfo()
        {
            // Always refreshes the hardware version first; the firmware version is refetched only
            // when the hardware string does not match.
            GetObHwVersion();

            SwiftDeviceInfo device;
            // The hardware string may start with either the current or the older id, while the
            // firmware check below accepts only the current one; anything else goes to the
            // bootloader client's GetDeviceInfo along with both version strings.
            if (ObHwVersion != null && (ObHwVersion.StartsWith(c_swiftId) || ObHwVersion.StartsWith(c_swiftIdOld)))
            {
                device = base.GetDeviceInfo();
            }
            else
            {
                GetObFwVersion();
                device = ObFwVersion != null && ObFwVersion.StartsWith(c_swiftId)
                    ? base.GetDeviceInfo()
                    : Devices.Gob.GobBootloaderXcmpTcpClient.GetDeviceInfo(this, ObFwVersion, ObHwVersion);
            }

            // Both versions are appended on every path; on the first path ObFwVersion is whatever
            // the last GetObFwVersion call stored, possibly null.
            device.AdditionalInfo.Add(ObFwVersion);
            device.AdditionalInfo.Add(ObHwVersion);
            return device;
        }

        public string GetObFwVersion()
        {
            // Asks the RfPa device for HwFactoryBootMode information and caches in ObFwVersion the
            // string decoded from the start of the reply payload.
            var versionInformation = new VersionInformationRequestMessage();
            versionInformation.InformationType = VersionInformationType.HwFactoryBootMode;
            var reply = (VersionInformationReplyMessage)Request(versionInformation);
            ObFwVersion = VersionInformationReplyMessage.GetString(reply.Payload, 0);
            return ObFwVersion;
        }

        public string GetObHwVersion()
        {
            var versionInformation = new VersionInformationRequestMessage();
            // Same query with the OptionBoard information type, cached in ObHwVersion.
            versionInformation.InformationType = VersionInformationType.OptionBoard;
            var reply = (VersionInformationReplyMessage)Request(versionInformation);
            ObHwVersion = VersionInformationReplyMessage.GetString(reply.Payload, 0);
            return ObHwVersion;
        }

        public DeviceStates ObBootMode(bool on)
        {
            // A device id of 0 means the connector knows no RfPa device; the boot-mode request
            // itself goes through the Radio route and returns the state given in the reply.
            var deviceType = m_xcmpConnector.GetDeviceId(XnlDeviceTypes.RfPa);
            if (deviceType == 0) { throw new SwiftDeviceConnectorException("Optional board not found", this); }

            DeviceManagementFunctions dmfRequest = on ? DeviceManagementFunctions.BootOnRequest : DeviceManagementFunctions.BootOffRequest;
            return ((DeviceManagementReplyMessage)RequestToRadio(new DeviceManagementRquestMessage(dmfRequest, deviceType))).DeviceState;
        }

        public DeviceStates RequestObState()
        {
            var deviceType = m_xcmpConnector.GetDeviceId(XnlDeviceTypes.RfPa);
            // Unlike ObBootMode and ObRebootByRadio, a missing device yields Unknown instead of
            // throwing, which lets Open treat it as a failed open.
            if (deviceType == 0)
            {
                DeviceState = DeviceStates.Unknown;
                return DeviceStates.Unknown;
            }

            var reply =
                (DeviceManagementReplyMessage)
                    RequestToRadio(new DeviceManagementRquestMessage(DeviceManagementFunctions.Status, deviceType));
            DeviceState = reply.DeviceState;
            return DeviceState;
        }

        public DeviceStates ObRebootByRadio()
        {
            var deviceType = m_xcmpConnector.GetDeviceId(XnlDeviceTypes.RfPa);
            if (deviceType == 0) { throw new SwiftDeviceConnectorException("Optional board not found", this); }

            return
                ((DeviceManagementReplyMessage)
                    RequestToRadio(new DeviceManagementRquestMessage(DeviceManagementFunctions.Reboot, deviceType))).DeviceState;
        }

        public void RebootRadio()
        {
            // The shutdown request asks for no acknowledgement and is force-posted on the XNL
            // connector; the client closes right after without awaiting any reply.
            var request = new ShutDownRequestMessage();
            request.ShutDownOperation = ShutDownOperations.Reboot;
            request.NeedAck = false;

            m_xcmpConnector.XnlConnector.PostMessageForce(request);

            Close();
        }

        // to wait when radio has rebooted
        public bool ObRebootByRadioAndWait() {
            // Signals m_waitDevice only when an RfPa device reports NORMAL_MODE; status changes
            // from other devices are ignored.
            SwiftXcmpTcpConnector.DevieStausEventHandler handler = delegate(SwiftConnector sender, DeviceStatusInfo e) {
                                                                                                                         if (e.DeviceType == XnlDeviceTypes.RfPa && e.DeviceStatus == XnlDeviceStatuses.NORMAL_MODE) {
                                                                                                                             m_waitDevice.Set();
                                                                                                                         }
                                                                                                                       };

            // Throws if no RfPa device is known, in which case no handler is attached.
            ObRebootByRadio();
            try
            {
                m_xcmpConnector.DeviceStatusChanged += handler;

                // Up to three waits of HandshakeTimeOut + TimeOut each. A wait counts only if the
                // device reported NORMAL_MODE and its route is back; otherwise the next wait
                // starts, and after the third the method returns false.
                for (int i = 0; i < 3; i++)
                {
                    if (m_waitDevice.WaitOne(m_xcmpConnector.HandshakeTimeOut + TimeOut) && m_xcmpConnector.GetRoute(XnlDeviceTypes.RfPa) != null)
                        return true;
                }
            }
            finally
            {
                // Detaches the handler on every exit, whether the wait succeeded, timed out or
                // threw.
                m_xcmpConnector.DeviceStatusChanged -= handler;
            }
            return false;
        }
    }
}
