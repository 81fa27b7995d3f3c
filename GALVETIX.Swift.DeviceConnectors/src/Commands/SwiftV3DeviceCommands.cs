/*
 * Uploads a firmware image to the device as a series of chunked write requests, each tagged with
 * its byte offset. A final two-byte CRC16 record closes the upload, and its reply is checked. A
 * private helper waits for the device, reopens the client if it is closed and reads the device
 * info again.
 */
using System;

using GALVETIX.Swift.Backbone.Exceptions;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.VirtualMemory;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware;
using GALVETIX.Swift.Backbone;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>
    /// Device management commands
    /// </summary>
    internal static class SwiftV3DeviceCommands
    {
        #region Methods

        /// <summary>
        /// Waits the device info.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="deviceInfo">The device info.</param>
        /// <returns></returns>
        private static SwiftDeviceInfo WaitDeviceInfo(ClientBase client, SwiftDeviceInfo deviceInfo)
        {
            // Waits for the connector handshake timeout plus the client timeout before touching
            // the connection.
            Thread.Sleep(client.Connector.HandshakeTimeOut + client.TimeOut);
            // Reopens only a closed client. If reopening fails, the helper returns null instead of
            // throwing.
            if (!client.IsOpen && !client.Open())
            {
                return null;
            }

            return client.GetDeviceInfo();
        }

        /// <summary>
        /// Updates the firmware.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="firmware">The firmware.</param>
        /// <param name="progress">Command progress interface</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="SwiftDeviceIoException"></exception>
        public static void UpdateFirmware(this SwiftClient client, SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (firmware == null)
            {
                throw new ArgumentNullException("firmware");
            }
            
            DeviceConfiguration deviceConfig = null;
            // The device configuration is read only when the firmware carries one. Otherwise
            // RawData receives null.
            if(firmware.HasCfg)
            {
                deviceConfig = client.ReadConfiguration(progress);
                if (deviceConfig == null)
                {
                    throw new SwiftDeviceIoException(client);
                }
            }

            var rawData = firmware.RawData(deviceConfig);
            var maxPayloadSizeToTransfer = client.CalculateMessagePayloadSize();

            // Firmware
            UInt32 offset = 0;
            while (offset < rawData.Length)
            {
                UInt32 sizeCurrentStep;
                // Example: a 1000-byte image with a step of 256 gives chunks of 256, 256, 256 and
                // 232 bytes at offsets 0, 256, 512 and 768.
                if ((offset + maxPayloadSizeToTransfer) <= rawData.Length)
                {
                    sizeCurrentStep = maxPayloadSizeToTransfer;
                }
                else
                {
                    sizeCurrentStep = (UInt32)rawData.Length - offset;
                }

                var buffer = new byte[sizeCurrentStep];
                Buffer.BlockCopy(rawData, (int)offset, buffer, 0, (int)sizeCurrentStep);
                    
                client.Request(new SwiftDeviceWriteExtFirmwareRequest(buffer, offset));

                if (progress != null)
                {
                    progress.Report(new SwiftProgressEventArgs(rawData.Length, (Int32)offset));
                }

                // Advances by the full step even after the short last chunk, which pushes offset
                // past the image length and ends the loop.
                offset += maxPayloadSizeToTransfer;
            }

            // Check
            var crcBuffer = new byte[2];
            // The CRC16 covers the whole image, including any configuration merged in by RawData.
            var checkSum = (UInt16)SwiftFormatter.calc_crc16(rawData);
            SwiftFormatter.WriteLeUInt16(crcBuffer, 0, checkSum); // const offset!
            // The offset field carries the image length with bit 0x800000 set. A 1000-byte image
            // gives 0x8003E8.
            var writeCheckCrc = new SwiftDeviceWriteExtFirmwareRequest(crcBuffer, (UInt32)(rawData.Length | 0x800000));
            var reply = client.Request(writeCheckCrc);
            // The upload counts as complete only if the device answers the check record with a
            // write reply; any other reply raises SwiftDeviceErrorReplyException.
            if (!(reply is SwiftDeviceWriteExtFirmwareReply))
            {
                throw new SwiftDeviceErrorReplyException(writeCheckCrc, reply, client);
            }
        }
        #endregion
   }
}
