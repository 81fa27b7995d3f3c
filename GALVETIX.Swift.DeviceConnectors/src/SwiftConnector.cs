/*
 * Base type for all device connectors. It keeps a static list of connectors shared by connection
 * and routes subscribers to one private event. Subscribing to DataReceived while the connector is
 * closed opens it. Removing the last subscriber, Dispose or ForcedDisposing closes it, and derived
 * classes raise data and disconnect notifications through OnDataRecevied and OnDisconnected. State
 * changes on subscription run under m_criticalSection; derived Close methods swap ConnectorState
 * with Interlocked.Exchange.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors
{
    /// <summary>
    /// Base class for all SWIFT connectors.
    /// </summary>
    public abstract class SwiftConnector : IDisposable
    {
        /// <summary>
        /// Shared by all instances; each constructor takes the next value as the index shown by
        /// ToString.
        /// </summary>
        private static UInt64 m_connectorIndexer;
        private readonly UInt64 m_connectorIndex;
        /// <summary>
        /// Kept as an int, not the enum, so derived classes can pass it to Interlocked.Exchange.
        /// </summary>
        protected int ConnectorState;
        /// <summary>
        /// Create methods lock on this list itself while looking up and adding connectors.
        /// </summary>
        protected static readonly List<SwiftConnector> AllocatedConnectors = new List<SwiftConnector>();

        public delegate void DataRecievedEventHandler(SwiftConnector sender, [NotNull] ConnectorDataRecievedEventArgs args);
       
        [NotNull]
        public abstract SwiftConnection Connection { get; }
        public abstract int MaxMessageSize { get; }

        /// <summary>
        /// Guards subscription, State and Dispose so opening and closing do not overlap with each
        /// other.
        /// </summary>
        private readonly object m_criticalSection;

        /// <summary>
        /// Send the data owner updates to destination defined in destination property.
        /// </summary>
        /// <param name="data">Data to transmit.</param>
        public abstract void Send([NotNull] byte[] data);

        public abstract void SendTo([NotNull] byte[] data, [NotNull] SwiftConnection destination);

        /// <summary>
        /// Gives a chance to allocate/init/open properly the connector.
        /// </summary>
        protected abstract bool Open();

        /// <summary>
        /// Must be called ilegaly from derrived on process data exchange error occured
        /// </summary>
        protected abstract void Close(CloseReason closeReason);

        public ConnectorStates State
        {
            get
            {
                lock (m_criticalSection)
                {
                    return (ConnectorStates)ConnectorState;
                }
            }
        }

        /// <summary>
        /// Taking the lock waits for any subscribe, unsubscribe or Dispose already running to
        /// finish before returning.
        /// </summary>
        public void SyncState()
        {
            lock (m_criticalSection)
            {
                Thread.Sleep(1);
            }
        }

        public event DataRecievedEventHandler DataReceived
        {
            add
            {
                lock (m_criticalSection)
                {
                    // The same delegate may not be added twice; a second add throws instead of
                    // being ignored.
                    bool contains = e_dataReceived?.GetInvocationList().Count(i => i.Equals(value)) > 0;

                    if (contains)
                        throw new Exceptions.SwiftDeviceConnectorException((String.Format("{0}.{1} invokes.Contains({2})", this, nameof(DataReceived), value.Target)));

                    switch (ConnectorState)
                    {
                        case (int)ConnectorStates.Closed:
                            // The state moves to Connecting before Open runs, so a derived reader
                            // thread that loops until Closed already sees a non-closed state.
                            ConnectorState = (int)ConnectorStates.Connecting;
                            // When Open fails the handler is not added and the connector is
                            // closed, so a later subscriber tries Open again.
                            if (Open())
                            {
                                e_dataReceived += value;
                            }
                            else
                            {
                                Close(CloseReason.NoSubscribers);
                            }
                            break;
                        default:
                            e_dataReceived += value;
                            break;
                    }
                }
            }

            remove
            {
                lock (m_criticalSection)
                {
                    e_dataReceived -= value;

                    // When the last handler leaves, the connector closes, so an idle shared
                    // connector does not keep the device open.
                    if (e_dataReceived == null)
                    {
                        Close(CloseReason.NoSubscribers);
                    }
                }
            }
        }

        private event DataRecievedEventHandler e_dataReceived;

        public void Dispose()
        {
            lock (m_criticalSection)
            {
                // Only closes the connector; handlers that are still attached stay on the event.
                Close(CloseReason.Disposed);
            }
        }

        public int TimeOut { get; protected set; }
        public int HandshakeTimeOut { get; set; }

        /// <summary>
        /// Removes the handler and closes the connector even if other handlers remain.
        /// </summary>
        internal void ForcedDisposing([NotNull] DataRecievedEventHandler value)
        {
            e_dataReceived -= value;
            Close(CloseReason.ForcedDisposing);
        }

        public override string ToString()
        {
            return $"{GetType().Name}[{m_connectorIndex}]({Connection})";
        }

        /// <summary>
        /// Returns null when the connection does not allow reuse, so each Create then builds its
        /// own connector. Otherwise it returns the first connector in the list whose connection is
        /// equal; callers hold the list lock.
        /// </summary>
        [CanBeNull]
        protected static SwiftConnector LookupConnecotr([NotNull] SwiftConnection connection)
        {
            if (!connection.Reuse)
            {
                return null;
            }
            foreach (var connector in AllocatedConnectors)
            {
                if (connector.Connection.Equals(connection))
                {
                    return connector;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the shared connector that carries the connection: a serial port, a HID device,
        /// XCMP over XNL on UDP for a remote IP device, on TCP for a local (RNDIS) one, and plain
        /// UDP for the GSM server.
        /// </summary>
        public static SwiftConnector Create([NotNull] SwiftConnection connection)
        {
            if (connection == null) throw new ArgumentNullException(nameof(connection));

            switch (connection)
            {
                case SwiftSerialConnection serial:
                    return SwiftSerialConnector.Create(serial);
                case SwiftHidConnection hid:
                    return SwiftHidConnector.Create(hid);
                case SwiftIpRemoteConnection remote:
                    return SwiftXcmpUdpConnector.Create(remote);
                case SwiftIpLocalConnection local:
                    // A local connection is wrapped as a TCP transport endpoint at the same
                    // address and port before the shared connector is looked up.
                    var xnlTcp = new SwiftXnlTcpConnection(local.Address, local.Port);
                    return SwiftXcmpTcpConnector.Create(ref xnlTcp);
                case SwiftGsmConnection gsm:
                    return SwiftUdpConnector.Create(gsm);
                default:
                    throw new ArgumentOutOfRangeException(nameof(connection), connection, "Connection is not supported.");
            }
        }

        public virtual Stream GetStream()
        {
            throw new NotSupportedException();
        }

        protected SwiftConnector()
        {
            m_connectorIndex = m_connectorIndexer++;
            m_criticalSection = new object();
        }

        public delegate void DisconnectedEventHandler(SwiftConnector sender, DeviceDisconnectedEventArgs args);

        public event DisconnectedEventHandler Disconnected;

        protected void OnDisconnected([NotNull] DeviceDisconnectedEventArgs args)
        {
            Disconnected?.Invoke(this, args);
        }

        /// <summary>
        /// Runs the handlers on the calling thread, usually the derived connector's reader thread,
        /// outside m_criticalSection.
        /// </summary>
        protected void OnDataRecevied([NotNull] ConnectorDataRecievedEventArgs message)
        {
            e_dataReceived?.Invoke(this, message);
        }
    }
}
