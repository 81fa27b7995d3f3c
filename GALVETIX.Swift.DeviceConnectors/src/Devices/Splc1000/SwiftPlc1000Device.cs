using System.Xml.Serialization;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Splc1000
{
	/// <summary>
	///   Swift communication class with the SPLC1000 radio via HID
	/// </summary>
	[XmlInclude(typeof(SwiftPlc1000DeviceV050602))]
	public class SwiftPlc1000Device : SwiftDevice, IFwUpdateSwiftClient, ILicensedSwiftClient
	{
		#region Constants

		/// <summary>
		///   HID additional info constant
		/// </summary>
		public const ushort Vid = 0x16C0;

		/// <summary>
		///   HID additional info constant
		/// </summary>
		public const ushort Pid = 0x1C09;

		/// <summary>
		///   HID timeout
		/// </summary>
		public const int Timeout = 1500;

		/// <summary>
		///   Max HID packet size
		/// </summary>
		public const int MaxMessageSize = 1000;

		/// <summary>
		///   Sector size in bytes
		/// </summary>
		private const uint c_sectorSize = 2048;

		/// <summary>
		///   Memory block size in bytes
		/// </summary>
		private const uint c_memBlockSize = 128 * 1024;

		/// <summary>
		///   Size of tracker's external memory
		/// </summary>
		private const uint c_trackerExtMemSize = (32 * 1024 * 1024) * 4;

		/// <summary>
		///  Log size in bytes
		/// </summary>
		private const int c_logSize = 24 * 32 * 1024;

		#endregion

		/// <summary>
		///   Static object, containing user data member info
		/// </summary>
		private static readonly SwiftUdMemberInfo c_udInfo = new SwiftUdMemberInfo(typeof(SwiftUserDataCommands),
			128 * 1024);

		/// <summary>
		///   Static object, containing el member info
		/// </summary>
		private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4), 4,
			65535);

		/// <summary>
		///   Static object, containing cfg member info
		/// </summary>
		private static readonly SwiftMemberInfo c_cfgInfo = new SwiftMemberInfo(typeof(SwiftConfigurationCommands));

		#region Properties

		/// <summary>
		///   Device serial number
		/// </summary>
		public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

		/// <summary>
		///   Support for external memory
		/// </summary>
		/// <value>Communication class</value>
		public override SwiftExtMemCommandsBase SupportExternalMemory
		{
			// A new NAND command object is built on every read, so callers should keep the
			// instance they get rather than read the property repeatedly. The range starts at
			// address 0 and spans 4 × 32 MiB = 134,217,728 bytes, handled in 128 KiB blocks.
			get { return new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize); }
		}

		/// <summary>
		///   Support for device dump
		/// </summary>
		/// <value>Communication class</value>
		public override ISwiftDeviceDump SupportDeviceDump
		{
			// Device dump uses the same NAND range and block size as external memory, so both
			// views always address identical bytes.
			get { return new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize); }
		}

		/// <summary>
		///   Support for device logging
		/// </summary>
		/// <value>Communication class</value>
		public override SwiftLoggingBase SupportLogging
		{
			// The log size is 24 × 32 KiB = 786,432 bytes.
			get { return new SwiftLoggingCommandsV3(Client, c_logSize); }
		}

		/// <summary>
		///   Support for user data
		/// </summary>
		public override SwiftUdMemberInfo SupportUserData
		{
			// Returns a shared static instance, so every device object of this class reports the
			// same user data layout (128 KiB).
			get { return c_udInfo; }
		}

		/// <summary>
		///   Support for event logic
		/// </summary>
		public override SwiftElMemberInfo SupportEventLogic
		{
			// Event logic v4 with a limit of 65535; the same static instance is handed to the
			// command object in GetEventLogic so both agree on the limits.
			get { return c_elInfo; }
		}

		/// <summary>
		///   Support for history
		/// </summary>
		public override SwiftHistoryCommands SupportHistory
		{
			// Creates a fresh history command object on each access; nothing is cached or disposed
			// here.
			get { return new SwiftTickIndexedHistoryCommands(Client); }
		}

		/// <summary>
		///   Support for configuration
		/// </summary>
		public override SwiftMemberInfo SupportConfiguration
		{
			get { return c_cfgInfo; }
		}

		#endregion

		/// <summary>
		///   Gets user data commands
		/// </summary>
		/// <returns> User data commands object </returns>
		public override SwiftUserDataBase GetUserData()
		{
			// Without a connected client every command object below would be unusable, so the
			// request fails early with a not-connected error.
			if (Client == null)
			{
				throw new SwiftDeviceNotConnectedException(this);
			}

			return new SwiftUserDataCommands(Client, c_udInfo);
		}

		/// <summary>
		///   Gets event logic commands v.4
		/// </summary>
		/// <returns> Event logic command v.4 object </returns>
		public override SwiftElBase GetEventLogic()
		{
			if (Client == null)
			{
				throw new SwiftDeviceNotConnectedException(this);
			}

			// Event logic commands are built on top of a fresh user data command object, so this
			// also depends on the client check inside GetUserData.
			return new SwiftElCommandsV4(Client, GetUserData(), c_elInfo);
		}

		/// <summary>
		///   Gets configuration commands
		/// </summary>
		/// <returns>Configuration commands object</returns>
		public override SwiftConfigurationCommands GetConfigurationCommands()
		{
			if (Client == null)
			{
				throw new SwiftDeviceNotConnectedException(this);
			}

			return new SwiftConfigurationCommands(Client);
		}

		public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
		{
			// The firmware is validated first, so an unsupported image never reaches the client.
			ThrowIfUnsupportedFirmware(firmware, true);
			// Client is not null-checked here, so this must only be called on a connected device.
			Client.UpdateFirmwareV2(firmware, this, progress);
		}

		/// <summary>
		///   Sets device info.
		/// </summary>
		/// <param name="encryptedServerData"> The encrypted data from server. </param>
		public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
		{
			if (Client == null)
			{
				throw new SwiftDeviceNotConnectedException(this);
			}
			// The returned info replaces the cached DeviceInfo, which in turn changes
			// SerialNumber, since that is derived from DeviceInfo.
			DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
			return DeviceInfo;
		}

		/// <summary>
		///   Gets client
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <returns>a client</returns>
		protected override SwiftClients.SwiftClient GetClient(SwiftHidConnection connection)
		{
			return new SwiftHidClient(connection, MaxMessageSize, Timeout);
		}

		/// <summary>
		///   Gets  the client.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <returns>a client</returns>
		protected override SwiftClients.SwiftClient GetClient(SwiftGsmConnection connection)
		{
			// GSM packets are capped at 768 bytes, below the 1000-byte HID limit.
			return new SwiftGsmClient(connection, 768, Timeout);
		}

		/// <summary>
		/// Only HID and GSM connections are offered; each has a matching GetClient overload above.
		/// </summary>
		public override System.Type[] GetInterfaces()
		{
			return new[]
			{
				typeof (SwiftHidConnection),
				typeof (SwiftGsmConnection)
			};
		}

		/// <summary>
		/// Chooses the device class from the firmware's major version. Versions 4 and 5 are split
		/// further at V050602, and any other major version gives an unknown device.
		/// </summary>
		public static SwiftDevice CreateSplc1000(SwiftDeviceInfo deviceInfo)
		{
			switch (deviceInfo.FirmwareId.Version)
			{
				case 4:
				case 5:
					{
						// Firmware at or above V050602 gets the subclass; lower 4.x or 5.x
						// firmware uses this base class.
						if (deviceInfo.FirmwareId >= SwiftPlc1000DeviceV050602.V050602)
							return new SwiftPlc1000DeviceV050602 { DeviceInfo = deviceInfo };
						else
							return new SwiftPlc1000Device { DeviceInfo = deviceInfo };
					}
				default:
					return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
			}
		}
	}
}
