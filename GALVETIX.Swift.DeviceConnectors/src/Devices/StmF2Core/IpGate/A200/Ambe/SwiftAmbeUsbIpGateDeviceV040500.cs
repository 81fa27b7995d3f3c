/*
 * Switches AMBE logging to the V2 FTP logging commands with a fixed file name.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe
{
    public class SwiftAmbeUsbIpGateDeviceV040500 : SwiftAmbeUsbIpGateDevice
    {
        internal static readonly new SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 5, 0);

        /// <summary>
        /// New instance per read; none is cached for Disconnect to dispose.
        /// </summary>
        public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");
    }
}
