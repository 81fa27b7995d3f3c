/*
 * Models a Gob tracker. Each connection type it accepts gets its own client, and every device
 * operation is forwarded to that client: event logic, user data, external memory, history, device
 * info, emulation and firmware update. Create picks this class or its 4.0.1 subclass from the
 * reported firmware version. User data and external memory are read as fixed byte ranges set by
 * the constants below. Firmware update works only over the local IP link, because only that link's
 * client can be cast to the XCMP TCP type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;
using GALVETIX.Swift.Messages.Swift.Messages.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	[XmlInclude(typeof(SwiftGobTrackerDeviceV040001))]
	public class SwiftGobTrackerDevice : SwiftDevice, IElSwiftClient, ISwiftCommonOperations,
		ILicensedSwiftClient, IEmulatorSwiftClient, IExtMemSwiftClient, ISwiftHistoryOperations
	{
		/// <summary>
		/// ReadUserData and ReadEventLogic both read this many bytes, 65536 (64 KiB).
		/// </summary>
		private const uint TrackerUserDataSize = 65536;
		/// <summary>
		/// Together with ExtMemStartAddr this sets the external memory read range: 0x10000 plus
		/// 0x7E0000 gives an exclusive end of 0x7F0000.
		/// </summary>
		public const uint TrackerExtMemSize = 0x7E0000;
		public const uint ExtMemStartAddr = 65536;
		public const ushort DefaultCaiPort = 4004;
		/// <summary>
		/// Message size limit for the local IP, CAI and GSM clients; the RalreNex client gets
		/// MaxCaiMessageSize instead.
		/// </summary>
		public const int MaxMessageSize = 512;
		public const int MaxCaiMessageSize = 400;

		protected override SwiftClient GetClient(ref SwiftIpLocalConnection connection)
		{
			return new SwiftGobXcmpTcpClient(ref connection, MaxMessageSize, 200);
		}

		/// <summary>
		/// A target port of 0 is treated as unset, so the connection is replaced with one to the
		/// same address on DefaultCaiPort. Because the parameter is passed by ref, the caller sees
		/// the replacement; for example, a target at port 0 becomes the same address at port 4004.
		/// </summary>
		protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
		{
			if (connection.Target.Port == 0)
				connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));

			return new SwiftRoIpClient(ref connection, MaxMessageSize, int.MinValue);
		}

		protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
		{
			// Follows the same port-0 rule as the CAI overload, but the relay endpoint is rebuilt
			// from its own address and port and kept unchanged.
			if (connection.Target.Port == 0)
				connection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection(connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));

			return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
		}

		protected override SwiftClient GetClient(SwiftGsmConnection connection)
		{
			return new SwiftGsmClient(connection, MaxMessageSize);
		}

		public override Type[] GetInterfaces()
		{
			return new[] { typeof(SwiftIpLocalConnection), typeof(SwiftCaiConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection) };
		}

		/// <summary>
		/// Firmware 4.0.1 or newer yields the V040001 subclass (EL version 4); anything older, such
		/// as 4.0.0, yields this class (EL version 2).
		/// </summary>
		public new static SwiftGobTrackerDevice Create(SwiftDeviceInfo deviceInfo)
		{
			if (deviceInfo.FirmwareId >= SwiftGobTrackerDeviceV040001.MinimumFirmwareVer)
				return new SwiftGobTrackerDeviceV040001 { DeviceInfo = deviceInfo };

			return new SwiftGobTrackerDevice { DeviceInfo = deviceInfo };
		}

		public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
		{
			// Only a local IP connection gets a SwiftGobXcmpTcpClient from GetClient, so any other
			// connection is refused before the cast below. A firmware object that is not a
			// SwiftHexFirmware makes the second cast throw InvalidCastException.
			if (!(Connection is SwiftIpLocalConnection))
				throw new SwiftDeviceUnsupportedOperationException(this, nameof(UpdateFirmware));

			((SwiftGobXcmpTcpClient)Client).UpdateFirmware((SwiftHexFirmware)firmware, progress);
		}

		#region implementation of IElSwiftClient

		public virtual byte ElVersion => 2;

		public void WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress)
		{
			Client.WriteElConfiguration(elConfiguration, progress);
		}

		public void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress)
		{
			// The EL configuration is written first, then the user data, and the reset comes last
			// so that it follows both writes.
			Client.WriteElConfiguration(elConfiguration, progress);
			Client.WriteUserData(data, progress);
			Client.SystemReset();
		}

		/// <summary>
		/// Reads the same 64 KiB user data block as ReadUserData; the EL configuration itself is
		/// not read back.
		/// </summary>
		public override byte[] ReadEventLogic(Progress<SwiftProgressEventArgs> progress)
		{
			return Client.ReadUserData(TrackerUserDataSize, progress);
		}

		public override void ExecuteElHandler(byte[] elHandler)
		{
			Client.ExecuteElHandler(elHandler);
		}

		#endregion



		#region implementation of ISwiftCommonOperations

		public override void WriteUserData(byte[] data, IProgress<SwiftProgressEventArgs> progress)
		{
			Client.WriteUserData(data, progress);
		}

		public override byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress)
		{
			return Client.ReadUserData(TrackerUserDataSize, progress);
		}

		public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
		{
			Client.EraseUserData(progress);
		}

		public virtual void ClearEl()
		{
			// Writes one fixed EL configuration block and passes null, so no progress is reported.
			Client.WriteElConfiguration(new List<byte[]> { new byte[] { 0xff, 0xff, 0xff, 0xff, 0x01, 0x00, 0x02, 0x00, 0x03, 0x00, 0x04, 0x00, 0x05, 0x00, 0x06, 0x00, 0x07, 0x00, 0x08, 0x00, 0x09, 0x00, 0x0a, 0x00, 0x0b, 0x00, 0x0c, 0x00, 0x00, 0x13, 0x00, 0x0d, 0x1b, 0x09, 0x81, 0xff, 0x33, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c } }, null);
		}



		public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
		{
			return Client.ReadExternalMemory(ExtMemStartAddr, TrackerExtMemSize, progress);
		}

		public override void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress)
		{
			Client.PostEraseExternalMemory(progress);
		}

		#endregion

		#region implementation of ISwiftHistoryOperations

		public override List<MixedData> GetDeviceHistory(DateTime starTime, DateTime endTime, IProgress<SwiftProgressEventArgs> progress)
		{
			return Client.GetDeviceHistory(starTime, endTime, progress);
		}

		public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData, IProgress<SwiftProgressEventArgs> progress)
		{
			// The client's returned info replaces the cached DeviceInfo before it is returned, so
			// later reads of DeviceInfo see the updated values.
			DeviceInfo = Client.SetDeviceInfo(encryptedServerData, progress);
			return DeviceInfo;
		}

		#endregion


		#region implementation of IEmulatorSwiftClient

		public override void TurnOnEmulationMode()
		{
			Client.TurnOnEmulationMode();
		}

		public override void PostGpsPoint(GPSData gps, DateTime dateTime)
		{
			Client.PostGpsPoint(gps, dateTime);
		}

		#endregion
	}
}
