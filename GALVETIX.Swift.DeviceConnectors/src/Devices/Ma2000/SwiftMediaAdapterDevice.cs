/*
 * Describes the media adapter HID model: its USB identifiers, a HID client built from the
 * connection, and firmware updating through that client after a compatibility check. Unlike
 * RalreNexKey, it overrides no user-data members.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Hid = GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Ma2000
{
    public  class SwiftMediaAdapterDevice:SwiftDevice,IFwUpdateSwiftClient,ISwiftCommonOperations
    {
        public const ushort Vid = 0x16C0;
        /// <summary>
        /// Media adapter.
        /// </summary>
        public const ushort Pid = 0x1C0D;

        #region SwiftDevice
        protected override SwiftClient GetClient( SwiftHidConnection connection )
        {
            // Builds the same client type as RalreNexKey, but passes 1028 instead of 512 as the
            // second argument.
            return new Hid.SwiftHidClient( connection, 1028, 500 );
        }

        public override Type[] GetInterfaces()
        {
            return new Type[]
                   {
                       typeof ( SwiftHidConnection ),
                   };
        }

        public override void UpdateFirmware( SwiftFirmware firmware, SwiftProgress progress )
        {
            ThrowIfUnsupportedFirmware( firmware, true );

            Client.UpdateFirmwareV2( firmware, this, progress );
        }

        #endregion
    }
}
