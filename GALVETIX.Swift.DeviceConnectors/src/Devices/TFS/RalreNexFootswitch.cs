/*
 * Models a footswitch reached over HID, with a HID client of fixed size and timeout and firmware
 * updates handed to that client after a support check. A static factory chooses the device type
 * from the reported firmware version.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.TFS
{
    public class RalreNexFootswitch : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {
        #region Constants

        public const UInt16 Vid = 0x16C0;
        public const UInt16 Pid = 0x1C10;

        #endregion

        #region Overriden members
        
        /// <summary>
        /// A plain cast of Client, so it throws InvalidCastException if the client is not a
        /// SwiftHidClient and yields null when there is no client.
        /// </summary>
        public SwiftHidClient HidClient { get { return (SwiftHidClient)Client; }}
        protected override SwiftClient GetClient(SwiftHidConnection connection)
        {
            return new SwiftHidClient(connection, 1028, 500);
        }

        public override Type[] GetInterfaces()
        {
            return new Type[] {typeof (SwiftHidConnection)};
        }

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            ThrowIfUnsupportedFirmware(firmware,true);
            Client.UpdateFirmwareV2(firmware, this, progress);
        }
        #endregion

        #region Static members

        /// <summary>
        /// Only firmware version 0 gives a footswitch; any other version, for example 1, gives a
        /// SwiftUnknownDevice. Both carry the given info.
        /// </summary>
        public static SwiftDevice CreateFootswitch(SwiftDeviceInfo info)
        {
            switch (info.FirmwareId.Version)
            {
                case 0:
                    return new RalreNexFootswitch { DeviceInfo = info };
                default:
                    return new SwiftUnknownDevice() { DeviceInfo = info };               
            }
        }
        #endregion
    }
}
