/*
 * Models the first-generation Swift 7 tracker. It builds a transport client for each of four
 * connection types, exposes feature objects (FTP, device dump, logging, user data, event logic,
 * GPS emulation, history, configuration) and picks a firmware-specific subclass from device info.
 * CreateSwift7 is the entry point: it routes on FirmwareId.Version and then on firmware thresholds
 * to one of the subclasses named in the XmlInclude attributes, or to SwiftUnknownDevice. Most
 * feature members build a new command object on every read or call, and several of them are
 * layered on SupportFtp, which wraps Client. The Get methods throw
 * SwiftDeviceNotConnectedException when Client is null.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Represents a Swift 7 Tracker device
    /// </summary>
    [XmlInclude(typeof(Swift7TrackerDeviceV03000A))]
    [XmlInclude(typeof(Swift7TrackerDeviceV03000F))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040001))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040003))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040008))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040010))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040211))]
    [XmlInclude(typeof(Swift7TrackerDeviceV050200))]
    [XmlInclude(typeof(Swift7TrackerDeviceV060001))]
    public class Swift7TrackerDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient
    {
        /// <summary>
        /// Ralrenex clients are limited to 400-byte messages; the other clients use MaxMessageSize.
        /// </summary>
        public const int MaxCaiMessageSize = 400;
        /// <summary>
        /// Passed as the message size to the RoIP, XCMP TCP and GSM clients built in the GetClient
        /// overloads below.
        /// </summary>
        public const int MaxMessageSize = 512;

        /// <summary>
        /// Timeout given to the RoIP and GSM clients; the XCMP TCP client is given 700 instead, and
        /// the Ralrenex client gets no timeout argument.
        /// </summary>
        public const int MaxTimeOut = 200;
        /// <summary>
        /// Substituted for the target port of CAI and Ralrenex connections when the caller leaves
        /// that port at 0.
        /// </summary>
        public const ushort DefaultCaiPort = 4004;
        public const ushort DefaultNrfPort = 44004;
        /// <summary>
        /// Shared by every instance; describes user data as the FTP-based command type with
        /// int.MaxValue as its second argument, where the V2 tracker passes its block size.
        /// </summary>
        private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof(SwiftUserDataCommandsFtp), int.MaxValue);

#region SwiftCommonOperations

        /// <summary>
        /// Firmware update is offered only over an XNL TCP connection, where the device itself
        /// serves as the update client; any other connection yields null. Being sealed, no firmware
        /// subclass can change this rule.
        /// </summary>
        public sealed override IFwUpdateSwiftClient SupportFirmwareUpdate => Connection is SwiftXnlTcpConnection ? this : null;

        /// <summary>
        /// Each read wraps the current Client in a new FTP command object; the device dump, logging
        /// and user data features below are each built on their own such object.
        /// </summary>
        public override SwiftFtpCommands SupportFtp => new SwiftFtpCommands(Client);
        public override ISwiftDeviceDump SupportDeviceDump => new SwiftFtpDeviceDump(SupportFtp);

        public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommands(SupportFtp);

        public override SwiftUdMemberInfo SupportUserData => c_udInfo;

        /// <summary>
        /// Builds a new FTP-backed user data object on each call, so separate calls share no
        /// command state.
        /// </summary>
        public override SwiftUserDataBase GetUserData()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftUserDataCommandsFtp(SupportFtp);
        }

        /// <summary>
        /// Event logic is described as the V2 command type with 2 and ushort.MaxValue as arguments;
        /// V060001 hides this with its own V4Gob info.
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV2), 2, ushort.MaxValue);

        public override SwiftElMemberInfo SupportEventLogic => c_elInfo;

        /// <summary>
        /// Needs both Client and user data: Client is checked first, then a fresh GetUserData()
        /// result and the shared c_elInfo are passed into the command object.
        /// </summary>
        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftElCommandsV2(Client, GetUserData(), c_elInfo);
        }

        public override SwiftLocationEmulatorCommands SupportGpsEmulation => new SwiftXcmpObLocationEmulatorCommands(Client);

        public override SwiftHistoryCommands SupportHistory => new SwiftHistoryCommands(Client);

        #endregion

#region Client's connection

        /// <summary>
        /// When the target port is 0, the connection is replaced by one aimed at DefaultCaiPort on
        /// the same address, keeping ConnectOver; because it is passed by ref, the caller sees the
        /// replacement. Example: a target at port 0 becomes the same address at port 4004, while a
        /// nonzero port is used as given.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            if (connection.Target.Port == 0)
            {
                connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }
            return new SwiftRoIpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Uses 700 as the timeout argument rather than MaxTimeOut, and passes the connection on
        /// unchanged.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            return new SwiftSt002XcmpTcpClient(ref connection, MaxMessageSize, 700);
        }

        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            if (connection.Target.Port == 0)
            {
                // Only the target port is defaulted; the Ralrenex server address and port are kept.
                connection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection(connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }
            // Only a message size is passed here, the 400-byte limit.
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
        }

        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            return new SwiftGsmClient(connection, MaxMessageSize, MaxTimeOut);
        }

        #endregion

        /// <summary>
        /// Lists the four connection types, one for each GetClient overload above.
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftCaiConnection), typeof(SwiftXnlTcpConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection) };
        }

        /// <summary>
        /// Routes on FirmwareId.Version. Within Versions 3 and 4 it tests thresholds from newest to
        /// oldest, so the first match is the newest subclass the firmware reaches; reordering the
        /// checks would let an older subclass catch newer firmware. Example: with Version 3, an id
        /// at or above 3.0.10 but below the V03000F threshold yields Swift7TrackerDeviceV03000A,
        /// and one below 3.0.10 yields this base class.
        /// </summary>
        public static SwiftDevice CreateSwift7(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV03000F.V03000F)
                    {
                        return new Swift7TrackerDeviceV03000F
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV03000A.V03000A)
                    {
                        return new Swift7TrackerDeviceV03000A
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    return new Swift7TrackerDevice
                            {
                                DeviceInfo = deviceInfo,
                            };
                // Version 4 never falls back to the base class: firmware below every listed
                // threshold still gets Swift7TrackerDeviceV040001, while an id of 4.2.11 or later
                // gets Swift7TrackerDeviceV040211.
                case 4:
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV040211.V040211)
                    {
                        return new Swift7TrackerDeviceV040211
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV040010.V040010)
                    {
                        return new Swift7TrackerDeviceV040010
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV040008.V040008)
                    {
                        return new Swift7TrackerDeviceV040008
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV040003.V040003)
                    {
                        return new Swift7TrackerDeviceV040003
                                {
                                    DeviceInfo = deviceInfo,
                                };
                    }
                    return new Swift7TrackerDeviceV040001
                            {
                                DeviceInfo = deviceInfo,
                            };
                // Versions 5 and 6 each map to a single subclass without any threshold check.
                case 5:
                    return new Swift7TrackerDeviceV050200
                            {
                                DeviceInfo = deviceInfo,
                            };
                case 6:
                    return new Swift7TrackerDeviceV060001
                            {
                                DeviceInfo = deviceInfo,
                            };
            }
            // Any other Version, such as 2 or 7, gives SwiftUnknownDevice rather than an
            // exception.
            return new SwiftUnknownDevice
                    {
                        DeviceInfo = deviceInfo,
                    };
        }

        /// <summary>
        /// A new member info is built on every read; V060001 overrides this to return null.
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration => new SwiftMemberInfo(typeof(SwiftConfigurationCommands));

        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftConfigurationCommands(Client);
        }
        
        /// <summary>
        /// Hands the encrypted server data to the client and stores the device info it returns, so
        /// DeviceInfo reflects the device after the change.
        /// </summary>
        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
            return DeviceInfo;
        }
    }
}
