/*
 * Sends DT500 reset and firmware-update commands through whichever client is passed in. The image
 * is copied to the device in chunks sized by the client's payload limit, and then one commit
 * request carries the total length and a CRC-16 of the whole image.
 */
using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Dt500
{
    internal static class SwiftDt500TrackerCommands
    {
        #region member functions

        /// <summary>
        ///     перезагрузка
        /// </summary>
        /// <param name="client">клиент выполняющий запрос</param>
        public static void SystemReset(ClientBase client)
        {
            var operation = new SwiftDeviceSystemResetRequest();
            client.Send(operation);
        }

        public static void UpdateFirmware(SwiftClient client, Configurations.Firmware.SwiftFirmware swiftFirmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var firmware = swiftFirmware.RawData();
            // The chunk size comes from the client, so it follows that client's message size
            // limit.
            var maxMessagePayLoadSize = client.CalculateMessagePayloadSize();
            uint offset = 0;
            while (offset < firmware.Length)
            {
                uint dataSize;
                // The last chunk is trimmed. For example, 1200 bytes at 512 per chunk gives chunks
                // at 0, 512 and 1024, the last one 176 bytes long; offset then reaches 1536 and
                // the loop ends.
                if (offset + maxMessagePayLoadSize <= firmware.Length)
                    dataSize = maxMessagePayLoadSize;
                else
                    dataSize = (uint) firmware.Length - offset;
                var outputData = new byte[dataSize];
                Buffer.BlockCopy(firmware, (int) offset, outputData, 0, (int) dataSize);
                // Each chunk carries its own start offset in the image.
                var operation = new SwiftDeviceWriteFirmwareRequest(outputData, offset);
                client.Request(operation);
                // The reported value is the start offset of the chunk just sent, not its end.
                if (progress != null)
                    progress.Report(new SwiftProgressEventArgs(firmware.Length, (int) offset));
                offset += maxMessagePayLoadSize;
            }
            // The CRC-16 covers the full image, and it is still computed and sent for an empty
            // image, where no chunks go out.
            var calcrc = (ushort) SwiftFormatter.calc_crc16(firmware);
            // The commit comes only after every chunk is written, and bootloader images use a
            // separate commit request.
            if (!swiftFirmware.IsBootloader)
            {
                var updateOperation = new SwiftDeviceUpdateFirmwareFromBufferRequest(firmware.Length, calcrc);
                client.Request(updateOperation);
                return;
            }

            var updateBootloaderOperation = new SwiftDeviceUpdateBootloaderFromBufferRequest(firmware.Length, calcrc);
            client.Request(updateBootloaderOperation);
        }
        #endregion
    }
}
