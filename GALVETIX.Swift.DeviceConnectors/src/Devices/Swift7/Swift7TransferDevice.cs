/*
 * Models a Swift7 transfer device reachable over local IP or NRF, with configuration reads and
 * writes forwarded to its client. Create picks the 3.0.6 subclass when the firmware is new enough,
 * and firmware update is offered only on the local IP client.
 */
using System;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    [XmlInclude(typeof(Swift7TransferDeviceV030006))]
    public class Swift7TransferDevice : SwiftDeviceV2, IFwUpdateSwiftClient, ISwiftCommonOperations, IConfigurationSwiftClient
    {
        /// <summary>
        /// Message size limit passed, together with MaxTimeOut, to both clients.
        /// </summary>
        public const int MaxMessageSize = 503;
        public const int MaxTimeOut = 200;

        protected override SwiftClient GetClient(ref SwiftIpLocalConnection connection)
        {
            return new SwiftSt002XcmpTcpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// An NRF link uses the XCMP NRF client; this model has no CAI, RalreNex or GSM link.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftNrfConnection), typeof(SwiftIpLocalConnection) };
        }

        /// <summary>
        /// Only the local IP overload creates a SwiftSt002XcmpTcpClient, so firmware update is null
        /// over NRF; the 3.0.6 subclass overrides this to always return itself.
        /// </summary>
        public override IFwUpdateSwiftClient SupportFirmwareUpdate => Client is SwiftSt002XcmpTcpClient ? (IFwUpdateSwiftClient)this : null;

        /// <summary>
        /// Requires both the base check and a firmware version of 3.0.6 or higher.
        /// </summary>
        public override bool IsSupportedFirmware(Configurations.Firmware.SwiftFirmware firmware, bool includeCompatible)
        {
            return base.IsSupportedFirmware(firmware, includeCompatible) && firmware.FirmwareId >= Swift7TransferDeviceV030006.MinimumFirmwareVer;
        }

        public override void ReadConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Configuration = Client.ReadConfiguration(progress);
        }

        public override void WriteConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteConfiguration(Configuration, progress);
        }

        /// <summary>
        /// Firmware 3.0.6 or newer gives the V030006 subclass. For example, 3.0.5 gives this class,
        /// whose firmware update needs the local IP client.
        /// </summary>
        public static Swift7TransferDevice Create(SwiftDeviceInfo deviceInfo)
        {
            return deviceInfo.FirmwareId >= Swift7TransferDeviceV030006.MinimumFirmwareVer ? new Swift7TransferDeviceV030006() { DeviceInfo = deviceInfo } : new Swift7TransferDevice() { DeviceInfo = deviceInfo };
        }
    }
}
