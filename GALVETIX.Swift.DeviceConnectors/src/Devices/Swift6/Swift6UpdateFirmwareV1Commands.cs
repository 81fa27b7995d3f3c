/*
 * Writes a firmware image through a V1 transfer client. The open reply supplies a key, and every
 * write reply hands back the offset and key for the next message until the whole image is taken.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6
{
    /// <summary>
    ///     Команды обновления прошивки СВИФТ 6 через транспортный клиент V1
    /// </summary>
    internal static class Swift6UpdateFirmwareV1Commands
    {
        /// <summary>
        ///     Обновление прошивки
        /// </summary>
        /// <param name="client">транспортный клиент</param>
        /// <param name="swiftFirmware">Файл прошивки</param>
        /// <param name="progress">Процесс выполнения</param>
        public static void UpdateFirmware(SwiftTransferV1ClientBase client, SwiftFirmware swiftFirmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var firmware = swiftFirmware.RawData();
            // The cast throws InvalidCastException if the device answers with another message
            // type.
            var openReply = (SwiftTransferFwOpenWriteReplyMessage) client.Request(new SwiftTransferFwOpenWriteMessage());
            var offset = 0;
            var key = openReply.Key;
            while (offset < firmware.Length)
            {
                // The whole image and the current offset go out each time, and how much the device
                // took is read from the reply's offset.
                var writeReply = (SwiftTransferFwWriteReplyMessage) client.Request(new SwiftTransferFwWriteMessage(firmware, offset, key));
                offset = writeReply.Offset;
                // The key from each reply must be used in the next write.
                key = writeReply.Key;
                if (progress != null)
                    progress.Report(new SwiftProgressEventArgs(firmware.Length, offset));
            }
            // The close message carries the image and the final offset from the last reply.
            client.Request(new SwiftTransferFwCloseWriteMessage(firmware, offset));
        }
    }
}
