/*
 * Tracker device for firmware 4.0.10, which serves logging and history through the device's FTP
 * command set.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Swift™ 7K PLUS Device V040010
    /// </summary>
    public class Swift7TrackerDeviceV040010 : Swift7TrackerDeviceV040008
    {
        internal static readonly SwiftVersion V040010 = new SwiftVersion(4, 0, 10);

        /// <summary>
        /// Supports logging
        /// </summary>
        public override SwiftLoggingBase SupportLogging
        {
            get { return new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log"); }
        }

        /// <summary>
        /// Supports history
        /// </summary>
        public override SwiftHistoryCommands SupportHistory
        {
            // Unlike the parent, nothing is cached here: each read builds a new dump command set
            // over the current Client and SupportFtp.
            get { return new SwiftTickIndexedHistoryDumpCommands(Client, SupportFtp, "1"); }
        }
    }
}
