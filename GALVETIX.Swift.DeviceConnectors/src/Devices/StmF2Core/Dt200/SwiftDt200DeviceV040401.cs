/*
 * Extends the base device with a tick-indexed history reader, GPS emulation commands, version 4
 * event logic and an NRF HID transport. CreateDt200 returns it for firmware Version 4, and the
 * version 5 variants inherit from it.
 */
using System;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    public class SwiftDt200DeviceV040401 : SwiftDt200Device
    {
        /// <summary>
        /// Hides the base PlatformVersion rather than overriding it, so the value read depends on
        /// the type named at the access site.
        /// </summary>
        internal const byte PlatformVersion = 4;

        /// <summary>
        /// A separate field from the base's private c_elInfo, so both SupportEventLogic and
        /// GetEventLogic are overridden to keep the reported limits and the built commands in step.
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4), 4, 0xFFFF);

        public override SwiftLocationEmulatorCommands SupportGpsEmulation
        {
            get { return new SwiftDt200LocationEmulatorCommands(Client); }
        }

        public override SwiftHistoryCommands SupportHistory
        {
            get { return new SwiftTickIndexedHistoryCommands(Client); }
        }

        public override SwiftElMemberInfo SupportEventLogic
        {
            get { return c_elInfo; }
        }

        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            return new SwiftElCommandsV4(Client, GetUserData(), c_elInfo);
        }

        protected override SwiftClient GetClient(SwiftNrfHidConnection connection)
        {
            return new SwiftNrfHidClient(connection, Timeout);
        }

        public override Type[] GetInterfaces()
        {
            // The base list with SwiftNrfHidConnection added, matching the extra GetClient
            // overload above.
            return new[] { typeof(SwiftHidConnection), typeof(SwiftIpRemoteConnection), typeof(SwiftNrfConnection), typeof(SwiftCaiConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection), typeof(SwiftNrfHidConnection) };
        }
    }
}
