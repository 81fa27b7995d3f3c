using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    /// <summary>
    ///     Клиент для DT200 устройства
    ///     Интерфейс: LAN интерфейс посредством FTP
    /// </summary>
    public class SwiftDt200LanClient : SwiftClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">соковый интерфейс</param>
        public SwiftDt200LanClient(SwiftXcmpUdpConnector connector) : base(connector)
        {
            // Same limits as the HID client: 1028-byte messages, 1500 ms timeout.
            MaxMessageSize = 1028;
            TimeOut = 1500;
        }

        /// <summary>
        ///     Обновление прошивки устройства
        /// </summary>
        /// <param name="firmware">обновляемая прошивка</param>
        /// <param name="progress">Процесс выполнения</param>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        /// <summary>
        ///     удаление файла по FTP
        /// </summary>
        /// <param name="pathname">имя файла</param>
        public override void FtpDelete(string pathname)
        {
            SwiftFtpCommands.FtpDelete(this, pathname);
        }

        /// <summary>
        ///     удаление каталога по FTP
        /// </summary>
        /// <param name="pathname">имя каталога</param>
        public override void FtpRemoveDir(string pathname)
        {
            SwiftFtpCommands.FtpRemoveDir(this, pathname);
        }

        /// <summary>
        ///     Листанье файлов
        /// </summary>
        /// <param name="pathname">Имя каталога</param>
        /// <returns>Список файлов</returns>
        public override List<SwiftFileInfo> FtpListOperation(string pathname)
        {
            return SwiftFtpCommands.FtpListOperation(this, pathname);
        }

        /// <summary>
        ///     Листанье файлов
        /// </summary>
        /// <param name="stream">Поток для записи</param>
        /// <param name="pathname">Имя каталога</param>
        public override void FtpListOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpListOperation(this, stream, pathname);
        }

        /// <summary>
        ///     Скачивание файлов
        /// </summary>
        /// <param name="pathname">имя файла</param>
        /// <param name="progress">процесс выполнения</param>
        /// <returns>данные</returns>
        public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progress);
        }

        /// <summary>
        ///     Скачивание файлов
        /// </summary>
        /// <param name="stream">Поток для записи</param>
        /// <param name="pathname">имя файла</param>
        public override void FtpRetrieveOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpRetrieveOperation(this, stream, pathname);
        }

        /// <summary>
        ///     Запись файлов
        /// </summary>
        /// <param name="pathname">имя файла</param>
        /// <param name="payload">данные</param>
        /// <param name="progress">процесс выполнения</param>
        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
        }

        /// <summary>
        ///     Запись файлов
        /// </summary>
        /// <param name="stream">Поток с данными</param>
        /// <param name="pathname">имя файла</param>
        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }

        /// <summary>
        ///     Стереть пользовательскую память ДО выполнения операции
        ///     Устройство функционирует в нормальном режиме
        /// </summary>
        /// <param name="progress">процесс выполнения</param>
        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // Erasing user data means deleting "user.dat" over FTP; the progress argument is
            // unused.
            SwiftFtpCommands.FtpDelete(this, "user.dat");
        }

        /// <summary>
        ///     Фабричный метод создающий клиента работающего
        ///     через коммуникации LAN
        /// </summary>
        /// <param name="connection">Lan информация по соединению</param>
        /// <returns>LAN клиент</returns>
        public static SwiftDt200LanClient Create(SwiftIpRemoteConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            // Port 0 means "not set" and falls back to 8002; a new connection object is built so
            // the caller's one is left unchanged.
            var port = connection.Port;
            if (port == 0)
                port = 8002;
            var connector = SwiftConnector.Create(new SwiftIpRemoteConnection(connection.Address, port)) as SwiftXcmpUdpConnector;
            // Returns null when the connector for this address is not UDP XCMP.
            return connector != null ? new SwiftDt200LanClient(connector) : null;
        }
    }
}
