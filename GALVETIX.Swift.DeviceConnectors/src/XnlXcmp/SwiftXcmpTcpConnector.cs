/*
 * XCMP connector that reaches a device over TCP. The constructor validates the endpoint and builds
 * a TCP connector wrapped in an XNL connector. Open hooks the XNL events and waits for a device
 * init StatusInfo broadcast from the master before it marks the connector opened. The XNL system
 * map, refreshed through SysMapUpdated, supplies XNL addresses for GetRoute and device numbers for
 * GetDeviceId. Create shares connectors per connection and reuses an allocated one when it finds
 * one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Protocols.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    public class SwiftXcmpTcpConnector : SwiftXcmpConnector
    {
        public delegate void DevieStausEventHandler(SwiftConnector sender, DeviceStatusInfo args);

        /// <summary>
        /// Set by a StatusInfo broadcast from the master; it exists only while Open is waiting and
        /// is null otherwise.
        /// </summary>
        private AutoResetEvent m_waitConnect;
        private readonly SwiftXnlTcpConnection m_connection;
        private readonly SwiftMototrboXnlConnector m_xnlConnector;
        /// <summary>
        /// Fixed IP port for each peripheral device type, used by GetRoute; device types missing
        /// here get no route.
        /// </summary>
        private readonly Dictionary<XnlDeviceTypes, ushort> m_xnlPerepherialPorts =
            new Dictionary<XnlDeviceTypes, ushort>()
            {
                {XnlDeviceTypes.RadioConventionalRepeater, XcmpDefaultPort},
                {XnlDeviceTypes.MobilePortableRadio, XcmpDefaultPort},
                {XnlDeviceTypes.RadioNetworkInterfaceIp, (ushort) 4069}, //pertains to iptable rule: Enhance_FwdToIpMiddlareware
                {XnlDeviceTypes.MobileCps, (ushort) 4004}
            };


        public event SwiftXnlConnector.SysMapUpdatedEventHandler SysMapUpdated;
        public event DevieStausEventHandler DeviceStatusChanged;

        public override SwiftConnection Connection => m_connection;

        protected internal override SwiftXnlConnector XnlConnector => m_xnlConnector;

        protected SwiftXcmpTcpConnector(SwiftXnlTcpConnection endPoint)
        {
            if (endPoint == null) throw new ArgumentNullException("endPoint");
            // Any and None cannot be connected to, and port 0 is rejected; Create fills in the
            // default port before calling here.
            if (endPoint.Address.Equals(IPAddress.Any) || endPoint.Address.Equals(IPAddress.None))
                throw new ArgumentOutOfRangeException("endPoint", endPoint,
                    "Socket can not be connected to Any or Broadcast");
            if (endPoint.Port == 0)
                throw new ArgumentOutOfRangeException("endPoint", endPoint, "Port can not be 0.");
            m_connection = endPoint;
            var xcmpConn = new SwiftTcpConnector(endPoint);
            m_xnlConnector = new SwiftMototrboXnlConnector(xcmpConn);
            // The XNL timeout grows by 1000 plus the TCP connector's timeout, and the overall
            // TimeOut covers every retry. For example, a base of 2000, a TCP timeout of 3000 and 3
            // retries give 6000 per try and 18000 in total.
            m_xnlConnector.Timeout += 1000; //timeout for just the radio to send the packet up to the wire.
            m_xnlConnector.Timeout += (uint)xcmpConn.TimeOut;
            TimeOut = (int)m_xnlConnector.Timeout * m_xnlConnector.Retries;
            // Open passes this value to WaitOne as the handshake wait.
            HandshakeTimeOut = 5000;
        }

        protected override bool Open()
        {
            // An ObjectDisposedException on the open path is swallowed, and Open then returns
            // false.
            try
            {
                // A fresh session table for each open, so ids from an earlier connection are not
                // carried over.
                Sessions = new Dictionary<byte, XcmpDataSession>();
                // Handlers are attached before the XNL connector opens, so the init broadcasts of
                // the handshake reach ProcessDevinitsMessage.
                m_xnlConnector.SysMapUpdated += XnlConnectorOnSysMapUpdated;
                m_xnlConnector.Disconnected += XnlConnectorOnDisconnected;
                m_xnlConnector.DataReceived += XnlConnectorOnDataReceived;
                m_waitConnect = new AutoResetEvent(false);
                // Opened only if the XNL connector opens and the master's StatusInfo arrives
                // within HandshakeTimeOut. m_waitConnect is checked because Close can set it to
                // null in the meantime.
                if (m_xnlConnector.Open() && m_waitConnect != null && m_waitConnect.WaitOne(HandshakeTimeOut))
                {
                    ConnectorState = (int)ConnectorStates.Opened;
                    return true;
                }
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                // The event is released in every case; a StatusInfo that arrives later finds it
                // null and skips Set.
                m_waitConnect?.Close();
                m_waitConnect = null;
            }
            return false;
        }

        protected override void Close(CloseReason reason)
        {
            // Only SysMapUpdated is unhooked here, because the base Close removes the other
            // handlers.
            m_xnlConnector.SysMapUpdated -= XnlConnectorOnSysMapUpdated;             
            m_waitConnect?.Dispose();
            m_waitConnect = null;
            base.Close(reason);
        }

        public override int MaxMessageSize => int.MaxValue;


        /// <summary>
        /// Returns the first system map entry of the given type as an endpoint with its XNL
        /// address, IPAddress.Any and the fixed port for that type; for example, a MobileCps entry
        /// at XNL address 7 gives XNL 7 and port 4004. Returns null when the type has no port,
        /// there is no system map, or no entry matches.
        /// </summary>
        public SwiftXnlEndPoint GetRoute(XnlDeviceTypes xnlDeviceType)
        {
            if (m_xnlPerepherialPorts.ContainsKey(xnlDeviceType) && m_xnlConnector.SysMap != null)
            {
                foreach (var sysMapInfo in m_xnlConnector.SysMap)
                {
                    if (sysMapInfo.DeviceType == xnlDeviceType)
                        return new SwiftXnlEndPoint(sysMapInfo.Address, IPAddress.Any,
                            m_xnlPerepherialPorts[xnlDeviceType], XnlProtocolTypes.Ip);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the device number of the first system map entry of the given type, or 0 when
        /// none matches. It needs an opened connector and a received system map.
        /// </summary>
        public byte GetDeviceId(XnlDeviceTypes xnlDeviceType)
        {
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);

            if (m_xnlConnector.SysMap == null)
                throw new SwiftDeviceConnectorException("Sys map is empty", this);

            foreach (var sysMapInfo in m_xnlConnector.SysMap)
            {
                if (sysMapInfo.DeviceType == xnlDeviceType)
                    return sysMapInfo.DeviceNumber;
            }
            return 0;
        }

        protected virtual void XnlConnectorOnSysMapUpdated(object sender, XnlSysMapInfo[] args)
        {
            SysMapUpdated?.Invoke(this, args);
        }

        protected override void ProcessDevinitsMessage(DeviceInitStatusBroadcastMessage devInitStatusMsg)
        {
            // Only broadcasts from the master XNL address take part in the handshake; all others
            // are ignored.
            if (devInitStatusMsg.SourceAddress != m_xnlConnector.MasterXnlAddress)
                return;
            switch (devInitStatusMsg.InitType)
            {
                case DeviceInitType.VersionAndStatus:
                    // Acknowledges by echoing the received version back to the master with the
                    // same init type.
                    var ack = new DeviceInitStatusBroadcastMessage();
                    ack.DestAddress = m_xnlConnector.MasterXnlAddress;
                    ack.Version = devInitStatusMsg.Version;
                    ack.InitType = DeviceInitType.VersionAndStatus;
                    m_xnlConnector.PostMessage(ack);
                    break;
                case DeviceInitType.StatusInfo:
                    // Releases a waiting Open; outside Open the event is null and nothing is set.
                    if (m_waitConnect != null)
                        m_waitConnect.Set();
                    if (!devInitStatusMsg.IsEnhancedPortfolio)
                    {
                        //its done.
                        //we need to be initialized to this status. 
                        if (devInitStatusMsg.DestAddress == 0)
                            DeviceStatusChanged?.Invoke(this, new DeviceStatusInfo
                            {
                                DeviceType = XnlDeviceTypes.MobileCps,
                                DeviceStatus = XnlDeviceStatuses.Enable
                            });
                        return;
                    }
                    break;
                case DeviceInitType.StatusChanged:
                    // Forwards the status carried by the broadcast as it is.
                    DeviceStatusChanged?.Invoke(this, devInitStatusMsg.DeviceStatus);
                    break;

                default:
                    Trace.TraceWarning("Unknown init status.\n{0}", devInitStatusMsg.Dump());
                    break;
            }
        }

        /// <summary>
        /// A port of 0 is replaced by a clone that uses XcmpDefaultPort, and the new connection is
        /// written back to the caller through ref. Under the AllocatedConnectors lock an existing
        /// connector for the connection is reused; otherwise a new one is created and registered,
        /// so concurrent callers share one connector per connection.
        /// </summary>
        public static SwiftXcmpTcpConnector Create(ref SwiftXnlTcpConnection connection)
        {
            if (connection.Port == 0)
                connection = connection.Clone(XcmpDefaultPort);
            lock (AllocatedConnectors)
            {
                var connector = (SwiftXcmpTcpConnector)LookupConnecotr(connection);
                if (connector == null)
                {
                    connector = new SwiftXcmpTcpConnector(connection);
                    AllocatedConnectors.Add(connector);
                }
                return connector;
            }
        }
    }
}
