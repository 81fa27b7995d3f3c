/*
 * Abstract V2 device whose firmware, file-transfer and memory operations all pass straight to its
 * Client. Behaviour, errors and progress reporting therefore come from the client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Configurations.Firmware;
using System.Runtime.Versioning;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors
{
    public abstract class SwiftDeviceV2 : SwiftDevice, IFtpSwiftClient, ISwiftCommonOperations
    {
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // Firmware that IsSupportedFirmware rejects never reaches the client; the caller gets
            // SwiftDeviceUnsupportedFirmwareException instead.
            if (!IsSupportedFirmware(firmware, true))
                throw new SwiftDeviceUnsupportedFirmwareException(firmware, this);

            Client.UpdateFirmwareV2(firmware, progress);
        }

        public override void FtpDelete(string pathname)
        {
            Client.FtpDelete(pathname);
        }

        public override void FtpRemoveDir(string pathname)
        {
            Client.FtpRemoveDir(pathname);
        }

        /// <summary>
        /// Each FTP call has two forms: one returning a result or taking a byte array, and one
        /// working with a caller-supplied stream.
        /// </summary>
        public override List<Messages.SwiftV2.Messages.FileSystem.SwiftFileInfo> FtpListOperation(string pathname)
        {
            return Client.FtpListOperation(pathname);
        }

        public override void FtpListOperation(Stream stream, string pathname)
        {
            Client.FtpListOperation(stream, pathname);
        }

        /// <summary>
        /// Progress is reported only by the byte-array retrieve and store forms; the stream forms
        /// take none.
        /// </summary>
        public override Byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.FtpRetrieveOperation(pathname, progress);
        }

        public override void FtpRetrieveOperation(Stream stream, string pathname)
        {
            Client.FtpRetrieveOperation(stream, pathname);
        }

        public override void FtpStoreOperation(string pathname, Byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.FtpStoreOperation(pathname, payload, progress);
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            Client.FtpStoreOperation(stream, pathname);
        }

        public override void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // Clearing external memory formats it through FormatSdCard with MemoryTypes.External
            // and a fixed 5000 argument.
            Client.FormatSdCard(progress, MemoryTypes.External, 5000);
        }
    }
}
