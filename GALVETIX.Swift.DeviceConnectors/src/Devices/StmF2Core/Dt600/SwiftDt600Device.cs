namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt600
{
	using System;
	using GALVETIX.Swift.Backbone.Devices;
	using GALVETIX.Swift.DeviceConnectors.Commands;
	using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
	using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
	using GALVETIX.Swift.DeviceConnectors.Commands.El;
	using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
	using GALVETIX.Swift.DeviceConnectors.Commands.History;
	using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
	using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
	using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
	using GALVETIX.Swift.DeviceConnectors.Exceptions;
	using GALVETIX.Swift.DeviceConnectors.Objects;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
	using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

	/// <summary>
	/// The DT600 device Class
	/// </summary>
	public class SwiftDt600Device : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient
	{
		/// <summary>
		/// The device default port number
		/// </summary>
		public const ushort DefaultPort = 4104;

		/// <summary>
		/// The device timeout (in microseconds)
		/// </summary>
		public const int Timeout = 1500;

		/// <summary>
		/// The device maximum message size (in bytes)
		/// </summary>
		public const int MaxMessageSize = 1028;

		/// <summary>
		/// Shared by every instance; only describes the configuration command set, so it carries no
		/// per-device state.
		/// </summary>
		private static readonly SwiftMemberInfo c_cfgInfo = new SwiftMemberInfo(typeof(SwiftConfigurationCommands));
		/// <summary>
		/// User data is reached through FTP, so the size limit is left at int.MaxValue rather than
		/// a message-size bound.
		/// </summary>
		private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof(SwiftUserDataCommandsFtp), int.MaxValue);
		/// <summary>
		/// Event logic is the V4 command set; the 4 and ushort.MaxValue bounds are passed as they
		/// stand and reused when the commands are built.
		/// </summary>
		private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4), 4, ushort.MaxValue);
		private static readonly SwiftMemberInfo c_rtcInfo = new SwiftMemberInfo(typeof(SwiftRealTimeClock));

		#region Device Info
		/// <inheritdoc />
		public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();
		#endregion

		#region Configuration

		/// <inheritdoc />
		public override SwiftMemberInfo SupportConfiguration => c_cfgInfo;

		/// <inheritdoc />
		public override SwiftConfigurationCommands GetConfigurationCommands()
		{
			// Each accessor that builds commands checks for a live client first, so callers get a
			// not-connected exception instead of a null client deep inside the command object.
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			return new SwiftConfigurationCommands(Client);
		}
		#endregion

		#region History

		/// <inheritdoc />
		public override SwiftHistoryCommands SupportHistory => new SwiftTickIndexedHistoryCommands(Client);
		#endregion

		#region User Data

		/// <inheritdoc />
		public override SwiftUdMemberInfo SupportUserData => c_udInfo;

		/// <inheritdoc />
		public override SwiftUserDataBase GetUserData()
		{
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			// Built on the FTP command set rather than on Client directly, so it depends on the
			// FTP path being available over the current link.
			return new SwiftUserDataCommandsFtp(SupportFtp);
		}

		#endregion

		#region Event Logic

		/// <inheritdoc />
		public override SwiftElMemberInfo SupportEventLogic => c_elInfo;

		/// <inheritdoc />
		public override SwiftElBase GetEventLogic()
		{
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			// Fetches the user data first, so this fails with the same not-connected exception
			// when there is no client.
			return new SwiftElCommandsV4(Client, GetUserData(), c_elInfo);
		}
		#endregion

		#region Configuration

		/// <inheritdoc />
		public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommands(SupportFtp);
		#endregion

		#region Location Emulation

		/// <inheritdoc />
		public override SwiftLocationEmulatorCommands SupportGpsEmulation => new SwiftDt200LocationEmulatorCommands(Client);
		#endregion

		#region FTP

		/// <inheritdoc />
		public override SwiftFtpCommands SupportFtp => new SwiftFtpCommands(Client);
		#endregion

		#region Dump

		/// <inheritdoc />
		public override ISwiftDeviceDump SupportDeviceDump => new SwiftFtpDeviceDump(SupportFtp);
		#endregion

		#region RealTime

		/// <inheritdoc />
		public override SwiftMemberInfo SupportRealTime => c_rtcInfo;

		/// <inheritdoc />
		public override SwiftRealTimeClock GetRealTimeClock()
		{
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			return new SwiftRealTimeClock(Client);
		}
		#endregion

		/// <summary>
		/// Creates a device connector client over Swift-HID
		/// </summary>
		/// <param name="connection">the HID connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(SwiftHidConnection connection)
		{
			// HID uses the full 1028-byte message size and the shared device timeout.
			return new SwiftHidClient(connection, MaxMessageSize, Timeout);
		}

		/// <summary>
		/// Creates a device connector client over Swift-RF
		/// </summary>
		/// <param name="connection">the NRF connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
		{
			// The connection is passed by ref, so the client may replace the caller's connection
			// setup.
			return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, Timeout);
		}

		/// <summary>
		/// Creates a device connector client over Swift-RoIP
		/// </summary>
		/// <param name="connection">the RoIP connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
		{
			// A zero port means none was given; the target is rebuilt on DefaultPort (4104) while
			// keeping the ConnectOver leg.
			if (connection.Target.Port == 0)
				connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultPort));
			// RoIP frames are capped at 400 bytes, smaller than MaxMessageSize.
			return new SwiftRoIpClient(ref connection, 400, Timeout);
		}

		/// <summary>
		/// Creates a device connector client over Ralrenex
		/// </summary>
		/// <param name="connection">the Ralrenex connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
		{
			// Rebuilds both legs so the gateway address and port are kept and only the target port
			// falls back to 4104.
			if (connection.Target.Port == 0)
				connection = new SwiftRalrenexConnection(
					new SwiftIpRemoteConnection(connection.Address, connection.Port),
					new SwiftIpRemoteConnection(connection.Target.Address, DefaultPort));
			// Ralrenex gets a fixed 500 value instead of the shared Timeout.
			return new SwiftRalrenexClient(ref connection, 500);
		}

		/// <summary>
		/// Creates a device connector client over GSM
		/// </summary>
		/// <param name="connection">the GSM connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(SwiftGsmConnection connection)
		{
			// GSM messages are capped at 768 bytes.
			return new SwiftGsmClient(connection, 768, Timeout);
		}

		/// <summary>
		/// List of supported interfaces
		/// </summary>
		/// <returns>The interfaces</returns>
		public override Type[] GetInterfaces()
		{
			// in this order
			return new[] { typeof(SwiftHidConnection), typeof(SwiftNrfConnection), typeof(SwiftCaiConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection) };
		}

		/// <summary>
		/// Device key initialization operation
		/// </summary>
		/// <param name="encryptedServerData">The Encrypted buffer</param>
		/// <returns>Device info</returns>
		public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
		{
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			// Stores the info returned by the device, so SerialNumber and later checks use the
			// device's answer, not the input buffer.
			return DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
		}

		/// <summary>
		/// Updates the device firmware
		/// </summary>
		/// <param name="firmware"></param>
		/// <param name="progress"></param>
		public sealed override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, SwiftProgress progress)
		{
			// The firmware check runs before the connection check, so unsupported firmware is
			// rejected even when disconnected.
			ThrowIfUnsupportedFirmware(firmware, true);

			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			Client.UpdateFirmwareV2(firmware, this, progress);
		}

		/// <summary>
		/// Creates an uninitialized DT600 device
		/// </summary>
		/// <param name="deviceInfo"></param>
		/// <returns></returns>
		internal static SwiftDevice CreateDt600(SwiftDeviceInfo deviceInfo)
		{
			// Only firmware versions 4 and 5 map to this class; any other version gives an unknown
			// device that still carries the info.
			switch (deviceInfo.FirmwareId.Version)
			{
				case 4:
				case 5:
					return new SwiftDt600Device { DeviceInfo = deviceInfo };
				default:
					return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
			}
		}
	}

}
