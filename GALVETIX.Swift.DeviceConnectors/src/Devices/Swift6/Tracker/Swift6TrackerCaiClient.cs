/*
 * Swift 6 tracker client over CAI. Firmware updates run through a separate V1 transfer client
 * opened on the same UDP connector and device route. The device is reset only once that transfer
 * has closed without error.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Tracker
{
    /// <summary>
    ///     Контракт клиент-соковых интерфейсов СВИФТ 6 через CAI
    /// </summary>
    public class Swift6TrackerCaiClient : SwiftRoIpClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        public Swift6TrackerCaiClient(SwiftXcmpUdpConnector xcmp, SwiftIpRemoteConnection target) : base(xcmp, 512, 200)
        {
            // Port 0 falls back to 4004, the same value as Swift6TrackerDevice.DefaultCaiPort. The
            // 512 and 200 passed to the base match that class's MaxMessageSize and MaxTimeOut.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port == 0 ? (ushort) 4004 : target.Port);
        }

        /// <summary>
        ///     Обновление прошивки
        /// </summary>
        /// <param name="firmware">Файл прошивки</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // The casts throw InvalidCastException if Connector or DeviceRoute are of other types.
            var transfer = new SwiftTransferV1CaiClient((SwiftXcmpUdpConnector) Connector, (SwiftIpRemoteConnection) DeviceRoute);
            try
            {
                // When Open returns false, nothing is written and the exception leaves through the
                // finally block.
                if (transfer.Open())
                    Swift6UpdateFirmwareV1Commands.UpdateFirmware(transfer, firmware, progress);
                else
                    throw new SwiftDeviceConnectorNotOpenedException("Cant connect to device", transfer);
            }
            finally
            {
                // Closes the transfer whether the update succeeded, failed or threw.
                transfer.Close();
            }
            // Reached only when the transfer did not throw.
            SystemReset(); 
        }

        /// <summary>
        ///     Получение клиента с использованием супа ХНЛ с  CAI транспортным уровнем
        /// </summary>
        /// <param name="connection">интерфейс соединения с  Swift 6</param>
        /// <returns>клиент</returns>
        public static SwiftClients.ClientBase Create(SwiftCaiConnection connection)
        {
            // Returns null, rather than throwing, when ConnectOver does not yield a UDP XCMP
            // connector.
            var xcmp = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            return xcmp != null ? new Swift6TrackerCaiClient(xcmp, connection.Target) : null;
        }
    }
}
