/*
 * A GSM client that passes 1028 to its base constructor and hands itself to shared command
 * classes. Firmware updates go through SwiftV3DeviceCommands and every file operation goes through
 * SwiftFtpCommands. Instances come only from Create, because the constructor is private.
 */
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using System;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftDt200GsmClient : SwiftGsmClient
    {
        private SwiftDt200GsmClient(SwiftUdpConnector connector, SwiftGsmConnection gsmIf)
            : base(connector, gsmIf, 1028)
        {
        }

        /// <summary>
        /// Firmware updates use the same V3 command path as SwiftV3RalrenexClient.
        /// </summary>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public override void FtpDelete(string pathname)
        {
            SwiftFtpCommands.FtpDelete(this, pathname);
        }

        public override void FtpRemoveDir(string pathname)
        {
            SwiftFtpCommands.FtpRemoveDir(this, pathname);
        }

        public override List<SwiftFileInfo> FtpListOperation(string pathname)
        {
            return SwiftFtpCommands.FtpListOperation(this, pathname);
        }

        public override void FtpListOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpListOperation(this, stream, pathname);
        }

        public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progresst)
        {
            return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progresst);
        }

        public override void FtpRetrieveOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpRetrieveOperation(this, stream, pathname);
        }

        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            // Only this byte-array overload checks the command's result, and it turns a false
            // return into an IOException that names the path.
            if (!SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress))
            {
                throw new IOException("Storing the file '" + pathname + "' on the device failed.");
            }
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }

        /// <summary>
        /// Erasing user data means deleting the file user.dat over FTP, and progress is not
        /// reported.
        /// </summary>
        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpDelete(this, "user.dat");
        }

        /// <summary>
        /// Returns null when the connector built for the connection is not a SwiftUdpConnector.
        /// </summary>
        public static SwiftDt200GsmClient Create(SwiftGsmConnection connection)
        {
            var connector = SwiftConnector.Create(connection) as SwiftUdpConnector;
            return connector != null ? new SwiftDt200GsmClient(connector, connection) : null;
        }
    }
}
