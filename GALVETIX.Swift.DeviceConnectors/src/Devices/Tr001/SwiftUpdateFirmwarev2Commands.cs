/*
 * Uploads a firmware image in chunks sized to the client's message payload. Each chunk is sent as
 * a write request with its byte offset, and progress is reported after each chunk. After the last
 * chunk, a CRC16 over the whole image is sent with the image length in an update-from-buffer
 * request. An empty image skips the loop and sends only that final request.
 */
using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    internal static class SwiftUpdateFirmwarev2Commands
    {
        #region public static

        public static void UpdateFirmware(SwiftClient client, SwiftFirmware swiftFirmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var cmdPayloadLen = client.CalculateMessagePayloadSize();
            var fwBinary = swiftFirmware.RawData();
            ushort crc;
            uint address = 0x000000;
            while (address < fwBinary.Length)
            {
                uint dataLen;
                // Full chunks are sent until the end of the image, and the last chunk is trimmed.
                // For example, a 1000-byte image with a 400-byte payload sends 400 bytes at 0, 400
                // at 400 and 200 at 800; the address then reaches 1200 and the loop ends.
                if (address + cmdPayloadLen <= fwBinary.Length)
                {
                    dataLen = cmdPayloadLen;
                }
                else
                {
                    dataLen = (uint)fwBinary.Length - address;
                }
                var content = new byte[dataLen];
                Buffer.BlockCopy(fwBinary, (int)address, content, 0, (int)dataLen);
                var request = new SwiftDeviceWriteFirmwareRequest(content, address);
                client.Request(request);
                if (progress != null)
                {
                    // Progress reports the start offset of the chunk just sent, so the last report
                    // is 800 of 1000, not the total.
                    var e = new SwiftProgressEventArgs(fwBinary.Length, (int) address);
                    progress.Report(e);
                }
                address += cmdPayloadLen;
            }
            // The CRC covers the entire image and is computed only after all chunks have been
            // written.
            crc = (ushort)SwiftFormatter.calc_crc16(fwBinary);
            var updateRequest = new SwiftDeviceUpdateFirmwareFromBufferRequest(fwBinary.Length, crc);
            client.Request(updateRequest);
        }

        #endregion
    }
}
