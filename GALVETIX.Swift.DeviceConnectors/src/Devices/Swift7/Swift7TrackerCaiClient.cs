/*
 * Wraps a device reached over an XCMP UDP connector as a RoIP client, sending its requests to the
 * target address on a port that falls back to a fixed value when unset. Firmware update and
 * user-data erase go through shared command helpers, which take this client and issue their
 * requests through it. Create builds the connector from the connection's ConnectOver and returns
 * null when that connector is not a SwiftXcmpUdpConnector.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerCaiClient
        : SwiftRoIpClient
    {
        public Swift7TrackerCaiClient(SwiftXcmpUdpConnector xcmp, SwiftIpRemoteConnection target)
            : base(xcmp, 400, 200)
        {
            // A target port of 0 (the ushort default) is replaced with 4004. For example, a target
            // port of 0 gives a route of address:4004, while a port of 5000 is kept as is.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != default(ushort) ? target.Port : (ushort)4004);
        }

        #region Overrides of SwiftClient

        public override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // Progress is never reported here; erasing user data means deleting the single file
            // "user.dat" over FTP.
            SwiftFtpCommands.FtpDelete(this, "user.dat");
        }

        #endregion

        #region Static Members

        public static Swift7TrackerCaiClient Create(SwiftCaiConnection connection)
        {
            if (connection == null)
            {
                // The null check runs before any connector is created, so a null connection leaves
                // nothing half-built.
                throw new ArgumentNullException("connection");
            }
            var xcmpUdpConn = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            if (xcmpUdpConn != null)
            {
                return new Swift7TrackerCaiClient(xcmpUdpConn, connection.Target);
            }
            // The factory may hand back a different connector type; callers must handle a null
            // client.
            return null;
        }

        #endregion
    }
}
