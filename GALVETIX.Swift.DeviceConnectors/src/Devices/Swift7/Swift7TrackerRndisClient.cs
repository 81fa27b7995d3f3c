/*
 * Builds a tracker client on an XCMP TCP connector and routes each firmware, file, audio and
 * history operation to a shared static command helper, passing this client as the channel those
 * helpers send through. Create is the entry point: it rejects a null connection, fills in a
 * default port, asks SwiftConnector for a connector and wraps it only when that connector is an
 * XCMP TCP one. File operations come in pairs, one working on a byte array with progress and one
 * on a caller's Stream without progress. The GPS history index is read with the same file
 * retrieval the public overloads use.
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
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.Abstract;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.GeneralSetting;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.MessageCenter;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.RadioCommunication;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using GALVETIX.Swift.Messages.Swift.Fields;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    /// <summary>
    /// Tracker client over RNDIS, meaning XCMP over TCP, with 512 byte messages and a 200 ms
    /// timeout.
    /// </summary>
    public class Swift7TrackerRndisClient
        : SwiftRndisClient
    {
        /// <summary>
        /// The Swift7 device type, message size and timeout are all fixed here and handed to the
        /// base; nothing about them comes from the connector.
        /// </summary>
        public Swift7TrackerRndisClient(SwiftXcmpTcpConnector xcmp)
            : base(xcmp, 512, 200, XnlDeviceTypes.Swift7)
        {
        }

        #region Overrides of SwiftClient
    
        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // The V3 command set is used, with this client passed in so the helper issues its
            // requests over this connection.
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // Only user.dat is deleted, and progress is ignored.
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
        /// Returns the parsed entries; the Stream overload below writes the listing into the
        /// caller's stream instead.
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
        /// This overload returns the whole file as a byte array and reports progress; the Stream
        /// overload below writes into the caller's stream and takes no progress.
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
        /// The byte-array store reports progress; the Stream overload below reads from the caller's
        /// stream and takes no progress.
        /// </summary>
        public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
        }

        public override void FtpStoreOperation(Stream stream, string pathname)
        {
            SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
        }

        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, DateTime fromDt, DateTime toDt, IProgress<SwiftProgressEventArgs> progress)
        {
            // The date-range overload; the tick-range overload below calls the same helper.
            SwiftStoredDataCommands.ReadSdAudioSessionsIndex(this, sessions, fromDt, toDt, progress);
        }

        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftStoredDataCommands.ReadSdAudioSessionsIndex(this, sessions, fromTick, toTick, progress);
        }

        /// <summary>
        /// The tick is the key for a recording, the same value PlayAudioFile takes.
        /// </summary>
        public override SwiftWav ReadAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            return SwiftStoredDataCommands.ReadAudioFile(this, tick, progress);
        }

        /// <summary>
        /// Takes the same tick key as ReadAudioFile but returns nothing to the caller.
        /// </summary>
        public override void PlayAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftStoredDataCommands.PlayAudioFile(this, tick, progress);
        }

        /// <summary>
        /// The retrieved bytes are passed to ParseIndex as one array, so the whole index file is
        /// held in memory before any session is parsed.
        /// </summary>
        public override List<SwiftSdGpsSession> ReadDeviceHistoryIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            // The whole session index file \EL\Session.ds1 is retrieved and then parsed.
            return SwiftSdGpsSession.ParseIndex(SwiftFtpCommands.FtpRetrieveOperation(this, "\\EL\\Session.ds1", progress));
        }

        #endregion

        public static Swift7TrackerRndisClient Create(SwiftIpLocalConnection connection)
        {
            // The null check comes first because connection.Port is read right after it.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            var port = connection.Port;
            // A port of zero falls back to 8002.
            if (port == 0)
            {
                port = 8002;
            }
            // A new connection object is built so that the caller's object is left unchanged.
            var cn = new SwiftIpLocalConnection(connection.Address, port);
            // The as cast gives null when the factory returns any other kind of connector.
            var xcmpTcpConn = SwiftConnector.Create(cn) as SwiftXcmpTcpConnector;
            if (xcmpTcpConn != null)
            {
                return new Swift7TrackerRndisClient(xcmpTcpConn);
            }
            // An unsupported connector is reported by this null and not by an exception, so
            // callers must check the result.
            return null;
        }
    }
}
