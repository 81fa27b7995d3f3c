/*
 * Tracker device classes for firmware 3.0.15 and 4.0.1. The first adds a client factory for
 * NRF-over-TCP connections and widens the list of connection types. The second inherits both and
 * adds version-4 event logic bound to the connected client.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Swift™ 7K PLUS Device V03000F
    /// </summary>
    public class Swift7TrackerDeviceV03000F : Swift7TrackerDeviceV03000A
    {
        internal static readonly SwiftVersion V03000F = new SwiftVersion(3, 0, 15);

        protected override SwiftClient GetClient(ref SwiftNrfTcpConnection connection)
        {
            // NRF-over-TCP connections get an XCMP client with the device MaxMessageSize and a
            // fixed request timeout of 200.
            return new SwiftNrfXcmpTcpClient(ref connection, MaxMessageSize, 200);
        }

        /// <summary>
        /// Gets the type of possible connections
        /// </summary>
        public override Type[] GetInterfaces()
        {
            // A new array is returned on every call, so a caller that changes it does not affect
            // other callers.
            return new[]
            {
                typeof(SwiftCaiConnection),
                typeof(SwiftNrfConnection),
                typeof(SwiftXnlTcpConnection),
                typeof(SwiftRalrenexConnection),
                typeof(SwiftGsmConnection),
                typeof(SwiftNrfTcpConnection)
            };
        }
    }
}

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Swift™ 7K PLUS Device V040001
    /// </summary>
    public class Swift7TrackerDeviceV040001 : Swift7TrackerDeviceV03000F
    {
        /// <summary>
        /// Shared by all instances, so SupportEventLogic and every command set built by
        /// GetEventLogic refer to this one object.
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4), 4, 0xFFFF);

        /// <summary>
        /// Supported event logic
        /// </summary>
        public override SwiftElMemberInfo SupportEventLogic
        {
            get { return c_elInfo; }
        }

        public override SwiftElBase GetEventLogic()
        {
            // Without a connected Client there is nothing to send commands through, so this throws
            // early instead of building a command set around null.
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            return new SwiftElCommandsV4(Client, GetUserData(), c_elInfo);
        }
    }
}
