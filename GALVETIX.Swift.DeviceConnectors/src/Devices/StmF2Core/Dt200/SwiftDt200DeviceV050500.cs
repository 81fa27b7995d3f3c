/*
 * Version 5 variant for ids below 5.6.11 that derives the serial number from device info and moves
 * history and logging onto files read through the FTP commands.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    public class SwiftDt200DeviceV050500 : SwiftDt200DeviceV040401
    {
        internal const byte PlatformVersion = 5;

        /// <summary>
        /// Computed anew from the current DeviceInfo on each read.
        /// </summary>
        public override string SerialNumber
        {
            get { return new StmF2SerialNumberProvider(DeviceInfo).GetSerialString(); }
        }

        public override SwiftHistoryCommands SupportHistory
        {
            get { return new SwiftTickIndexedHistoryDumpCommands(Client, SupportFtp, "1"); }
        }

        public override SwiftLoggingBase SupportLogging
        {
            get { return new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log"); }
        }
    }
}
