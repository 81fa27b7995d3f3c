/*
 * Holds three USB models. V030500, chosen from firmware 3.5.0, switches to V2 FTP logging.
 * V030501, chosen from 3.5.1, adds a serial number from StmF2SerialNumberProvider. The sealed
 * V040500 is chosen only for exactly 4.5.0 and derives from V030500, so it has V2 logging but not
 * the serial number of V030501.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Usb
{
    public class SwiftUsbIpGateDeviceV030500 : SwiftUsbIpGateDevice
    {
        internal static readonly SwiftVersion V030500 = new SwiftVersion(3, 5, 0);

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Every read builds a new V2 logging object over SupportFtp with the file name
                // 1.log, instead of the cached base object.
                return new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");
            }
        }
    }

    public class SwiftUsbIpGateDeviceV030501 : SwiftUsbIpGateDeviceV030500
    {
        internal static readonly SwiftVersion V030501 = new SwiftVersion(3, 5, 1);

        public override string SerialNumber
        {
            get
            {
                // A new provider is built from the current DeviceInfo on each read.
                var snProvider = new StmF2SerialNumberProvider(DeviceInfo);
                return snProvider.GetSerialString();
            }
        }
    }

    /// <summary>
    /// This class adds nothing, so all of its behaviour comes from V030500.
    /// </summary>
    public sealed class SwiftUsbIpGateDeviceV040500 : SwiftUsbIpGateDeviceV030500
    {
    }
}
