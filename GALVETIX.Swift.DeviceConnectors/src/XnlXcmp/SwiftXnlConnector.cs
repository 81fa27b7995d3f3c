using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    /// <summary>
    /// An XNL link over a transport connector (UDP or TCP). The transport's bytes are split into
    /// XNL messages by their length field; data messages are acknowledged and raised, replies are
    /// handed to the request that waits for their transaction id. Derived classes run the
    /// authentication handshake and set Authorized.
    /// </summary>
    public class SwiftXnlConnector : IDisposable
    {
        public delegate void SysMapUpdatedEventHandler(object sender, XnlSysMapInfo[] map);

        public delegate void XnlDataReceivedEventHandler(object sender, XnlDataMessage message);

        public delegate void XnlDisconnectedEventHandler(object sender, DeviceDisconnectedEventArgs args);

        /// <summary>
        /// The key of the XNL authentication cipher (TEA). The radios' key is not part of this
        /// program: a link authenticates only with a peer that uses the key set here.
        /// </summary>
        public static uint[] EncryptionKey { get; set; } = new uint[4];

        private readonly SwiftConnector m_transport;
        private readonly Dictionary<ushort, ReplyAwaiter<XnlMessage>> m_requests = new Dictionary<ushort, ReplyAwaiter<XnlMessage>>();
        private readonly object m_rxSync = new object();
        private byte[] m_rxBuffer = new byte[0];
        private int m_transactionCounter;
        private int m_rolloverCounter;
        private int m_closed = 1;

        public SwiftXnlConnector(SwiftConnector transportConnector)
        {
            m_transport = transportConnector ?? throw new ArgumentNullException(nameof(transportConnector));
        }

        public event XnlDataReceivedEventHandler DataReceived;

        public event XnlDisconnectedEventHandler Disconnected;

        public ushort MasterXnlAddress { get; set; }

        public ushort LocalAddress { get; protected set; }

        /// <summary>
        /// Time in ms to wait for each reply.
        /// </summary>
        public uint Timeout { get; set; } = 500;

        public int Retries { get; set; } = 3;

        /// <summary>
        /// Round constant of the authentication cipher.
        /// </summary>
        public uint Delta { get; set; } = 0x9E3779B9;

        public bool TraceDuplicateMessages { get; set; } = true;

        public bool IsOpen => m_closed == 0 && m_transport.State == ConnectorStates.Opened;

        protected bool Authorized { get; set; }

        protected ushort TransactionIdBase { get; set; }

        protected byte[] AuthKey { get; } = new byte[8];

        /// <summary>
        /// Opens the transport and asks for the master.
        /// </summary>
        public virtual bool Open()
        {
            Authorized = false;
            m_rxBuffer = new byte[0];
            Interlocked.Exchange(ref m_closed, 0);
            m_transport.Disconnected += TransportOnDisconnected;
            m_transport.DataReceived += TransportOnDataReceived;
            if (m_transport.State != ConnectorStates.Opened)
            {
                Close(CloseReason.InternalError);
                return false;
            }

            Send(new XnlDeviceMasterQueryMessage());
            return true;
        }

        public void Close()
        {
            Close(CloseReason.Disposed);
        }

        public void Dispose()
        {
            Close(CloseReason.Disposed);
        }

        /// <summary>
        /// Closes the link at once, whoever else uses the transport.
        /// </summary>
        public void ForcedDisposing()
        {
            if (Interlocked.Exchange(ref m_closed, 1) == 0)
            {
                m_transport.Disconnected -= TransportOnDisconnected;
                m_transport.ForcedDisposing(TransportOnDataReceived);
                closed(CloseReason.ForcedDisposing);
            }
        }

        /// <summary>
        /// Sends the message as it is.
        /// </summary>
        public void Send(XnlMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            m_transport.Send(message.Render());
        }

        /// <summary>
        /// Sends the message from this device to the address.
        /// </summary>
        protected void SendTo(XnlMessage message, ushort address)
        {
            message.DestAddress = address;
            message.SourceAddress = LocalAddress;
            Send(message);
        }

        /// <summary>
        /// Sends a message over the authorized link, with the next transaction id.
        /// </summary>
        public void PostMessage(XnlMessage message)
        {
            if (!Authorized || m_closed != 0)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            PostMessageForce(message);
        }

        /// <summary>
        /// Sends a message with the next transaction id, authorized or not.
        /// </summary>
        public void PostMessageForce(XnlMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            message.SourceAddress = LocalAddress;
            message.TransactionId = (ushort)(TransactionIdBase + (Interlocked.Increment(ref m_transactionCounter) & 0xFF));
            message.RolloverCounter = (byte)Interlocked.Increment(ref m_rolloverCounter);
            Send(message);
        }

        /// <summary>
        /// Posts the request and waits for the message that carries its transaction id, sending
        /// it again up to Retries times.
        /// </summary>
        public XnlMessage Request(XnlDataMessage request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            if (!Authorized || m_closed != 0)
                throw new SwiftDeviceConnectorNotOpenedException(this);

            message_transaction(request);
            var awaiter = new ReplyAwaiter<XnlMessage>($"{this} transaction {request.TransactionId}");
            lock (m_requests)
            {
                m_requests[request.TransactionId] = awaiter;
            }

            try
            {
                for (var attempt = 0; attempt < Retries && m_closed == 0; attempt++)
                {
                    Send(request);
                    var reply = awaiter.WaitOne((int)Timeout);
                    if (reply != null)
                        return reply;
                }
            }
            finally
            {
                lock (m_requests)
                {
                    m_requests.Remove(request.TransactionId);
                }

                awaiter.Dispose();
            }

            throw new SwiftDeviceRequestTimeOutException("Transaction id : " + request.TransactionId, request, this);
        }

        /// <summary>
        /// Handles a message of the link: a reply goes to its request, a data message is
        /// acknowledged when it asks for it and raised.
        /// </summary>
        protected virtual void ProcessRecvdData(XnlMessage message)
        {
            switch (message)
            {
                case XnlDataAckMessage _:
                    break;

                case XnlDataMessage data:
                    if (data.NeedAck)
                    {
                        var ack = new XnlDataAckMessage(data.ProtocolType)
                        {
                            DestAddress = data.SourceAddress,
                            SourceAddress = LocalAddress,
                            TransactionId = data.TransactionId,
                            RolloverCounter = data.RolloverCounter
                        };
                        Send(ack);
                    }

                    ReplyAwaiter<XnlMessage> awaiter;
                    lock (m_requests)
                    {
                        m_requests.TryGetValue(data.TransactionId, out awaiter);
                    }

                    if (awaiter != null && awaiter.Reply == null)
                        awaiter.Reply = data;
                    else
                        DataReceived?.Invoke(this, data);
                    break;

                default:
                    if (TraceDuplicateMessages)
                        Trace.TraceWarning("{0} Unexpected message type '{1}'", this, message.MessageType);
                    break;
            }
        }

        protected virtual void OnClosing()
        {
        }

        /// <summary>
        /// Encrypts the 8-byte authentication value (TEA, 32 rounds, big-endian words).
        /// </summary>
        protected void Encoding(byte[] source, byte[] destination)
        {
            int offset = 0;
            uint v0 = source.ReadBeUInt32(ref offset), v1 = source.ReadBeUInt32(ref offset), sum = 0;
            var k = EncryptionKey;
            for (var i = 0; i < 32; i++)
            {
                sum += Delta;
                v0 += ((v1 << 4) + k[0]) ^ (v1 + sum) ^ ((v1 >> 5) + k[1]);
                v1 += ((v0 << 4) + k[2]) ^ (v0 + sum) ^ ((v0 >> 5) + k[3]);
            }

            write_words(destination, v0, v1);
        }

        /// <summary>
        /// Decrypts what Encoding encrypted.
        /// </summary>
        protected void Decoding(byte[] source, byte[] destination)
        {
            int offset = 0;
            uint v0 = source.ReadBeUInt32(ref offset), v1 = source.ReadBeUInt32(ref offset), sum = unchecked(Delta * 32);
            var k = EncryptionKey;
            for (var i = 0; i < 32; i++)
            {
                v1 -= ((v0 << 4) + k[2]) ^ (v0 + sum) ^ ((v0 >> 5) + k[3]);
                v0 -= ((v1 << 4) + k[0]) ^ (v1 + sum) ^ ((v1 >> 5) + k[1]);
                sum -= Delta;
            }

            write_words(destination, v0, v1);
        }

        public override string ToString()
        {
            return $"{GetType().Name}({m_transport})";
        }

        private static void write_words(byte[] destination, uint v0, uint v1)
        {
            destination[0] = (byte)(v0 >> 24);
            destination[1] = (byte)(v0 >> 16);
            destination[2] = (byte)(v0 >> 8);
            destination[3] = (byte)v0;
            destination[4] = (byte)(v1 >> 24);
            destination[5] = (byte)(v1 >> 16);
            destination[6] = (byte)(v1 >> 8);
            destination[7] = (byte)v1;
        }

        private void message_transaction(XnlMessage message)
        {
            message.SourceAddress = LocalAddress;
            message.TransactionId = (ushort)(TransactionIdBase + (Interlocked.Increment(ref m_transactionCounter) & 0xFF));
            message.RolloverCounter = (byte)Interlocked.Increment(ref m_rolloverCounter);
        }

        private void Close(CloseReason reason)
        {
            if (Interlocked.Exchange(ref m_closed, 1) == 0)
            {
                m_transport.Disconnected -= TransportOnDisconnected;
                m_transport.DataReceived -= TransportOnDataReceived;
                closed(reason);
            }
        }

        private void closed(CloseReason reason)
        {
            Authorized = false;
            OnClosing();
            Disconnected?.Invoke(this, new DeviceDisconnectedEventArgs(reason));
        }

        private void TransportOnDisconnected(SwiftConnector sender, DeviceDisconnectedEventArgs args)
        {
            Close(args.Reason);
        }

        /// <summary>
        /// Each XNL message starts with its length (two bytes, big-endian, not counting
        /// themselves); bytes of a message that is not complete yet wait for the next data.
        /// </summary>
        private void TransportOnDataReceived(SwiftConnector sender, ConnectorDataRecievedEventArgs args)
        {
            var messages = new List<byte[]>();
            lock (m_rxSync)
            {
                var buffer = new byte[m_rxBuffer.Length + args.Data.Length];
                Buffer.BlockCopy(m_rxBuffer, 0, buffer, 0, m_rxBuffer.Length);
                Buffer.BlockCopy(args.Data, 0, buffer, m_rxBuffer.Length, args.Data.Length);
                var offset = 0;
                while (buffer.Length - offset >= 2)
                {
                    var length = buffer.ReadBeUInt16(offset) + 2;
                    if (buffer.Length - offset < length)
                        break;
                    var frame = new byte[length];
                    Buffer.BlockCopy(buffer, offset, frame, 0, length);
                    messages.Add(frame);
                    offset += length;
                }

                m_rxBuffer = new byte[buffer.Length - offset];
                Buffer.BlockCopy(buffer, offset, m_rxBuffer, 0, m_rxBuffer.Length);
            }

            foreach (var frame in messages)
            {
                try
                {
                    ProcessRecvdData(XnlMessage.CreateMessage(frame));
                }
                catch (Exception ex)
                {
                    Trace.TraceError("{0} {1}", this, ex);
                }
            }
        }
    }
}
