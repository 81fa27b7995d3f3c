/*
 * Sends to a radio module over UDP. Every outgoing payload, whether raw bytes, a message or an
 * operation request, is wrapped in a SwiftTrboneForwardMessage addressed from the connector's
 * local end point to the target end point and connection port. The wrapped message then goes
 * through the base class Send. TestAvailable is a standalone probe: it sends one small datagram on
 * its own socket and treats any reply within CaiTimeOut as proof the device is reachable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Клиент реализующий протокол Ralrenex/CAI общения с радиомодулем
    /// </summary>
    public class SwiftRalrenexClient : SwiftClient
    {
        #region Public constants
        /// <summary>
        /// Максимальный размер CAI пакета по протоколу
        /// </summary>
        public const int MaxCaiMessageSize = 1500;
        #endregion //Public constants

        /// <summary>
        /// Stored after SwiftUdpConnector.Create(ref ...) so it holds the connection as that call
        /// left it; the Send methods read Target and Port from it.
        /// </summary>
        private readonly SwiftRalrenexConnection m_connection;

        #region Constructors

        /// <summary>
        /// Создание объекта клиента
        /// </summary>
        /// <param name="connection">Параметры подключения к устройству по протоколу Ralrenex/CAI</param>
        /// <param name="deviceMaxMessageSize">Максимальные размер сообщения, поддерживаемый устройством</param>
        public SwiftRalrenexClient(ref SwiftRalrenexConnection connection, int deviceMaxMessageSize)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (connection.Target.Port == 0)
            {
                throw new ArgumentOutOfRangeException("connection", "Target port can not be 0");
            }

            // The check above runs first, so a zero target port fails before any connector is
            // created.
            Connector = SwiftUdpConnector.Create(ref connection);
            MaxMessageSize = Math.Min(MaxCaiMessageSize, deviceMaxMessageSize);
            // The ClientBase getter still raises this to the connector's TimeOut when that is
            // larger.
            TimeOut = connection.CaiTimeOut;
            m_connection = connection;
        }

        #endregion

        #region - Over Methods -

        #region - Public methods -

        /// <summary>
        /// Отправляет сообщения в радиомодуль
        /// </summary>
        /// <param name="data"><see cref="byte[]"/> сообщение</param>
        public override void Send(byte[] data)
        {
            // The cast holds because the constructor always installs a SwiftUdpConnector.
            SwiftUdpConnector connector = (SwiftUdpConnector) Connector;
            SwiftTrboneForwardMessage message = new SwiftTrboneForwardMessage(data, connector.LocalEndPoint, 
                m_connection.Target.EndPoint, m_connection.Port);
            // base.Send bypasses the Send(Message) override below, so the payload is wrapped only
            // once.
            base.Send(message);
        }

        /// <summary>
        /// Отправляет сообщения в радиомодуль
        /// </summary>
        /// <param name="message">Сообщения</param>
        public override void Send(Message message)
        {
            SwiftUdpConnector connector = (SwiftUdpConnector)Connector;
            SwiftTrboneForwardMessage request = new SwiftTrboneForwardMessage(message, connector.LocalEndPoint,
                m_connection.Target.EndPoint, m_connection.Port);
            base.Send(request);
        }
        /// <summary>
        /// Отправляет сообщения в радиомодуль
        /// </summary>
        /// <param name="message">Сообщения</param>
        public override void Send(SwiftDeviceOperationRequest message)
        {
            SwiftUdpConnector connector = (SwiftUdpConnector) Connector;

            // The id is assigned before wrapping so that the forwarded copy carries it.
            if (message.MessageId < 0)
            {
                message.MessageId = NextRequestId();
            }

            SwiftTrboneForwardMessage request = new SwiftTrboneForwardMessage(message, connector.LocalEndPoint, 
                m_connection.Target.EndPoint, m_connection.Port);
            base.Send(request);
        }
        #endregion

        /// <summary>
        /// Сброс радиомодуля
        /// </summary>
        public override void SystemReset()
        {
            SwiftDeviceSystemResetRequest request = new SwiftDeviceSystemResetRequest();
            // Whichever Send override applies, the reset request is wrapped like any other
            // outgoing data.
            Send(request);
        }
        #endregion

        /// <summary>
        /// Проверка доступности устройства
        /// </summary>
        /// <param name="connection">Параметры подключения к устройству</param>
        /// <returns><see langword="true"/> если устройство ответило на запрос</returns>
        public static bool TestAvailable(SwiftRalrenexConnection connection)
        {
            Socket socket = null;
            try
            {
                // The parameter is only reassigned locally; a zero port becomes 4011 on a clone.
                connection = connection.Port == 0 ? connection.Clone(4011) : connection;
                socket = new Socket(SocketType.Dgram, ProtocolType.Udp);
                socket.ReceiveTimeout = connection.CaiTimeOut;
                socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                // Connect fixes the default peer for the datagram socket, so Send and Receive run
                // without addresses. It also makes the OS choose the local address reported below.
                socket.Connect(connection.EndPoint);
                IPEndPoint endPoint = (IPEndPoint) socket.LocalEndPoint;
                // MapToIPv4 yields the four bytes written below even when the socket reports an
                // IPv4-mapped IPv6 address.
                IPAddress local = endPoint.Address.MapToIPv4();

                byte[] data;
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(local.GetAddressBytes(), 0, 4);
                    SwiftFormatter.WriteBeUInt16(stream, (ushort) endPoint.Port);

                    stream.WriteByte(0); //local_station
                    stream.WriteByte(0); //remote_station
                    stream.WriteByte(1); //telemetry
                    data = stream.ToArray();
                }

                if (socket.Send(data) == data.Length)
                {
                    // Any reply counts and its content is ignored. If none arrives within
                    // CaiTimeOut, Receive throws a SocketException, which is traced and becomes
                    // false.
                    socket.Receive(new byte[ushort.MaxValue]);
                    return true;
                }
            }
            catch (SocketException e)
            {
                Trace.TraceInformation(e.SocketErrorCode.ToString());
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
            finally
            {
                // Runs on every path, including failures before Connect.
                socket?.Dispose();
            }
            return false;
        }
    }
}
