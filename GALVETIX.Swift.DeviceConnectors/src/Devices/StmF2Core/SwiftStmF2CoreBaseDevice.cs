/*
 * Shared constants for STM F2-core devices: USB identifiers, a user data file name, a timeout, and
 * a 1028-byte maximum message size that SwiftIpGateDevice passes to its clients.
 */
using GALVETIX.Swift.Backbone.Devices;

using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Core.Usb;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XcmpIo;
using GALVETIX.Swift.Messages.SwiftV2.HIDMessages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.Firmware;
using GALVETIX.Swift.Messages.XnlXcmp.Options;
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core
{
    public abstract class SwiftStmF2CoreBaseDevice : SwiftDeviceV2
    {
        public const string TrackerUserDataFile = "user.dat";

        public const ushort Vid = 0x16C0;// 5824;
        public const ushort Pid = 0x1C0B;// 7179;

        /// <summary>
        /// SwiftIpGateDevice passes this to its clients, and its TestAvailable waits this many
        /// milliseconds for a reply.
        /// </summary>
        public const int Timeout = 1500;
        public const int MaxMessageSize = 1028;
    }
}
