/*
 * Frames SwiftDeviceOperationRequest messages in Modbus TCP headers over a plain TCP stream
 * connector and unwraps received frames. Outgoing data gets a 7-byte header, then function code
 * 43, then the rendered message. Incoming frames must carry function code 43, and the payload
 * after it goes to the base client's processing with a SwiftModbusTcpConnection at IPAddress.Any
 * as its source.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Modbus
{
    class SwiftModbusTcpClient : SwiftClient
    {
        internal SwiftModbusTcpClient(ref SwiftModbusTcpConnection connection, int maxMessageSize, int deviceTimeout)
        {
            // A port of 0 is replaced by a clone on DefaultPort; because the connection is passed
            // by ref, the caller sees the replacement.
            if (connection.Port == 0)
            {
                connection = connection.Clone(SwiftModbusTcpConnection.DefaultPort);
            }

            // IsServer chooses between a listening connector and a dialing one; both get a new
            // SwiftTcpConnection with the same address and port.
            if (connection.IsServer)
            {
                Connector = new SwiftTcpServerStreamConnector(new SwiftTcpConnection(connection.Address, connection.Port));
            }
            else
            {
                Connector = new SwiftTcpStreamConnector(new SwiftTcpConnection(connection.Address, connection.Port));
            }

            // Caps the size at 1432 whatever is passed: 4096 becomes 1432, while 1024 stays.
            MaxMessageSize = Math.Min(1432, maxMessageSize);
            TimeOut = deviceTimeout;
        }

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Polls the stream while the client is open and reads one frame whenever data is
        /// available; otherwise it purges the async queue and sleeps 2 ms. A disposed stream closes
        /// the client, and other errors are logged while the loop goes on.
        /// </summary>
        private void ReceiveThread(object obj)
        {
            var stream = (NetworkStream)obj;
            while (IsOpen)
            {
                try
                {
                    if (stream.DataAvailable)
                    {
                        SwiftFormatter.ReadBeUInt16(stream);
                        SwiftFormatter.ReadBeUInt16(stream);
                        ushort msgLength = SwiftFormatter.ReadBeUInt16(stream);
                        stream.ReadByte();
                        if ((byte)stream.ReadByte() == 43)
                        {
                            // The length field counts the unit identifier and function code, so
                            // the payload is 2 bytes shorter: a length of 12 gives a 10-byte
                            // payload.
                            int payloadSize = msgLength - 2;
                            if (payloadSize >= 0)
                            {
                                var payloadBytes = new byte[payloadSize];
                                stream.Read(payloadBytes, 0, payloadSize);
                                base.ProcessDataReceived(Connector, new ConnectorDataRecievedEventArgs(payloadBytes, new SwiftModbusTcpConnection(IPAddress.Any)));
                            }
                        }
                    }
                    else
                    {
                        PurgeAsyncQueue();

                        Thread.Sleep(2);
                    }
                }
                catch (ObjectDisposedException ode)
                {
                    System.Diagnostics.Trace.TraceError(ode.ToString());
                    Close();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                }
            }
        }

        public override void Send(Messages.SwiftV2.Messages.DeviceOperatios.SwiftDeviceOperationRequest message)
        {
            using (var stream = new MemoryStream())
            {
                SwiftFormatter.WriteBeUInt16(stream, (ushort)message.MessageId); // Transaction Identifier
                SwiftFormatter.WriteBeUInt16(stream, 0); // Protocol Identifier
                // Placeholder length, overwritten below once the payload size is known; the
                // position after it (6) marks the start of the counted region.
                SwiftFormatter.WriteBeUInt16(stream, 6); // message length in bytes [unit type(1byte) + SWIFT_ messageId(1byte) + payload length (Render())]
                ushort length = (ushort)stream.Position;
                stream.WriteByte((byte)1); // Unit Identifier
                stream.WriteByte(43);
                var messageBytes = message.Render();
                stream.Write(messageBytes, 0, messageBytes.Length);

                // Counts everything after the length field: for a 10-byte rendered message the
                // stream ends at 18, so 18 - 6 = 12 is written back at offset 4.
                length = (ushort)(stream.Position - length);
                stream.Seek(4, SeekOrigin.Begin);
                SwiftFormatter.WriteBeUInt16(stream, length);

                base.Send(stream.ToArray());
            }
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs e)
        {
            int offset = 0;
            // Fewer than 8 bytes cannot hold the 7-byte header plus the function code, so the
            // frame is dropped.
            if (e.Data == null || e.Data.Length < 8)
                return;
            SwiftFormatter.ReadBeUInt16(e.Data, ref offset);
            SwiftFormatter.ReadBeUInt16(e.Data, ref offset);
            ushort msgLength = SwiftFormatter.ReadBeUInt16(e.Data, ref offset);
            offset++;// no devices on the same bus; skip this
            if (e.Data[offset++] == 43)
            {
                int payloadSize = msgLength - 2;
                // Drops frames whose declared length exceeds what was received: length 12 gives a
                // payload of 10, which is dropped if only 6 bytes follow offset 8.
                if (payloadSize < 0 || payloadSize > e.Data.Length - offset)
                    return;
                var payloadBytes = new byte[payloadSize];
                Buffer.BlockCopy(e.Data, offset, payloadBytes, 0, payloadSize);
                base.ProcessDataReceived(Connector, new ConnectorDataRecievedEventArgs(payloadBytes, new SwiftModbusTcpConnection(IPAddress.Any)));
            }
        }
    }
}
