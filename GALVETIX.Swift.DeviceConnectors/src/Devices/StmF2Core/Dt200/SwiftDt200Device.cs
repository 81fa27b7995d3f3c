/*
 * Represents one device family reachable over six connection types, turning each connection into a
 * matching client and building command objects on demand from that client. CreateDt200 reads the
 * firmware id from device info and returns this class or one of its versioned subclasses, which
 * override selected members to change or add features. User data, logging and device dump all work
 * over the FTP commands that SupportFtp creates anew on each access, while the configuration, user
 * data and event logic getters throw when no client is connected.
 */
using System;
using System.Xml.Serialization;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.Commands.El;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the three versioned subclasses wherever this
    /// base type is declared.
    /// </summary>
    [XmlInclude(typeof(SwiftDt200DeviceV040401))]
    [XmlInclude(typeof(SwiftDt200DeviceV050500))]
    [XmlInclude(typeof(SwiftDt200DeviceV050611))]
    public class SwiftDt200Device : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient
    {
        internal const byte PlatformVersion = 3;
        public const ushort DefaultPort = 4104;
        public const int Timeout = 1500;
        /// <summary>
        /// Works out to 1028 bytes; the HID, IP remote and NRF clients use it, while the CAI and
        /// plain GSM paths pass their own sizes of 400 and 768.
        /// </summary>
        public const int MaxMessageSize = 512 + 4 + 512; // Header + CRC32 + 512 (Fw Update fragment)

        private static readonly SwiftMemberInfo c_cfgInfo = new SwiftMemberInfo(typeof (SwiftConfigurationCommands));
        private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof (SwiftUserDataCommandsFtp), 0x7FFFFFFF);
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof (SwiftElCommandsV2), 2, 0xFFFF);

        public override SwiftMemberInfo SupportConfiguration
        {
            get { return c_cfgInfo; }
        }

        /// <summary>
        /// Returns a new command object bound to the current client on each call, and throws if the
        /// device is not connected.
        /// </summary>
        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            return new SwiftConfigurationCommands(Client);
        }

        public override SwiftHistoryCommands SupportHistory
        {
            get { return new SwiftHistoryCommands(Client); }
        }

        public override SwiftUdMemberInfo SupportUserData
        {
            get { return c_udInfo; }
        }

        /// <summary>
        /// User data is reached through FTP: the returned object wraps a new SwiftFtpCommands built
        /// on the current client.
        /// </summary>
        public override SwiftUserDataBase GetUserData()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            return new SwiftUserDataCommandsFtp(SupportFtp);
        }

        public override SwiftElMemberInfo SupportEventLogic
        {
            get { return c_elInfo; }
        }

        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            // GetUserData repeats the connection check and supplies the user data object that the
            // event logic commands are built with, together with the shared limits in c_elInfo.
            return new SwiftElCommandsV2(Client, GetUserData(), c_elInfo);
        }

        public override SwiftLoggingBase SupportLogging
        {
            get { return new SwiftFtpLoggingCommands(SupportFtp); }
        }

        public override SwiftFtpCommands SupportFtp
        {
            get { return new SwiftFtpCommands(Client); }
        }

        public override ISwiftDeviceDump SupportDeviceDump
        {
            get { return new SwiftFtpDeviceDump(SupportFtp); }
        }

        protected override SwiftClient GetClient(SwiftHidConnection connection)
        {
            return new SwiftHidClient(connection, MaxMessageSize, Timeout);
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // A port of 0 is replaced by cloning the connection with DefaultPort; because the
            // parameter is passed by ref the caller keeps the updated copy, e.g. an address with
            // port 0 comes back with port 4104.
            if (connection.Port == 0)
            {
                connection = connection.Clone(DefaultPort);
            }
            return new SwiftGsmClient(new SwiftGsmConnection(connection.Address, connection.Port), MaxMessageSize, Timeout);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, Timeout);
        }

        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            // When the target has port 0, the connection is rebuilt with the same ConnectOver and
            // the target address on DefaultPort; the client then uses a 400-byte message size in
            // place of MaxMessageSize.
            if (connection.Target.Port == 0)
            {
                connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultPort));
            }
            return new SwiftRoIpClient(ref connection, 400, Timeout);
        }

        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            // When the target port is 0, a new connection is built from this connection's own
            // address and port plus the target address on DefaultPort.
            if (connection.Target.Port == 0)
            {
                connection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection (connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultPort));
            }
            return new SwiftRalrenexClient(ref connection, 500);
        }

        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            return new SwiftGsmClient(connection, 768, Timeout);
        }

        /// <summary>
        /// Lists the connection types this device accepts, matching the GetClient overloads above;
        /// a subclass that adds a transport returns a longer array.
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[] { 
                typeof(SwiftHidConnection),     
                typeof(SwiftIpRemoteConnection), 
                typeof(SwiftNrfConnection), 
                typeof(SwiftCaiConnection), 
                typeof(SwiftRalrenexConnection), 
                typeof(SwiftGsmConnection) };
        }

        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);

            DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
            return DeviceInfo;
        }

        public sealed override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            // The firmware check runs before the connection check, so unsupported firmware is
            // reported even when no client is connected.
            ThrowIfUnsupportedFirmware(firmware, true);

            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);

            Client.UpdateFirmwareV2(firmware, this, progress);
        }

        /// <summary>
        /// Example: Version 3 gives this class, 4 gives SwiftDt200DeviceV040401, and 5 gives
        /// SwiftDt200DeviceV050611 when the id is 5.6.11 or higher (5.6.11 itself included), else
        /// SwiftDt200DeviceV050500; any other Version yields SwiftUnknownDevice.
        /// </summary>
        internal static SwiftDevice CreateDt200(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    return new SwiftDt200Device { DeviceInfo = deviceInfo };

                case 4:
                    return new SwiftDt200DeviceV040401 { DeviceInfo = deviceInfo };

                case 5:
                    if (deviceInfo.FirmwareId >= SwiftDt200DeviceV050611.V050611)
                        return new SwiftDt200DeviceV050611 { DeviceInfo = deviceInfo };

                    return new SwiftDt200DeviceV050500 { DeviceInfo = deviceInfo };

                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
