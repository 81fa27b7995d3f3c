/*
 * Holds version 5.6.2 as V050602 and extends the PLC1000 device with security commands, a
 * real-time clock and a raw TCP transport alongside HID and GSM. Security commands are built over
 * the current Client on first use and cached. Disconnect disposes that cache before the base
 * disconnect, so the next use builds fresh commands over whatever client exists then.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.Devices.TestDevices;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Splc1000
    {
    public class SwiftPlc1000DeviceV050602 : SwiftPlc1000Device
        {
        internal static readonly SwiftVersion V050602 = new SwiftVersion(5, 6, 2);

        private SwiftSecurityCommands m_supportSecurity;

        /// <summary>
        /// The first read builds the commands over the Client of that moment, and later reads
        /// return the same instance until Disconnect clears it.
        /// </summary>
        public override SwiftSecurityCommands SupportSecurity => 
            m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override SwiftMemberInfo SupportRealTime => new SwiftMemberInfo(typeof(SwiftRealTimeClock));

        public override SwiftRealTimeClock GetRealTimeClock()
            {
            if (Client == null)
                {
                throw new Exceptions.SwiftDeviceNotConnectedException(this);
                }

            return new SwiftRealTimeClock(Client);
            }

        /// <summary>
        /// TCP uses a 768 message size with the Timeout resolved from the base class.
        /// </summary>
        protected override SwiftClient GetClient(SwiftTcpConnection connection) =>
            new SwiftTcpRawClient(connection, 768, Timeout);

        public override Type[] GetInterfaces() =>
            new[] { typeof(SwiftHidConnection), typeof(SwiftGsmConnection), typeof(SwiftTcpConnection) };

        public override void Disconnect()
            {
            // Disposing before base.Disconnect lets the commands release their resources while the
            // client is still in place.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;

            base.Disconnect();
            }
        }
    }
