/*
 * Serves USB firmware 3.5.0 and is the base of later USB versions; on each read it replaces
 * logging with a new SwiftFtpLoggingCommandsV2 on the FTP helper, with the name "1.log".
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb
{
    public class SwiftUsbIpGateA100DeviceV030500 : SwiftUsbIpGateA100Device
    {
        #region Constructors

        public SwiftUsbIpGateA100DeviceV030500()
        {
        }

        #endregion

        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 5, 0);

        #region SwiftDevice

        public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");

        #endregion
    }
}
