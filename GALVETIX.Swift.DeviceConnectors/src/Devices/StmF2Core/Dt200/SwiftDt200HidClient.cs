using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    /// <summary>
    ///     Клиент для DT200 устройства
    ///     Интерфейс: HID порт посредством FTP
    /// </summary>
    public class SwiftDt200HidClient : SwiftClient
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        /// <param name="connector">коннектор</param>
        public SwiftDt200HidClient(SwiftHidConnector connector) : base(connector)
        {
            TimeOut = 1500;
            // HID and LAN DT200 clients use a 1028-byte message limit, larger than the 400 used
            // over CAI.
            MaxMessageSize = 1028;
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
        /// <param name="progresst">Собитие</param>
        /// <returns>данные</returns>
        public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progresst)
        {
            return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progresst);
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
        /// <param name="stream">Поток данных</param>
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
            // User data is erased by deleting the file "user.dat" on the device; progress is not
            // reported.
            SwiftFtpCommands.FtpDelete(this, "user.dat");
        }


        /// <summary>
        ///     Фабричный метод создающий клиента работающего
        ///     через коммуникации по HID
        /// </summary>
        /// <param name="connection">HID информация по соединению</param>
        /// <returns>HID клиент</returns>
        public static SwiftDt200HidClient Create(SwiftHidConnection connection)
        {
            // Returns null when the created connector is not a HID one.
            var connector = SwiftConnector.Create(connection) as SwiftHidConnector;
            return connector != null ? new SwiftDt200HidClient(connector) : null;
        }
    }
}
