/*
 * Serves a device reached over NRF through an XCMP UDP connector, with a fixed message size, a
 * fixed timeout and a fixed route. Only firmware update and FTP file operations are overridden.
 * Each forwards to a shared helper that sends requests through this client. Instances are built
 * directly with the public constructor from an existing connector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.Abstract;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TransferNrfClient
        : SwiftRemoteClient
    {
        public Swift7TransferNrfClient(SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf)
            : base(connector)
        {
            MaxMessageSize = 512;
            // The timeout is set to 200 whatever the connector's own timeout is.
            TimeOut = 200;
            // The route is IPAddress.Any on port 44004, independent of the NRF connection passed
            // in.
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 44004);
        }

        #region Overrides of SwiftClient

        /// <summary>
        /// Firmware goes through the V3 update helper, the same one used by the other Swift7
        /// clients.
        /// </summary>
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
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

        /// <summary>
        /// Returns parsed entries; the stream overload writes the raw listing into the caller's
        /// stream.
        /// </summary>
        public override List<SwiftFileInfo> FtpListOperation(string pathname)
        {
            return SwiftFtpCommands.FtpListOperation(this, pathname);
        }

        public override void FtpListOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpListOperation(this, stream, pathname);
        }

        /// <summary>
        /// The whole file is returned in memory, with progress passed through to the helper.
        /// </summary>
        public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progress);
        }

        public override void FtpRetrieveOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpRetrieveOperation(this, stream, pathname);
        }

        /// <summary>
        /// The payload is sent from an in-memory array; the stream overload reads its data from the
        /// caller's stream.
        /// </summary>
        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }

        #endregion
    }
}
