using System;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Клиент реализующий протокол XCMP/CAI over IP общения с устройствами
    /// </summary>
    public class SwiftRoIpClient : SwiftClient
    {
        /// <summary>
        /// Максимальный размер CAI пакета по протоколу
        /// </summary>
        public const int MaxCaiMessageSize = 346;

        #region Constructors

        /// <summary>
        /// Создание объекта клиента
        /// </summary>
        /// <param name="connection">Параметры подключения к устройству по протоколу XCMP/CAI over IP</param>
        /// <param name="deviceMaxMessageSize">Максимальные размер сообщения, поддерживаемый устройством</param>
        /// <param name="deviceTimeOut">Таймаут подключения к устройству</param>
        public SwiftRoIpClient(ref SwiftCaiConnection connection, int deviceMaxMessageSize, int deviceTimeOut)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // A zero target port is rejected here because DeviceRoute is taken straight from
            // Target and cannot default.
            if (connection.Target.Port == 0)
            {
                throw new ArgumentOutOfRangeException("connection", connection, "Target.Port can not be 0.");
            }

            // The connector may replace xcmp through ref, so the caller's connection is rebuilt
            // from the returned value while keeping the same target.
            SwiftIpRemoteConnection xcmp = connection.ConnectOver;
            Connector = SwiftIpGateXcmpConnector.Create(ref xcmp, 600u);
            connection = new SwiftCaiConnection(xcmp, connection.Target);
            DeviceRoute = connection.Target;
            // For example, a device reporting 1000 is limited to 346. The timeout is never below
            // the CAI timeout of the connection.
            MaxMessageSize = Math.Min(MaxCaiMessageSize, deviceMaxMessageSize);
            TimeOut = Math.Max(connection.CaiTimeOut, deviceTimeOut);
        }

        #endregion

        #region - Public Properties -

        /// <summary>
        /// Адрес устройства
        /// </summary>
        protected SwiftIpConnection DeviceRoute { get; set; }

        #endregion

        #region - Over Methods -

        #region - Public methods -

        /// <summary>
        /// Отправляет сообщения в радиомодуль
        /// </summary>
        /// <param name="message">Сообщения</param>
        public override void Send(SwiftDeviceOperationRequest message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (DeviceRoute == null)
            {
                throw new ArgumentNullException("DeviceRoute");
            }

            if (message.MessageId < 0)
            {
                message.MessageId = NextRequestId();
            }

            byte[] payload = message.Render();
            if (payload == null || payload.Length == 0)
            {
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, message);
            }
            Connector.SendTo(payload, DeviceRoute);
        }
        #endregion

        #region - Protected Methods -

        /// <summary>
        /// Расчитывает Id запроса
        /// </summary>
        /// <param name="message">Сообщения</param>
        /// <returns>Id запроса</returns>
        protected override Guid MakeRequestId(Messages.SwiftV2.Messages.SwiftDeviceOperationMessage message)
        {
            // The id combines the message id and the device route bytes, so it differs for each
            // device.
            return new Guid(message.MessageId, 0, 0, DeviceRoute.GetBytes());
        }
        #endregion

        #region - Event Handling -

        /// <summary>
        /// Событие отлавливает получение данных, и проверяет, полученные данные от нужного устройства по протоколу CAI
        /// </summary>
        /// <param name="swiftConnector">Коннектор, который получил данные</param>
        /// <param name="args">Аргумент события</param>
        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            SwiftIpConnection fromRoute = (SwiftIpConnection)args.Source;
            // The same source-port filter as the other XCMP clients. Only IPAddress.Any is
            // accepted on port 8002.
            if (fromRoute.Port != 4004 &&
                fromRoute.Port != 4069 &&
                fromRoute.Port != 44004 &&
                fromRoute.Port != 4104 &&
                fromRoute.Port != 20012 &&
                (!fromRoute.Address.Equals(IPAddress.Any) || fromRoute.Port != 8002))
            {
                return;
            }

            base.ProcessDataReceived(swiftConnector, args);
        }
        #endregion

        /// <summary>
        /// Сброс радиомодуля
        /// </summary>
        public override void SystemReset()
        {
            // Goes through Send, so the reset gets a fresh message id and needs the device route.
            SwiftDeviceSystemResetRequest request = new SwiftDeviceSystemResetRequest();
            Send(request);
        }
        #endregion
    }
}
