using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    /// <summary>
    ///     Клиент для DT200 устройства
    ///     Интерфейс: IP посредством CAI
    /// </summary>
    public class SwiftDt200CaiClient : SwiftRoIpClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">Приемно-передающая сторона протокола</param>
        /// <param name="target">адрес устройства</param>
        public SwiftDt200CaiClient(SwiftXcmpUdpConnector connector, SwiftIpRemoteConnection target)
            : base(connector, 400, 1500)
        {
            // Port 0 falls back to 4104; this client uses a 400-byte message limit and a 1500 ms
            // timeout.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port == 0 ? (ushort)4104 : target.Port);
        }

        /// <summary>
        ///     Обновление прошивки устройства
        /// </summary>
        /// <param name="firmware">обновляемая прошивка</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // DT200 firmware goes through the shared V3 command sequence on every interface.
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        /// <summary>
        ///     Фабричный метод создающий клиента работающего
        ///     через коммуникации по IP посредством CAI
        /// </summary>
        /// <param name="connection">IP, CAI информация по соединению</param>
        /// <returns>IP клиент</returns>
        public static ClientBase Create(SwiftCaiConnection connection)
        {
            var connector = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            return connector != null ? new SwiftDt200CaiClient(connector, connection.Target) : null;
        }
    }
}
