/*
 * Exposes a serial port as a connector. Open builds a SerialPortFile from the connection's serial
 * name and baud rate, hooks its DataReceived event and marks the connector opened. Each byte chunk
 * the port delivers is raised as a data-received event tagged with this connector's own
 * connection. Send writes whole buffers only while the connector is opened. Close tears down once
 * and raises a disconnected event. Create hands out one shared instance per connection.
 */
using System;
using System.IO.Ports;
using System.Threading;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    public class SwiftSerialConnectorF : SwiftConnector
    {
        private readonly SwiftSerialConnection m_localConnection;
        /// <summary>
        /// Stays null until Open runs, which is why Close checks it before detaching and disposing.
        /// </summary>
        private volatile SerialPortFile m_serialPort;

        public SwiftSerialConnectorF([NotNull] SwiftSerialConnection localConnection)
        {
            m_localConnection = localConnection;

            if (m_localConnection == null)
            {
                throw new ArgumentNullException(nameof(localConnection));
            }

            TimeOut = 500;
            HandshakeTimeOut = 500;
        }

        public override SwiftConnection Connection => m_localConnection;

        /// <summary>
        /// Only reported; Send does not check data length against it.
        /// </summary>
        public override int MaxMessageSize => 1024;

        protected override bool Open()
        {
            m_serialPort = new SerialPortFile(m_localConnection.SerialName, (int)m_localConnection.Baudrates);
            // Close detaches this same handler before disposing, so no data event follows
            // teardown.
            m_serialPort.DataReceived += serial_port_data_received;

            ConnectorState = (int)ConnectorStates.Opened;

            return true;
        }

        private void serial_port_data_received(object sender, byte[] bytes)
        {
            OnDataRecevied(new ConnectorDataRecievedEventArgs(bytes, m_localConnection));
        }

        protected override void Close(CloseReason closeReason)
        {
            // The atomic swap lets only the first caller that moves the state to Closed dispose
            // the port and raise the event; repeated or concurrent calls do nothing. It also makes
            // Send reject writes from then on.
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != (int)ConnectorStates.Closed)
            {
                try
                {
                    if (m_serialPort != null)
                    {
                        m_serialPort.DataReceived -= serial_port_data_received;
                        m_serialPort.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Disposal errors are only traced, so the disconnected event below is still
                    // raised.
                    System.Diagnostics.Trace.TraceError("{0}.Close({2}). Exception: {1}", this, ex, closeReason);
                }

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        public override void Send(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (ConnectorState != (int)ConnectorStates.Opened)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            try
            {
                m_serialPort.Write(data);
            }
            catch (Exception ex)
            {
                // Any port failure reaches callers as SwiftDeviceIoException, with the original as
                // inner exception.
                throw new SwiftDeviceIoException("Exception occurred", ex, this);
            }
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates serial connector.
        /// </summary>
        public static SwiftSerialConnectorF Create(SwiftSerialConnection connection)
        {
            // The lock makes lookup and add one step, so concurrent calls for the same connection
            // get a single instance.
            lock (AllocatedConnectors)
            {
                // If the lookup returns a connector of another type, this cast throws
                // InvalidCastException.
                var connector = (SwiftSerialConnectorF)LookupConnecotr(connection);

                if (connector == null)
                {
                    connector = new SwiftSerialConnectorF(connection);
                    AllocatedConnectors.Add(connector);
                }

                return connector;
            }
        }
    }
}
