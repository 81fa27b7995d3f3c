/*
 * Changes logging for AMBE firmware 4.x below 4.5.1 to SwiftFtpLoggingCommandsV2 on the FTP
 * helper, with the name "1.log", and builds it anew on each read.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe
{
    public class SwiftAmbeUsbIpGateA100DeviceV040500 : SwiftAmbeUsbIpGateA100Device
    {


        #region SwiftDevice

        public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");

        #endregion
    }
}
