/*
 * Connects to one HID device given by its system path. On first subscription Open creates a
 * SpecifiedDevice and wires its data and removal events. Incoming reports are forwarded as HID
 * event args that carry the data type, and Send writes control commands. Device removal, loss of
 * subscribers or Dispose leads to Close, which unhooks and disposes the device and raises
 * Disconnected once.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors
{
    /// <summary>
    /// Controls HID device by SystemPath.
    /// </summary>
    public class SwiftHidConnector : SwiftConnector
    {
        private readonly SwiftHidConnection m_localConnection;
        private SpecifiedDevice m_hidDevice;

        /// <summary>
        /// Creates HID connector bound to the device defined in connection.
        /// </summary>
        /// <param name="localConnection">Defines HID device.</param>
        protected internal SwiftHidConnector(SwiftHidConnection localConnection)
        {
            if (localConnection == null) throw new ArgumentNullException(nameof(localConnection));            

            // Timeouts are in milliseconds: 2000 for the handshake, 500 for ordinary operations.
            HandshakeTimeOut = 2000;
            TimeOut = 500;
            m_localConnection = localConnection;
        }

        /// <summary>
        /// Represents HID device.
        /// </summary>
        public override SwiftConnection Connection => m_localConnection;

        public override int MaxMessageSize => 1488;

        /// <summary>
        /// Instantiates connector object.
        /// </summary>
        /// <returns>True when opened.</returns>
        protected override bool Open()
        {
            // A new device object is created on each open, since Close disposes the previous one
            // and sets the field to null.
            m_hidDevice = new SpecifiedDevice();
            // Handlers are attached before Initialise so no report or removal notice arriving
            // during start-up is missed.
            m_hidDevice.DataReceived += HidDeviceOnDataReceived;
            m_hidDevice.DeviceRemoved += HidDeviceOnOnDeviceRemoved;
            if (m_hidDevice.Initialise(m_localConnection.HidSysPath))
            {
                ConnectorState = (int)ConnectorStates.Working;
                return true;
            }
            // On failure the base event accessor calls Close. The state is still Connecting there,
            // so Close disposes this half-initialised device and raises Disconnected.
            return false;
        }

        private void HidDeviceOnOnDeviceRemoved(object sender, EventArgs eventArgs)
        {
            Close(CloseReason.DeviceRemoved);
        }

        /// <summary>
        /// Closes connector object.
        /// </summary>
        protected override void Close(CloseReason closeReason)
        {
            // Only the call that moves the state away from something other than Closed tears down;
            // a removal notice racing an unsubscribe therefore disposes the device and raises
            // Disconnected once.
            if (Interlocked.Exchange(ref ConnectorState, (int) ConnectorStates.Closed) != (int) ConnectorStates.Closed)
            {
                if (m_hidDevice != null)
                {
                    // Handlers are removed before Dispose so the disposed device cannot call back
                    // into this connector.
                    m_hidDevice.DataReceived -= HidDeviceOnDataReceived;
                    m_hidDevice.DeviceRemoved -= HidDeviceOnOnDeviceRemoved;
                    m_hidDevice.Dispose();
                    m_hidDevice = null;
                }

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        /// <summary>
        /// Sends the packet via HID connection.
        /// </summary>
        /// <param name="data">Target packet.</param>
        public override void Send(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            // Checked without the base lock; a connector that is closing can still fail inside
            // SendData.
            if (ConnectorState != (int) ConnectorStates.Working)
                throw new SwiftDeviceConnectorNotOpenedException(this);


            // SendData reports failure as -1, which is turned into an I/O exception naming this
            // connector.
            if ((m_hidDevice.SendData(data, DataType.ControlCommand)) == -1)
                throw new SwiftDeviceIoException(this);
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            throw new NotSupportedException();
        }

        private void HidDeviceOnDataReceived(object sender, DataReceivedEventArgs args)
        {
            // The connection passed as source is always this connector's own connection.
            OnDataRecevied(new HidConnectorDataRecievedEventArgs(args.Data, m_localConnection, args.HidDataType));
        }

        /// <summary>
        /// Returns a shared connector for the connection or creates a new one.
        /// </summary>
        /// <param name="connection">Defines HID device.</param>
        public static SwiftHidConnector Create(SwiftHidConnection connection)
        {
            lock (AllocatedConnectors)
            {
                // The cast assumes any reusable connector found for a HID connection is a HID
                // connector.
                var connector = (SwiftHidConnector)LookupConnecotr(connection);
                if (connector == null)
                {
                    connector = new SwiftHidConnector(connection);
                    AllocatedConnectors.Add(connector);
                }
                return connector;
            }
        }
    }
}
