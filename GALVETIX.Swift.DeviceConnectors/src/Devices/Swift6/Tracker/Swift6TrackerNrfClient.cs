/*
 * Swift 6 tracker client over NRF. Like the CAI client, it updates firmware through a V1 transfer
 * client and then resets, but the transfer is built from the stored NRF connection. External
 * memory is read from a fixed window.
 */
using System;
using System.Linq;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Tracker
{
    /// <summary>
    ///     Контракт клиент-соковых интерфейсов СВИФТ 6 через NRF
    /// </summary>
    public class Swift6TrackerNrfClient : SwiftRemoteClient
    {
        /// <summary>
        /// The NRF connection is kept from construction because UpdateFirmware needs it to build
        /// the transfer client.
        /// </summary>
        private readonly SwiftNrfConnection m_nrfIf;
        
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">Транспортный уровень ХНЛ соуп</param>
        /// <param name="nrfIf">Интерфейс подключения к СВИФТ6</param>
        public Swift6TrackerNrfClient(SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf) 
            : base(connector)
        {
            m_nrfIf = nrfIf;
            MaxMessageSize = 512;
            TimeOut = 200;
            // The route is fixed to any address at port 44004, the value of
            // Swift6TrackerDevice.DefaultNrfPort, whatever the connection holds. The 512 and 200
            // match that class's message size and timeout.
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 44004);
        }

        /// <summary>
        ///     Обновление прошивки
        /// </summary>
        /// <param name="firmware">Файл прошивки</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var transfer = new SwiftTransferV1NrfClient((SwiftXcmpUdpConnector) Connector, m_nrfIf);
            try
            {
                // On a failed Open nothing is written, and finally still closes the transfer.
                if (transfer.Open())
                    Swift6UpdateFirmwareV1Commands.UpdateFirmware(transfer, firmware, progress);
                else
                    throw new SwiftDeviceConnectorNotOpenedException("Cant connect to device", transfer);
            }
            finally
            {
                transfer.Close();
            }
            // The reset follows only a transfer that did not throw.
            SystemReset();
        }

        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // Starts at 65536 and reads 8257536 bytes, the ExtMemStartAddr and TrackerExtMemSize
            // of Swift6TrackerDevice. The window ends at 8323072, the same length the DT500 serial
            // client reads from 0.
            return SwiftExternalMemoryCommands.ReadExternalMemory(this, 65536, 8257536, progress);
        }


        /// <summary>
        ///     Получение клиента с использованием супа ХНЛ с  NRF транспортным уровнем
        /// </summary>
        /// <param name="connection">интерфейс соединения с  Swift 6</param>
        /// <returns>клиент</returns>
        public static Swift6TrackerNrfClient Create(SwiftNrfConnection connection)
        {
            // The connector comes from ConnectOver while the whole connection goes to the client.
            // Returns null if the connector is not a UDP XCMP connector.
            var xcmp = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            return xcmp != null ? new Swift6TrackerNrfClient(xcmp, connection) : null;
        }
    }
}
