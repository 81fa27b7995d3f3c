using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Dt500
{
    /// <summary>
    ///     Клиент для DT500 устройства
    ///     Интерфейс: COM порт посредством swift нативной стенографии
    /// </summary>
    public class SwiftDt500TrackerSerialClient : SwiftClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">коннектор</param>
        public SwiftDt500TrackerSerialClient(SwiftSerialConnector connector) : base(connector)
        {
            TimeOut = 2100;
            MaxMessageSize = 512;
        }

        /// <summary>
        ///     Обновление прошивки устройства
        /// </summary>
        /// <param name="firmware">обновляемая прошивка</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftDt500TrackerCommands.UpdateFirmware(this, firmware, progress);
        }

        /// <summary>
        ///     Перезагрузка устройства
        /// </summary>
        public override void SystemReset()
        {
            SwiftDt500TrackerCommands.SystemReset(this);
        }

        /// <summary>
        ///     Скачивание PVT из внешней памяти
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        /// <returns>PVT</returns>
        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // DT500 external memory is read from address 0 for 8323072 bytes, unlike the Swift 6
            // trackers, which start at 65536.
            return SwiftExternalMemoryCommands.ReadExternalMemory(this, 0, 8323072, progress);
        }

        /// <summary>
        ///     Фабричный метод создающий клиента работающего по COM порту
        /// </summary>
        /// <param name="connection">Интерфейс подключения к COM порту</param>
        /// <returns>Клиент настроенный на работу по COM порту</returns>
        public static SwiftDt500TrackerSerialClient Create(SwiftSerialConnection connection)
        {
            // Returns null when the created connector is not a serial one.
            var connector = SwiftConnector.Create(connection) as SwiftSerialConnector;
            return connector != null ? new SwiftDt500TrackerSerialClient(connector) : null;
        }
    }
}
