using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Dt500
{
    /// <summary>
    ///     Клиент для DT500 устройства
    ///     Интерфейс: IP посредством CAI cиловой стенографии
    /// </summary>
    public class SwiftDt500TrackerCaiClient : SwiftRoIpClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">соковый интерфейс</param>
        /// <param name="target">адрес устройства</param>
        public SwiftDt500TrackerCaiClient(SwiftXcmpUdpConnector connector, SwiftIpRemoteConnection target) : base(connector, 512, 2100)
        {
            // Port 0 falls back to 4069; the 2100 ms timeout passed to the base is much longer
            // than the Swift 6 clients use.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port == 0 ? (ushort)4069 : target.Port);
        }

        /// <summary>
        ///     Обновление прошивки устройства
        /// </summary>
        /// <param name="firmware">обновляемая прошивка</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // DT500 uses its own V2 write-then-apply sequence, not the V1 transfer client used by
            // Swift 6.
            SwiftDt500TrackerCommands.UpdateFirmware(this, firmware, progress); 
        }

        /// <summary>
        ///     Перезагрузка устройства
        /// </summary>
        public override void SystemReset()
        {
            // The reset is sent without waiting for a reply, since the device may reboot before
            // answering.
            SwiftDt500TrackerCommands.SystemReset(this);
        }

        /// <summary>
        ///     Фабричный метод создающий клиента работающего
        ///     через IP посредством CAI cиловой стенографии
        /// </summary>
        /// <param name="connection">IP, CAI информация по соединению</param>
        /// <returns>IP, CAI клиент</returns>
        public static SwiftDt500TrackerCaiClient Create(SwiftCaiConnection connection)
        {
            // Only this factory checks for a null connection; the others would fail on the
            // property access instead.
            if (connection == null)
                throw new ArgumentNullException("connection");
            var xcmp = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            return xcmp != null ? new SwiftDt500TrackerCaiClient(xcmp, connection.Target) : null;
        }
    }
}
