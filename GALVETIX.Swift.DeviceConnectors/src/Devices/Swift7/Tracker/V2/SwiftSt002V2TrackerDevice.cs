/*
 * Models the second tracker generation, which works through Client directly rather than FTP: user
 * data, logging, external NAND memory, history and stored audio are all built on the client.
 * CreateSt002A4 returns this class for firmware Version 5 or 6 and SwiftUnknownDevice otherwise.
 * The four GetClient overloads turn each connection type listed by GetInterfaces into a transport
 * client. Firmware updates are offered only over XNL TCP and run through UpdateFirmwareV2 after
 * the image is checked. The Get methods throw SwiftDeviceNotConnectedException when Client is
 * null.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker.V2
{
    /// <summary>
    /// Represents Swift 7 Tracker V2 device
    /// </summary>
    public class SwiftSt002V2TrackerDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient
    {
        /// <summary>
        /// 1572864 bytes, that is 1536 × 1024 or 1.5 MiB, given to the logging commands as their
        /// size.
        /// </summary>
        private const int c_logSize = 1572864;

        public const int MaxCaiMessageSize = 400;
        public const int MaxMessageSize = 512;

        public const int MaxTimeOut = 200;
        public const ushort DefaultCaiPort = 4004;

        private const uint c_sectorSize = 2048;
        /// <summary>
        /// 64 sectors of 2048 bytes, so 131072 bytes; used both as the user data size argument and
        /// as the NAND block size.
        /// </summary>
        private const uint c_memBlockSize = 64 * c_sectorSize;
        /// <summary>
        /// 1024 blocks of 131072 bytes, giving 134217728 bytes (128 MiB) of external memory,
        /// addressed from 0.
        /// </summary>
        private const uint c_trackerExtMemSize = c_memBlockSize * 1024U;

        private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof(SwiftUserDataCommands), c_memBlockSize);
        public override SwiftUdMemberInfo SupportUserData => c_udInfo;

        public override SwiftUserDataBase GetUserData()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftUserDataCommands(Client, c_udInfo);
        }

        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4Gob), 4, ushort.MaxValue);

        /// <summary>
        /// Reports no event logic while an XCMP TCP client says the device is in reprogramming
        /// mode; any other client, or no client at all, gets c_elInfo.
        /// </summary>
        public override SwiftElMemberInfo SupportEventLogic
        {
            get
            {
                var xcmpTcpClient = Client as SwiftObXcmpTcpClient;
                if (xcmpTcpClient != null && xcmpTcpClient.DeviceState == Messages.XnlXcmp.Messages.XCMP.DeviceManagement.DeviceStates.ReprogrammingMode)
                {
                    return null;
                }
                return c_elInfo;
            }
        }

        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftElCommandsV4Gob(Client, GetUserData(), c_elInfo);
        }

        public override SwiftLocationEmulatorCommands SupportGpsEmulation => new SwiftXcmpObLocationEmulatorCommands(Client);

        /// <summary>
        /// The cast holds because SupportHistory here returns SwiftTickIndexedHistoryCommands; a
        /// subclass returning another history type would make this throw InvalidCastException. Each
        /// read also builds a new history object for the audio commands.
        /// </summary>
        public override SwiftStoredAudioBase SupportStoredAudio => new St002V2AmbeStoredAudioCommands(Client, (SwiftTickIndexedHistoryCommands)SupportHistory);

        public override SwiftLoggingBase SupportLogging => new SwiftLoggingCommandsV3(Client, c_logSize);

        public override SwiftExtMemCommandsBase SupportExternalMemory => new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize);

        /// <summary>
        /// The device dump is the external memory object itself, so it uses the same range and
        /// block size.
        /// </summary>
        public override ISwiftDeviceDump SupportDeviceDump => SupportExternalMemory;

        public override SwiftHistoryCommands SupportHistory => new SwiftTickIndexedHistoryCommands(Client);

        public sealed override IFwUpdateSwiftClient SupportFirmwareUpdate => Connection is SwiftXnlTcpConnection ? this : null;

        /// <summary>
        /// The firmware image is checked first, so an unsupported image fails even when
        /// disconnected, and only then is Client required. The device passes itself as the update
        /// client, matching SupportFirmwareUpdate.
        /// </summary>
        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            ThrowIfUnsupportedFirmware(firmware, true);
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            Client.UpdateFirmwareV2(firmware, this, progress);
        }

#region SwiftCommonOperations

        private static readonly SwiftMemberInfo c_rtcInfo = new SwiftMemberInfo(typeof(SwiftRealTimeClock));

        public override SwiftMemberInfo SupportRealTime => c_rtcInfo;

        public override SwiftRealTimeClock GetRealTimeClock()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftRealTimeClock(Client);
        }
        #endregion

#region Client's connection

        /// <summary>
        /// Same port defaulting as the first tracker: a target port of 0 becomes DefaultCaiPort on
        /// the same address, and the ref parameter hands the replacement back to the caller.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            if (connection.Target.Port == 0)
            {
                connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }
            return new SwiftRoIpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            // Timeout argument 700 instead of MaxTimeOut.
            return new SwiftSt002XcmpTcpClient(ref connection, MaxMessageSize, 700);
        }

        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            if (connection.Target.Port == 0)
            {
                // The Ralrenex server address and port are carried over as they were; for example,
                // a target at port 0 becomes the same target address at 4004.
                connection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection(connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
        }

        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            return new SwiftGsmClient(connection, MaxMessageSize, MaxTimeOut);
        }

        #endregion

        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftCaiConnection), typeof(SwiftXnlTcpConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection) };
        }

        /// <summary>
        /// Unlike the first-generation tracker, this checks Client before replacing DeviceInfo with
        /// what the client returns.
        /// </summary>
        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
            return DeviceInfo;
        }
        /// <summary>
        /// Versions 5 and 6 share this single class with no threshold checks; any other Version
        /// yields SwiftUnknownDevice.
        /// </summary>
        public static SwiftDevice CreateSt002A4(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 5:
                case 6:
                    return new SwiftSt002V2TrackerDevice
                            {
                                DeviceInfo = deviceInfo,
                            };
            }
            return new SwiftUnknownDevice
                    {
                        DeviceInfo = deviceInfo,
                    };
        }
    }
}
