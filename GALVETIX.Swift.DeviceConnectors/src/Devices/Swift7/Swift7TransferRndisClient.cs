/*
 * Serves a Swift7 device on a local IP link through an XCMP TCP connector. The base is given 512,
 * 200 and the Swift7 XNL device type. Firmware update and FTP file operations each forward to a
 * shared helper, which issues requests through this client. Create fills in a default port when
 * none is given, builds a fresh local connection and returns null when the factory does not
 * produce an XCMP TCP connector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.Abstract;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.GeneralSetting;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.MessageCenter;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.RadioCommunication;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using GALVETIX.Swift.Messages.Swift.Fields;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TransferRndisClient
        : SwiftRndisClient
    {
        /// <summary>
        /// Besides the two numeric settings, the base receives XnlDeviceTypes.Swift7 as the device
        /// type for this connection.
        /// </summary>
        public Swift7TransferRndisClient(SwiftXcmpTcpConnector xcmp)
            : base(xcmp, 512, 200, XnlDeviceTypes.Swift7)
        {
        }

        #region Overrides of SwiftClient
    
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // Firmware is uploaded by the V3 helper, which drives all of its requests through this
            // client.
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
        /// Returns the parsed listing; the stream overload writes it into the caller's stream.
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
        /// The whole file is returned as a byte array, with progress passed to the helper.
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
        /// The upload comes from an in-memory payload; the stream overload reads from the caller's
        /// stream.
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

        public static Swift7TransferRndisClient Create(SwiftIpLocalConnection connection)
        {
            var port = connection.Port;
            // A port of 0 becomes 8002. For example, a port of 0 gives 8002, while 9000 is kept.
            if (port == 0)
            {
                port = 8002;
            }
            // A new connection object carries the chosen port, so the caller's connection is not
            // changed.
            var cn = new SwiftIpLocalConnection(connection.Address, port);
            var xcmpTcpConn = SwiftConnector.Create(cn) as SwiftXcmpTcpConnector;
            if (xcmpTcpConn != null)
            {
                return new Swift7TransferRndisClient(xcmpTcpConn);
            }
            // Returns null when the factory does not return a SwiftXcmpTcpConnector for the
            // adjusted connection.
            return null;
        }
    }
}
