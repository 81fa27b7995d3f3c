/*
 * Serves a tracker reached through an NRF connection whose ConnectOver transport must be an XCMP
 * UDP connector. The constructor fixes the message size, sets a timeout floor and sets a fixed
 * device route. Every override forwards to the shared firmware, FTP and stored-data helpers,
 * passing this client so that their requests go through its connector and route. Audio sessions
 * can be listed by a DateTime range or by a tick range. The GPS history index comes from parsing a
 * file fetched over FTP.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.Abstract;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerNrfClient
        : SwiftRemoteClient
    {
        public Swift7TrackerNrfClient(SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf)
            : base(connector)
        {
            MaxMessageSize = 512;
            // The connector's timeout is used when it is longer than 200. For example, a connector
            // timeout of 150 gives 200, while 500 gives 500.
            TimeOut = Math.Max(Connector.TimeOut, 200);
            // The route is IPAddress.Any on port 44004 whatever the NRF connection contains.
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 44004);
        }

        #region Overrides of SwiftClient

        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // The progress argument is not used; erasing user data means deleting "user.dat" over
            // FTP.
            SwiftFtpCommands.FtpDelete(this, "user.dat");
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
        /// This overload returns the parsed listing; the stream overload writes it into the
        /// caller's stream.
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
        /// Returns the whole file in memory; the stream overload writes into a caller-supplied
        /// stream without progress reporting.
        /// </summary>
        public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progress);
        }

        public override void FtpRetrieveOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpRetrieveOperation(this, stream, pathname);
        }

        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }    

        /// <summary>
        /// This overload selects sessions by a DateTime range. Both this overload and the
        /// tick-based one fill the caller's list instead of returning one.
        /// </summary>
        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, DateTime fromDt, DateTime toDt, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftStoredDataCommands.ReadSdAudioSessionsIndex(this, sessions, fromDt, toDt, progress);
        }

        /// <summary>
        /// This overload selects sessions by raw tick values instead of dates.
        /// </summary>
        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftStoredDataCommands.ReadSdAudioSessionsIndex(this, sessions, fromTick, toTick, progress);
        }

        public override SwiftWav ReadAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            return SwiftStoredDataCommands.ReadAudioFile(this, tick, progress);
        }

        public override void PlayAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftStoredDataCommands.PlayAudioFile(this, tick, progress);
        }

        public override List<SwiftSdGpsSession> ReadDeviceHistoryIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            // The history index is the file \EL\Session.ds1, retrieved in full and parsed by
            // SwiftSdGpsSession.ParseIndex.
            return SwiftSdGpsSession.ParseIndex(SwiftFtpCommands.FtpRetrieveOperation(this, "\\EL\\Session.ds1", progress));
        }

        #endregion

        public static Swift7TrackerNrfClient Create(SwiftNrfConnection connection)
        {
            // A null connection throws NullReferenceException when ConnectOver is read. If the
            // transport is not an XCMP UDP connector, null is returned.
            var xcmpUdpConn = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            if (xcmpUdpConn != null)
            {
                return new Swift7TrackerNrfClient(xcmpUdpConn, connection);
            }

            return null;
        }
    }
}
