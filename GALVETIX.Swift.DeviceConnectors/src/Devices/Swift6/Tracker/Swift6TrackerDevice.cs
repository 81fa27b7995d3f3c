using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Data;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Tracker
{
    /// <summary>
    ///     Протокол соковых взаимодействий для Swift 6 T
    ///     Поддерживаемые транспортные уровни
    ///     RNDIS
    ///     NRF
    ///     CAI
    /// </summary>
    public class Swift6TrackerDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient, IElSwiftClient, IExtMemSwiftClient, IEmulatorSwiftClient, ISwiftHistoryOperations
    {
        /// <summary>
        ///     Порт транспортного уровня СВИФТ 6 по умолчанию для протокола CAI
        /// </summary>
        public const ushort DefaultCaiPort = 4004;

        /// <summary>
        ///     Порт транспортного уровня СВИФТ 6 по умолчанию для протокола NRF
        /// </summary>
        public const ushort DefaultNrfPort = 44004;

        /// <summary>
        ///     Размер памяти пользователя
        /// </summary>
        private const uint TrackerUserDataSize = 65536;

        /// <summary>
        ///     Размер памяти внешей флеши
        /// </summary>
        public const uint TrackerExtMemSize = 8257536;

        /// <summary>
        ///     Смещение для памяти внешней флеши
        /// </summary>
        public const uint ExtMemStartAddr = 65536;

        /// <summary>
        ///     Транспортный уровень ХНЛ   , Message size limit
        /// </summary>
        public const int MaxMessageSize = 512;

        /// <summary>
        ///     Транспортный уровень ХНЛ , Таймаут для выполнения операций
        /// </summary>
        public const int MaxTimeOut = 200;

        /// <summary>
        ///     Получить клиент по соединению Свифт 6 по протокол RNDIS
        /// </summary>
        /// <param name="connection">интерфейс соединения</param>
        /// <returns>rndis клиент</returns>
        protected override SwiftClients.ClientBase GetClient(SwiftIpLocalConnection connection)
        {
            // Each overload picks the client by connection type; any of them may return null if
            // the connector type does not match.
            return Swift6TrackerRndisClient.Create(connection);
        }

        /// <summary>
        ///     Получить клиент по соединению Свифт 6 по протокол NRF
        /// </summary>
        /// <param name="connection">интерфейс соединения</param>
        /// <returns>NRF клиент</returns>
        protected override SwiftClients.ClientBase GetClient(SwiftNrfConnection connection)
        {
            return Swift6TrackerNrfClient.Create(connection);
        }

        /// <summary>
        ///     Получить клиент по соединению Свифт 6 по протокол CAI
        /// </summary>
        /// <param name="connection">интерфейс соединения</param>
        /// <returns>CAI клиент</returns>
        protected override SwiftClients.ClientBase GetClient(SwiftCaiConnection connection)
        {
            return Swift6TrackerCaiClient.Create(connection);
        }

        /// <summary>
        ///     Получить поистный список поддерживаемых интерфейсов
        /// </summary>
        /// <returns>Список</returns>
        public override Type[] GetInterfaces()
        {
            // Keep this list in step with the GetClient overloads above: RNDIS uses
            // SwiftIpLocalConnection, NRF and CAI have their own types.
            return new[]
                       {
                           typeof (SwiftIpLocalConnection),
                           typeof (SwiftNrfConnection),
                           typeof (SwiftCaiConnection)
                       };
        }

        /// <summary>
        ///     Ping
        /// </summary>
        /// <param name="payload">данные</param>
        /// <returns>RTT время</returns>
        public override long Ping(byte[] payload)
        {
            // Every operation casts Client to SwiftClient; a client that is not one throws
            // InvalidCastException here.
            return ((SwiftClients.SwiftClient) Client).Ping(payload);
        }

        /// <summary>
        ///     Обновление ппрошивки устройства
        /// </summary>
        /// <param name="firmware">обновляемая прошивка</param>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            ((SwiftClients.SwiftClient) Client).UpdateFirmware(firmware, progress);
        }

        /// <summary>
        ///     Запись конфигурации андроид профиля
        /// </summary>
        /// <param name="elConfiguration">конфигурация</param>
        public override void WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress)
        {
            ((SwiftClients.SwiftClient) Client).WriteElConfiguration(elConfiguration, progress);
        }

        /// <summary>
        ///     Выполнить Android исполняемый файл
        /// </summary>
        /// <param name="elHandler">исполняемый файл</param>
        public override void ExecuteElHandler(byte[] elHandler)
        {
            ((SwiftClients.SwiftClient) Client).ExecuteElHandler(elHandler);
        }

        /// <summary>
        ///     Загрузка пользовательских данных
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="progress">процесс выполнения</param>
        public override void WriteUserData(byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            ((SwiftClients.SwiftClient) Client).WriteUserData(data, progress);
        }

        /// <summary>
        ///     Скачивание пользовательских данных
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        public override byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // The tracker's user data area is fixed at 65536 bytes, the size passed here to the
            // client read.
            return ((SwiftClients.SwiftClient) Client).ReadUserData(TrackerUserDataSize, progress);
        }

        /// <summary>
        ///     Очистка пользовательской памяти
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            ((SwiftClients.SwiftClient) Client).EraseUserData(progress);
        }

        /// <summary>
        ///     Скачивание PVT из внешней памяти
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        /// <returns>PVT</returns>
        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // The start and size of the read are chosen by the concrete client, not by this device
            // class.
            return ((SwiftClients.SwiftClient) Client).ReadExternalMemory(progress);
        }

        /// <summary>
        ///     Стереть внешнюю память ПОСЛЕ выполнения операции
        ///     Устройство ВЫКЛЮЧАЕТСЯ ИЛИ выполняет перезагрузку
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        public override void PostEraseExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            ((SwiftClients.SwiftClient) Client).PostEraseExternalMemory(progress);
        }

        /// <summary>
        ///     Получение истории устройства
        /// </summary>
        /// <param name="starTime">Начала периода</param>
        /// <param name="endTime">Конец периода</param>
        /// <param name="progress">Процесс операции</param>
        /// <returns>PVT</returns>
        public override List<MixedData> GetDeviceHistory(DateTime starTime, DateTime endTime, IProgress<SwiftProgressEventArgs> progress)
        {
            return ((SwiftClients.SwiftClient) Client).GetDeviceHistory(starTime, endTime, progress);
        }

        /// <summary>
        ///     Пропись данных устройства
        /// </summary>
        /// <param name="encryptedServerData">данные</param>
        /// <param name="progress">Процесс операции</param>
        /// <returns>Информация об устройстве</returns>
        public override Backbone.Devices.SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData, IProgress<SwiftProgressEventArgs> progress)
        {
            // The returned info is cached in DeviceInfo before being returned, so later reads of
            // the property reflect the new data.
            DeviceInfo = ((SwiftClients.SwiftClient) Client).SetDeviceInfo(encryptedServerData, progress);
            return DeviceInfo;
        }

        /// <summary>
        ///     Включение разработческого режима
        /// </summary>
        public override void TurnOnEmulationMode()
        {
            ((SwiftClients.SwiftClient) Client).TurnOnEmulationMode();
        }

        /// <summary>
        ///     Запись информации о месте положения
        /// </summary>
        /// <param name="gps">месторасположение</param>
        /// <param name="dateTime">время</param>
        public override void PostGpsPoint(GPSData gps, DateTime dateTime)
        {
            ((SwiftClients.SwiftClient) Client).PostGpsPoint(gps, dateTime);
        }
    }
}
