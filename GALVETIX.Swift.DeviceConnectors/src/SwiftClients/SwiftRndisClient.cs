/*
 * Client that reaches one peripheral behind a radio over an RNDIS link, carrying XCMP over a TCP
 * connector. Open finds the peripheral's route in the connector's system map and subscribes to map
 * updates, so the route is refreshed whenever the map changes; Close removes that subscription. On
 * top of this it sends XCMP requests to a chosen peripheral, posts GPS fixes to the accessory, and
 * waits for the peripheral to appear. It also asks device management to put the option board in or
 * out of boot mode, or to reboot it.
 */
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Proto.Util;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement;

#pragma warning disable 168
// ReSharper disable EmptyNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System;

    public class SwiftRndisClient : SwiftRemoteClient
    {
        private readonly XnlDeviceTypes m_targetPeripheral;
        private readonly AutoResetEvent m_waitDevice = new AutoResetEvent(false);

        #region Constructors

        public SwiftRndisClient(ref SwiftIpLocalConnection connection, Int32 maxMessageSize, Int32 timeout, XnlDeviceTypes targetPeripheralPeripheral)
        {
            if (targetPeripheralPeripheral == XnlDeviceTypes.NotPresent)
                throw new ArgumentOutOfRangeException("targetPeripheralPeripheral", targetPeripheralPeripheral, "");
            if (connection == null)
                throw new ArgumentNullException("connection");

            // Runs before the connector is created so the connector gets the final port; because
            // the parameter is ref, the caller sees the change too.
            SetupConnection(ref connection);
            Connector = SwiftXcmpTcpConnector.Create(connection);
            m_targetPeripheral = targetPeripheralPeripheral;
            MaxMessageSize = maxMessageSize;
            TimeOut = timeout;
        }

        protected SwiftXcmpTcpConnector XcmpConnector
        {
            get { return (SwiftXcmpTcpConnector)Connector; }
        }
        #endregion

        public static void SetupConnection(ref SwiftIpLocalConnection connection)
        {
            // A port of 0 means the default 8002: an address with port 0 becomes the same address
            // on 8002, and any other port is kept.
            if (connection.Port == 0)
            {
                connection = new SwiftIpLocalConnection(connection.Address, 8002);
            }
        }

        #region SwiftClient Overriden members

        public override bool Open()
        {
            if (!base.Open())
                return false;

            XcmpConnector.SysMapUpdated += XcmpOnSysMapUpdated;
            // Returns false when the peripheral is not yet mapped, but the client stays open and
            // subscribed, so a later map update can still set the route.
            return UpdateDeviceRoute();
        }
        
        public override void Close()
        {
            // Unsubscribed before closing so no map update refreshes the route after close.
            XcmpConnector.SysMapUpdated -= XcmpOnSysMapUpdated;
            base.Close();
        }

        #endregion

        protected virtual void XcmpOnSysMapUpdated(object sender, XnlSysMapInfo[] args)
        {
            UpdateDeviceRoute();
        }

        private bool UpdateDeviceRoute()
        {
            // Get Tracker address from xcmp connector
            DeviceRoute = XcmpConnector.GetRoute(m_targetPeripheral);

            // DeviceRoute is left null when the peripheral is absent.
            return (DeviceRoute != null);
        }

        #region Public members

        public void Send(XcmpMessage message)
        {
            XcmpConnector.Send(message);
        }

        public XcmpReplyMessage Request(XcmpMessage request)
        {
            return XcmpConnector.Request(request);
        }

        public XcmpReplyMessage Request(XcmpMessage request, XnlDeviceTypes deviceType)
        {
            var route = XcmpConnector.GetRoute(deviceType);
            if (route == null)
                throw new InvalidOperationException(String.Format("Device {0} was not found", deviceType));

            // The route's XNL end point is written into the caller's message, so the message stays
            // addressed to that device afterward.
            request.DestAddress = route.XnlEndPoint;
            return XcmpConnector.Request(request);
        }

        public override void PostGpsPoint(GPSData gps, DateTime dateTime)
        {
            var gpsData = SwiftGpsEmulationCommands.GpsToRadio(gps, dateTime);

            var accessoryRoute = XcmpConnector.GetRoute(XnlDeviceTypes.Accessories);
            if (accessoryRoute == null)
                throw new InvalidOperationException(String.Format("Device {0} was not found", XnlDeviceTypes.Accessories));

            // Sent one-way as a data session to the accessory on port 4001 as NMEA over UDP; no
            // reply is awaited.
            var gpsDataRequest = new DataSessionRequestMessage(XnlProtocolTypes.DataRead)
            {
                Data = gpsData,
                DestAddress = accessoryRoute.XnlEndPoint,
                DataProtocol = DataProtocol.Undefined,
                AddressType = XcmpAddressTypes.NmeaUdp,
                Address = System.Net.IPAddress.Any,
                Port = 4001
            };

            XcmpConnector.Send(gpsDataRequest);
        }

        internal bool WaitXnlDevice()
        {
            SwiftXnlConnector.SysMapUpdatedEventHandler eventHandler =
                (sender, args) =>
                {
                    foreach (var xnlSysMapInfo in args)
                    {
                        if (xnlSysMapInfo.DeviceType == m_targetPeripheral)
                        {
                            m_waitDevice.Set();
                        }
                    }
                };

            try
            {

                XcmpConnector.SysMapUpdated += eventHandler;
                // Up to three waits of TimeOut each, so a TimeOut of 200 gives at most about 600
                // of waiting before returning false. A signal counts only if the route is then
                // found, and a signal left set from an earlier call can end the first wait at
                // once.
                for (var i = 0; i < 3; i++)
                {
                    if (!m_waitDevice.WaitOne(TimeOut))
                        continue;

                    var route = XcmpConnector.GetRoute(m_targetPeripheral);
                    if (route != null)
                        return true;
                }
            }
            finally
            {
                // Removed in every case so the lambda stops setting the event after return.
                XcmpConnector.SysMapUpdated -= eventHandler;
            }

            return false;
        }
        #endregion
        #region Public serial commands
        internal void ObBootMode(bool on)
        {
            var deviceId = XcmpConnector.GetDeviceId(XnlDeviceTypes.Accessories);
            // An id of 0 from the connector means no accessory board is mapped.
            if (deviceId == 0)
            {
                throw new SwiftDeviceConnectorException("Optional board is not found", this);
            }

            var request = new DeviceManagementRquestMessage(on
                ? DeviceManagementFunctions.Ob_SetBootMode
                : DeviceManagementFunctions.Ob_ResetBootMode,
                deviceId);

            // The command goes to the device management peripheral and names the board by its id;
            // it throws if device management is not mapped.
            Request(request, XnlDeviceTypes.DeviceManagement);
        }
        internal void ObRebootByRadio()
        {
            var deviceId = XcmpConnector.GetDeviceId(XnlDeviceTypes.Accessories);
            if (deviceId == 0)
            {
                throw new SwiftDeviceConnectorException("Optional board is not found", this);
            }

            var request = new DeviceManagementRquestMessage(DeviceManagementFunctions.Ob_RebootOptionBoardByRadio, deviceId);

            Request(request, XnlDeviceTypes.DeviceManagement);
        }

        #endregion
    }

}
