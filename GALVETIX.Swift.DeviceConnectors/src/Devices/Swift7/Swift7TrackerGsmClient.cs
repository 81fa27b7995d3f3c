/*
 * Serves a tracker reached over a GSM connection through a UDP connector, passing 512 to the base
 * as the message size. Each override forwards to a static command helper, passing this client so
 * that the helper sends its requests through it. These cover firmware update, FTP file operations,
 * stored audio sessions and GPS history. The history index is not fetched by a dedicated request:
 * a fixed file is pulled over FTP and parsed. The constructor is private, so instances come only
 * from Create, which checks the connector type first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.Abstract;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.GeneralSetting;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.RadioCommunication;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerGsmClient
        : SwiftGsmClient
    {
        /// <summary>
        /// Private so that Create, which has already confirmed the connector is a
        /// SwiftUdpConnector, is the only way to build an instance.
        /// </summary>
        private Swift7TrackerGsmClient(SwiftUdpConnector connector, SwiftGsmConnection gsmIf)
            : base(connector, gsmIf, 512)
        {}

        #region Overrides of SwiftClient

        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // The progress argument is not used; the erase is a plain FTP delete of "user.dat".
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
        /// There are two list overloads: this one returns the parsed entries, while the stream
        /// overload writes the listing into the caller's stream.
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
        /// The whole file is returned as one byte array, and progress is handed through to the
        /// helper. The stream overload below writes into the caller's stream instead.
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
        /// The payload is sent as a single in-memory array; the stream overload reads its data from
        /// the caller's stream.
        /// </summary>
        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }

        /// <summary>
        /// fromTick and toTick bound the range. The helper fills the caller's sessions list instead
        /// of returning a new one.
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
            // The history index is read by retrieving the file \EL\Session.ds1 in full over FTP
            // and passing its bytes to SwiftSdGpsSession.ParseIndex.
            return SwiftSdGpsSession.ParseIndex(SwiftFtpCommands.FtpRetrieveOperation(this, "\\EL\\Session.ds1", progress));
        }

        #endregion

        #region Static Members

        public static Swift7TrackerGsmClient Create(SwiftGsmConnection connection)
        {
            // Returns null when SwiftConnector.Create gives anything other than a
            // SwiftUdpConnector for this connection.
            var connector = SwiftConnector.Create(connection) as SwiftUdpConnector;
            if (connector != null)
            {
                return new Swift7TrackerGsmClient(connector, connection);
            }
            return null;
        }

        #endregion
    }
}
