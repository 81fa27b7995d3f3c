/*
 * Client for a device reached over UDP through an XCMP connector, with a side channel for raw
 * local data. Open and Close attach and detach the connector's LocalDataReceived handler, which
 * re-raises the bytes as SerialDataReceived. SendDataToSerial splits a buffer into payload-sized
 * chunks sent through LocalSend.
 */
using System;
using System.IO;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftLanClient : SwiftClient
    {
        public delegate void SerialDataRecievedEventHandler(ClientBase sender, byte[] args);

        public event SerialDataRecievedEventHandler SerialDataReceived;

        /// <summary>
        /// The connection is passed by ref because SetupConnection may replace the caller's object
        /// with one on port 8002.
        /// </summary>
        public SwiftLanClient(ref SwiftIpRemoteConnection connection, int maxMessageSize, int deviceTimeout)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));

            // Augment the connection with default port if needed
            SetupConnection(ref connection);

            // Create returns an already registered connector for the same connection when one
            // exists, so clients on one endpoint may share it.
            Connector = SwiftXcmpUdpConnector.Create(connection);

            MaxMessageSize = maxMessageSize;
            TimeOut = deviceTimeout;
        }

        public static void SetupConnection(ref SwiftIpRemoteConnection connection)
        {
            if (connection.Port == 0)
            {
                connection = new SwiftIpRemoteConnection(connection.Address, 8002);
            }
        }

        /// <summary>
        /// The cast relies on the connector type the constructor assigned.
        /// </summary>
        public override bool Open()
        {
            ((SwiftXcmpUdpConnector) Connector).LocalDataReceived += ConnectorOnLocalDataReceived;

            return base.Open();
        }

        public override void Close()
        {
            ((SwiftXcmpUdpConnector) Connector).LocalDataReceived -= ConnectorOnLocalDataReceived;

            base.Close();
        }

        void ConnectorOnLocalDataReceived(Core.SwiftConnector sender, Core.ConnectorDataRecievedEventArgs args)
        {
            SerialDataReceived?.Invoke(this, args.Data);
        }

        public virtual void LocalSend(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (!IsOpen)
                throw new SwiftDeviceConnectorNotOpenedException(this);

            // Any other connector type makes LocalSend report the operation as unsupported instead
            // of sending.
            SwiftXcmpUdpConnector udpConnector = Connector as SwiftXcmpUdpConnector;

            if (udpConnector == null)
                throw new SwiftDeviceUnsupportedOperationException(this, "LocalSend");

            udpConnector.LocalSend(data);
        }

        /// <summary>
        /// Chunk size comes from CalculateMessagePayloadSize: with 100, a 250-byte buffer goes out
        /// as 100, 100 and 50, and progress after each send reports positions 0, 100 and 200 of
        /// 250.
        /// </summary>
        public virtual void SendDataToSerial(byte[] dataBytes, IProgress<SwiftProgressEventArgs> progress)
        {
            uint serialPayloadSize = CalculateMessagePayloadSize();
            uint pos = 0;

            while (pos < dataBytes.Length)
            {
                uint length;

                if (pos + serialPayloadSize <= dataBytes.Length)
                {
                    length = serialPayloadSize;
                }
                else
                {
                    length = (uint)dataBytes.Length - pos;
                }

                byte[] dataToSend = new byte[(int)length];
                Buffer.BlockCopy(dataBytes, (int)pos, dataToSend, 0, (int)length);

                LocalSend(dataToSend);

                progress?.Report(new SwiftProgressEventArgs(dataBytes.Length, (int)pos));

                // Advancing by the full size pushes pos past the end after a short last chunk,
                // which ends the loop.
                pos += serialPayloadSize;
            }
        }
    }
}
