/*
 * Swift 6 tracker client over RNDIS, running on a TCP XCMP connector with the same 512 and 200
 * limits as the CAI and NRF clients. Firmware updates go through a V1 transfer client opened on
 * that same connector and are followed by a reset. External memory is read from the same fixed
 * window as the NRF client.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.Transfer;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Tracker
{
    /// <summary>
    ///     Контракт клиент-соковых интерфейсов СВИФТ 6 через RNDIS
    /// </summary>
    public class Swift6TrackerRndisClient : SwiftRndisClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        public Swift6TrackerRndisClient(SwiftXcmpTcpConnector connector)
            : base(connector, 512, 200, XnlDeviceTypes.SwiftTrackerLight)
        {
        }

        /// <summary>
        ///     Обновление прошивки
        /// </summary>
        /// <param name="firmware">Файл прошивки</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // Built from the connector alone, which must be a SwiftXcmpTcpConnector or the cast
            // throws InvalidCastException.
            var transfer = new SwiftTransferV1RndisClient((SwiftXcmpTcpConnector) Connector);
            try
            {
                // If Open fails, nothing is written and the exception still passes through
                // finally, which closes the transfer.
                if (transfer.Open())
                    Swift6UpdateFirmwareV1Commands.UpdateFirmware(transfer, firmware, progress);
                else
                    throw new SwiftDeviceConnectorNotOpenedException("Cant connect to device", transfer);
            }
            finally
            {
                transfer.Close();
            }
            // The reset runs only after a transfer that did not throw.
            SystemReset();
        }

        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // Reads 8257536 bytes from 65536, the external memory window defined in
            // Swift6TrackerDevice.
            return SwiftExternalMemoryCommands.ReadExternalMemory(this, 65536, 8257536, progress);
        }

        /// <summary>
        ///     Получение клиента с использованием ХНЛ супа с TCP транспортным уровнем
        /// </summary>
        /// <param name="connection">интерфейс подключения к СВИФТ 6</param>
        /// <returns>клиент</returns>
        public static Swift6TrackerRndisClient Create(SwiftIpLocalConnection connection)
        {
            // Port 0 becomes 8002, and a new connection object is built, so the caller's object
            // keeps its own port.
            var port = connection.Port;
            if (port == 0)
                port = 8002;
            var xcmp = SwiftConnector.Create(new SwiftIpLocalConnection(connection.Address, port)) as SwiftXcmpTcpConnector;
            // Returns null when the created connector is not a TCP XCMP connector.
            return xcmp != null ? new Swift6TrackerRndisClient(xcmp) : null;
        }
    }
}
