using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Клиент реализующий протокол XCMP/CAI over RS-232 общения с радиомодулем
    /// </summary>
    public class SwiftSerialClient : SwiftClient
    {
        #region Constructors

        /// <summary>
        /// Создание клиента для работы по протоколу XCMP/CAI over RS-232 радиомодулем
        /// </summary>
        /// <param name="connection">Параметры подключения к устройству</param>
        /// <param name="deviceMaxMessageSize">Максимальный размер сообщения, поддерживаемый устройством</param>
        /// <param name="deviceTimeout">Таймаут подключения к устройству</param>
        internal SwiftSerialClient(SwiftSerialConnection connection, int deviceMaxMessageSize, int deviceTimeout)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Size and timeout are used as given. The getters still clamp them against the
            // connector's own limits.
            Connector = SwiftSerialConnector.Create(connection);
            MaxMessageSize = deviceMaxMessageSize;
            TimeOut = deviceTimeout;
        }

        #endregion
    }
}
