using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Trace = System.Diagnostics.Trace;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// Base for UDP connectors. Each call to ReadAsync keeps exactly one receive pending.
    /// </summary>
    public abstract class SwiftUdpBaseConnector : SwiftConnector
    {
        /// <summary>
        /// 508 is the largest UDP payload that fits the minimum IPv4 reassembly size of 576, minus
        /// up to 60 bytes of IP header and 8 bytes of UDP header.
        /// </summary>
        public const int MinSupportedMessageSize = 508;
        /// <summary>
        /// 65507 is 65535 minus a 20-byte IP header and an 8-byte UDP header.
        /// </summary>
        public const int MaxSizeUdpMessage = 65507;
        public const int MaxMtuMessageSize = 1432;
        public const ushort ReservedPortsRange = 1023;
        public const ushort DynamicPortsRange = 49152;

        protected Socket BaseSocket;

        /// <summary>
        /// Returns max message size allowed to be send using this connector.
        /// </summary>
        public override int MaxMessageSize => MaxMtuMessageSize;

        /// <summary>
        /// Returns imp end point information for the locally bound added interface.
        /// </summary>
        public IPEndPoint LocalEndPoint => BaseSocket.LocalEndPoint as IPEndPoint;

        protected override void Close(CloseReason closeReason)
        {
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != (int)ConnectorStates.Closed)
            {
                try
                {
                    if (BaseSocket != null)
                    {
                        // Shutdown throws on an unconnected datagram socket, so it is only called
                        // on a connected one; an only bound socket is just closed.
                        if (BaseSocket.Connected)
                            BaseSocket.Shutdown(SocketShutdown.Both);
                        BaseSocket.Close();
                    }
                }
                catch (Exception e)
                {
                    Trace.TraceError($"{this}.Close({closeReason}) {e}");
                }
                BaseSocket = null;

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        /// <summary>
        /// Sends request to be broadcasted to all interfaces.
        /// </summary>
        /// <param name="data">frame to be broadcasted. <see cref="Connection"/></param>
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

            int sent;
            try
            {
                // This uses a connected Send, so the socket must have a default remote. A listener
                // that is only bound needs SendTo.
                sent = BaseSocket.Send(data);
            }
            catch (Exception ex)
            {
                throw new SwiftDeviceIoException("Exception ocurred", ex, this);
            }

            // UDP sends a datagram whole or not at all, so a short count is treated as an I/O
            // failure.
            if (sent != data.Length)
            {
                throw new SwiftDeviceIoException(this);
            }
        }

        /// <summary>
        /// Reads from udp port asynchronously.
        /// </summary>
        protected void ReadAsync()
        {
            // This stops a new receive from being posted after Close has run.
            if(ConnectorState == (int)ConnectorStates.Closed)
                return;

            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);

            try
            {
                // The buffer is sized to ReceiveBufferSize, so a datagram larger than that is cut
                // short by the socket.
                var buffer = new byte[BaseSocket.ReceiveBufferSize];

                BaseSocket.BeginReceiveFrom(buffer, 0, buffer.Length, SocketFlags.None, ref remote, Callback,
                    new InternalAsyncState(BaseSocket, buffer));

            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
            {
                // A port unreachable notice for an earlier send comes back as a reset; UDP has no
                // connection to lose, so receiving goes on.
                ReadAsync();
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.Interrupted || ex.SocketErrorCode == SocketError.ConnectionAborted)
                {
                    Close(CloseReason.RxThreadTreminated);
                }
                else
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                    Close(CloseReason.InternalError);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError(e.ToString());
                Close(CloseReason.InternalError);
            }
        }

        private void Callback(IAsyncResult ar)
        {
            if(ConnectorState == (int)ConnectorStates.Closed)
                return;

            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);

            // complete the asynchronous operation
            var asyncState = (InternalAsyncState)ar.AsyncState;
            // Close drops its socket, so a receive of one closed before the connector was opened
            // again ends here; it must not close the socket now in use.
            if (asyncState.Socket != BaseSocket)
                return;

            try
            {
                int read = asyncState.Socket.EndReceiveFrom(ar, ref remote);

                // read again, after an empty datagram too
                ReadAsync();

                // notify data is recieved
                if (read > 0)
                {
                    var payload = asyncState.Buffer;
                    Array.Resize(ref payload, read);
                    var socketEndpoint = (IPEndPoint) remote;

                    // notify that data was added.
                    OnDataRecevied(
                        new ConnectorDataRecievedEventArgs(payload,
                            new SwiftIpRemoteConnection(socketEndpoint)));

                }
            }
            catch (Exception) when (asyncState.Socket != BaseSocket)
            {
                // Nor may a receive whose socket was closed while it ran.
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
            {
                // A port unreachable notice for an earlier send comes back as a reset; UDP has no
                // connection to lose, so receiving goes on.
                ReadAsync();
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.Interrupted || ex.SocketErrorCode == SocketError.ConnectionAborted)
                {
                    Close(CloseReason.RxThreadTreminated);
                }
                else
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                    Close(CloseReason.InternalError);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
                Close(CloseReason.InternalError);
            }
        }
    }
}
