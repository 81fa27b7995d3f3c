/*
 * Describes one HID device model: its USB identifiers, the HID client it talks through, a
 * fixed-size user-data area and firmware updating. The base class calls GetClient with a HID
 * connection and exposes the result as Client. GetUserData and UpdateFirmware both work through
 * that client.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System;

namespace GALVETIX.Swift.DeviceConnectors.Devices.K001
{
    public class RalreNexKey : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {
         /// <summary>
         /// Vid and Pid together identify this model; the Vid is the same as
         /// SwiftMediaAdapterDevice and only the Pid differs.
         /// </summary>
         public const ushort Vid = 0x16C0;
        /// <summary>
        /// RalreNex key.
        /// </summary>
        public const ushort Pid = 0x1C0E;

        #region Constant

        private const uint c_udSize = 0x3000;

        /// <summary>
        /// A single static instance, built from the command type and the 0x3000 size, is shared by
        /// SupportUserData and every GetUserData call.
        /// </summary>
        private static readonly  SwiftUdMemberInfo c_udInfo              = new SwiftUdMemberInfo( typeof ( SwiftUserDataCommands ),              c_udSize );
        #endregion

        #region Instance property

        public override SwiftUdMemberInfo SupportUserData => c_udInfo;

        #endregion

        #region SwiftDevice
        
        /// <summary>
        /// Throws SwiftDeviceNotConnectedException when there is no client; otherwise it wraps the
        /// current client in a new command object on every call.
        /// </summary>
        public override SwiftUserDataBase GetUserData()
        {
            if ( Client == null )
            {
                throw new SwiftDeviceNotConnectedException( this );
            }

            return new SwiftUserDataCommands( Client, c_udInfo );
        }

        protected override SwiftClient GetClient( SwiftHidConnection connection )
        {
            return new SwiftClients.Hid.SwiftHidClient( connection, 512, 500 );
        }

        public override Type[] GetInterfaces()
        {
            return new Type[]
                   {
                       typeof ( SwiftHidConnection )
                   };
        }

        public override void UpdateFirmware( SwiftFirmware firmware, SwiftProgress progress )
        {
            // This check runs before the update, so if it throws, Client is never used.
            ThrowIfUnsupportedFirmware( firmware, true );

            Client.UpdateFirmwareV2( firmware, this, progress );
        }

        #endregion
    }
}
