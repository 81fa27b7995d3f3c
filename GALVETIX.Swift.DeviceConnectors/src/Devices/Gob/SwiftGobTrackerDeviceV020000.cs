using System.Xml.Serialization;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	/// <summary>
	///   A Swift GOB tracker v2.0.0
	/// </summary>
	[XmlInclude(typeof(SwiftGobTrackerDeviceV040001))]
	[XmlInclude(typeof(SwiftGobTrackerDeviceV040003))]
	[XmlInclude(typeof(SwiftGobTrackerDeviceV040009))]
	public class SwiftGobTrackerDeviceV020000 : SwiftDevice, ILicensedSwiftClient, IFwUpdateSwiftClient
    {
        #region Constants

        /// <summary>
        ///   Size of device user data memory
        /// </summary>
        private const uint TrackerUserDataSize = 64 * 1024;

        /// <summary>
        ///   Size of external storage for extra files
        /// </summary>
        public const uint TrackerExtMemSize = 128 * 1024 * 63;

        /// <summary>
        ///   Start address of external memory 
        /// </summary>
        public const uint ExtMemStartAddr = TrackerUserDataSize;

        /// <summary>
        ///   CAI default port
        /// </summary>
        public const ushort DefaultCaiPort = 4004;

        /// <summary>
        ///   Max CAI packet size
        /// </summary>
        public const int MaxMessageSize = 512;

		/// <summary>
		///   Max CAI/TRBNET packet size
		/// </summary>
		public const int MaxCaiMessageSize = 400;

        #endregion

        /// <summary>
        ///   Static object, containing user data member info
        /// </summary>
        private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof (SwiftUserDataCommands),
                                                                                  TrackerUserDataSize);

        /// <summary>
        ///   Static object, containing el member info
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof (SwiftElCommandsV2), 2,
                                                                                   28 * 1024);

        /// <summary>
        ///   Support for firmware update
        /// </summary>
        /// <value>Communication class</value>
        public override IFwUpdateSwiftClient SupportFirmwareUpdate
        {
            // Firmware update is offered only over the XCMP TCP client; for CAI, RalreNex and GSM
            // this returns null.
            get { return Client is SwiftGobXcmpTcpClient ? this : null; }
        }

        /// <summary>
        /// Communication class for gps emulation
        /// </summary>
        /// <value>Communication class</value>
        public override SwiftLocationEmulatorCommands SupportGpsEmulation
        {
            get { return new SwiftXcmpObLocationEmulatorCommands(Client); }
        }

        /// <summary>
        ///   Support for external memory
        /// </summary>
        /// <value>Communication class</value>
        public override SwiftExtMemCommandsBase SupportExternalMemory
        {
            // External memory begins right after the 64 KiB of user data and is 63 × 128 KiB =
            // 8,257,536 bytes long.
            get { return new SwiftExtMemCommands(Client, TrackerUserDataSize, TrackerExtMemSize); }
        }

        /// <summary>
        ///   Support for device dump
        /// </summary>
        /// <value>Communication class</value>
        public override ISwiftDeviceDump SupportDeviceDump
        {
            // Device dump uses the same range as external memory.
            get { return new SwiftExtMemCommands(Client, TrackerUserDataSize, TrackerExtMemSize); }
        }

        /// <summary>
        ///   Support for user data
        /// </summary>
        public override SwiftUdMemberInfo SupportUserData
        {
            get { return c_udInfo; }
        }

        /// <summary>
        ///   Support for event logic
        /// </summary>
        public override SwiftElMemberInfo SupportEventLogic
        {
            get { return c_elInfo; }
        }

        /// <summary>
        ///   Gets user data commands
        /// </summary>
        /// <returns> User data commands object </returns>
        public override SwiftUserDataBase GetUserData()
        {
            if (Client == null)
            {
                throw new Exceptions.SwiftDeviceNotConnectedException(this);
            }

            return new SwiftUserDataCommands(Client, c_udInfo);
        }

        /// <summary>
        ///   Gets event logic commands v.2
        /// </summary>
        /// <returns> Event logic command v.2 object </returns>
        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
            {
                throw new Exceptions.SwiftDeviceNotConnectedException(this);
            }
            return new SwiftElCommandsV2(Client, GetUserData(), c_elInfo);
        }
        #region ClientFactory Implementation

        #region Client Cretation

        /// <summary>
        ///   Gets client
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>a client</returns>
        protected override SwiftClients.SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            return new SwiftGobXcmpTcpClient(ref connection, MaxMessageSize, 700);
        }

        /// <summary>
        ///   Gets client
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>a client</returns>
        protected override SwiftClients.SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            // A port of 0 means none was given, so the default CAI port 4004 is used instead. The
            // ref parameter hands the rebuilt connection back to the caller.
            if (connection.Target.Port == 0)
            {
                connection = new SwiftCaiConnection(
                    connection.ConnectOver,
                    new SwiftIpRemoteConnection(
                        connection.Target.Address,
                        DefaultCaiPort));
            }

            // Int32.MinValue is passed as the timeout argument.
            return new SwiftRoIpClient(ref connection, MaxMessageSize, System.Int32.MinValue);
        }

        /// <summary>
        ///   Gets client
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>a client</returns>
        protected override SwiftClients.SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            // Same rule as CAI: a target port of 0 is replaced with 4004, while the RalreNex server
            // address and port are kept.
            if (connection.Target.Port == 0)
            {
                connection = new SwiftRalrenexConnection(
                    new SwiftIpRemoteConnection(connection.Address, connection.Port),
                    new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }

            // RalreNex packets are capped at 400 bytes, smaller than the 512-byte CAI limit.
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
        }

        /// <summary>
        ///   Gets  the client.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>a client</returns>
        protected override SwiftClients.SwiftClient GetClient(SwiftGsmConnection connection)
        {
            return new SwiftGsmClient(connection, MaxMessageSize);
        }

        #endregion

        /// <summary>
        ///   Gets the interfaces.
        /// </summary>
        /// <returns>Supported connection types</returns>
        public override System.Type[] GetInterfaces()
        {
            return new[]
                       {
                           typeof (SwiftXnlTcpConnection),
                           typeof (SwiftCaiConnection),
                           typeof (SwiftRalrenexConnection),
                           typeof (SwiftGsmConnection),
                       };
        }
        #endregion

        /// <summary>
        /// Major versions 2 and 3 share the v2 class. Within version 4 the bounds are checked from
        /// highest to lowest, so 4.0.9 is tested before 4.0.3, and anything lower falls back to
        /// v4.0.1.
        /// </summary>
        public static SwiftDevice CreateGob(SwiftDeviceInfo deviceInfo)
		{
			switch (deviceInfo.FirmwareId.Version)
			{
				case 2:
				case 3:
					{
						return new SwiftGobTrackerDeviceV020000 { DeviceInfo = deviceInfo };
					}
				case 4:
					{
						if (deviceInfo.FirmwareId >= SwiftGobTrackerDeviceV040009.MinimumFirmwareVer)
							return new SwiftGobTrackerDeviceV040009 { DeviceInfo = deviceInfo };
						else if (deviceInfo.FirmwareId >= SwiftGobTrackerDeviceV040003.MinimumFirmwareVer)
							return new SwiftGobTrackerDeviceV040003 { DeviceInfo = deviceInfo };
						else
							return new SwiftGobTrackerDeviceV040001 { DeviceInfo = deviceInfo };
					}
				default:
					return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
			}
			
        }
        
        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            // Only the XCMP client can flash; other clients get an unsupported operation error.
            var client = Client as SwiftGobXcmpTcpClient;
            // check client
            if (client == null)
            {
                throw new Exceptions.SwiftDeviceUnsupportedOperationException(this, "UpdateFirmware");
            }
            // The cast throws InvalidCastException if the firmware is not a hex image.
            client.UpdateFirmware((SwiftHexFirmware)firmware, progress);
        }

		/// <summary>
		///   Sets device info.
		/// </summary>
		/// <param name="encryptedServerData">The encrypted data from server.</param>
		public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
		{
			// Unlike the SPLC1000 class, there is no null check on Client here, so this must only
			// be called while connected.
			DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
			return DeviceInfo;
		}

	}
}
