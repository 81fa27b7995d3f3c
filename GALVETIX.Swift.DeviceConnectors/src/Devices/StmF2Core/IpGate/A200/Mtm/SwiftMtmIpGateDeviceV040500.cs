/*
 * Models the MTM IP gate that CreateIpGate returns for case-4 firmware below 4.5.3, and is the
 * root of the MTM model family. Unlike the analog root, each feature property here builds a new
 * helper on every read and keeps none in fields, and the class has no Disconnect override. Device
 * dump and logging each read SupportFtp, so each gets its own FTP command object. The subclasses
 * add a serial number, cached security commands and a restated audio property.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Mtm
{
    /// <summary>
    /// These attributes let XmlSerializer handle the listed MTM subclasses through a reference
    /// typed as this class.
    /// </summary>
    [XmlInclude(typeof(SwiftMtmIpGateDeviceV040503))]
	[XmlInclude(typeof(SwiftMtmIpGateDeviceV040609))]
	[XmlInclude(typeof(SwiftMtmIpGateDeviceV050701))]
	public class SwiftMtmIpGateDeviceV040500 : SwiftIpGateDevice
    {
        public override string SerialNumber
        {
            // The serial is empty here. V040503 and its subclasses read it through
            // StmF2SerialNumberProvider.
            get { return string.Empty; }
        }

        /// <summary>
        /// Half duplex ftp channel
        /// </summary>
        public override SwiftFtpCommands SupportFtp
        {
            get
            {
                // A new FTP command object over the current Client is built on each read.
                return new SwiftFtpCommands(Client);
            }
        }

        /// <summary>
        /// Represents device dump interface
        /// </summary>
        public override ISwiftDeviceDump SupportDeviceDump
        {
            get
            {
                // The dump is built over a new object from SupportFtp on each read.
                return new SwiftFtpDeviceDump(SupportFtp);
            }
        }

        /// <summary>
        /// Represents logging device object
        /// </summary>
        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Logging is V2 from this root on, with the file name 1.log, and is built new on
                // each read.
                return new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");
            }
        }

        /// <summary>
        /// Represents Audio device object
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var ipGateLanClient = Client as SwiftIpGateLanClient;
                if (ipGateLanClient != null)
                {
                    // New stream audio is returned on each read. Without a LAN client the result
                    // is null.
                    return new Pcm8KStreamIpGateAudio(ipGateLanClient);
                }
                return null;
            }
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // This uses the inherited MaxMessageSize and Timeout unchanged.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // There is no case 3, so any such id becomes SwiftUnknownDevice. In case 4, thresholds
            // are tested from the highest down. For 4.6.9 and above the result is V040609. For
            // 4.5.5, the 4.6.9 test fails and the 4.5.3 test passes, giving V040503. Lower ids get
            // this class.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 4:
                    if (deviceInfo.FirmwareId >= SwiftMtmIpGateDeviceV040609.V040609)
                    {
                        return new SwiftMtmIpGateDeviceV040609 { DeviceInfo = deviceInfo };
                    }
                    else if(deviceInfo.FirmwareId >= SwiftMtmIpGateDeviceV040503.V040503)
                    {
                        return new SwiftMtmIpGateDeviceV040503 { DeviceInfo = deviceInfo };
                    }
                    return new SwiftMtmIpGateDeviceV040500 { DeviceInfo = deviceInfo };
                case 5:
                    // Any id in case 5 gets V050701 without a further check.
                    return new SwiftMtmIpGateDeviceV050701 { DeviceInfo = deviceInfo };
                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
