/*
 * Defines the analog model chosen from firmware 3.5.0, which switches logging to the version-2 FTP
 * logging commands. Its V030500 constant is the threshold that CreateIpGate compares against.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    public class SwiftAnalogIpGateDeviceV030500 : SwiftAnalogIpGateDevice
    {
        internal static readonly SwiftVersion V030500 = new SwiftVersion(3, 5, 0);

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Unlike the cached base property, every read builds a new V2 logging object over
                // SupportFtp, with the file name 1.log.
                return new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");
            }
        }
    }
}
