using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Swift-клиент к устройству по протоколу UDP
    /// </summary>
    public class SwiftObUdpClient : SwiftClient
    {
        /// <summary>
        /// Создание экземпляра <see cref="SwiftObUdpClient"/>
        /// </summary>
        /// <param name="connection">Свойства подключения к устройству</param>
        /// <param name="deviceMaxMessageSize">Максимальный размер сообщения, поддерживаемый устройством</param>
        /// <param name="deviceTimeout">Таймаут подключения к устройству</param>
        public SwiftObUdpClient(ref SwiftIpRemoteConnection connection, int deviceMaxMessageSize, int deviceTimeout)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Port 0 means no port was given, so the connection is cloned with 4004. The ref
            // parameter hands the clone back to the caller.
            connection = connection.Port == 0 ? connection.Clone(4004) : connection;
            Connector = SwiftUdpConnector.Create(connection);
            // The size is capped at 1432 and the timeout is raised to at least 200, whatever the
            // device reports.
            MaxMessageSize = Math.Min(1432, deviceMaxMessageSize);
            TimeOut = Math.Max(200, deviceTimeout);
        }
    }
}
