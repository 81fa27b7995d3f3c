/*
 * Represents a GOB board running its bootloader, reachable only over an XNL TCP connection. The
 * board's work is handed to a GobBootloaderXcmpTcpClient, so reset and firmware update cast Client
 * to that type and require that GetClient made the client.
 */
using System;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.GobBootloader;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	/// <summary>
	///   A Swift GOB bootloader device
	/// </summary>
	public class GobBootloaderDevice : SwiftDevice, IFwUpdateSwiftClient
	{
		#region Constants

		/// <summary>
		///   HID max message size
		/// </summary>
		public const int MaxMessageSize = 512;

		#endregion

		/// <summary>
		/// Uses 512 as the message size limit and 700 as the timeout.
		/// </summary>
		protected override SwiftClients.SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
		{
			return new GobBootloaderXcmpTcpClient(ref connection, MaxMessageSize, 700);
		}

		public override System.Type[] GetInterfaces()
		{
			return new[] { typeof (SwiftXnlTcpConnection) };
		}

		public override void SystemReset()
		{
			((GobBootloaderXcmpTcpClient)Client).ObRebootByRadio();
		}

		/// <summary>
		/// The firmware must be a SwiftHexFirmware, because the cast here throws for any other
		/// SwiftFirmware type.
		/// </summary>
		public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
		{
			((GobBootloaderXcmpTcpClient)Client).UpdateFirmware((SwiftHexFirmware)firmware, progress);
		}

		protected override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
		{
			// Firmware whose DeviceUid is 97 is accepted as compatible at once, without the base
			// checks and whatever includeCompatible says; all other firmware goes to the base
			// rules.
			if (firmware.DeviceInformation.DeviceUid == (SwiftDeviceID)97)
				return CompatibilityOfFirmware.Compatible;

			return base.CheckFirmwareInternal(firmware, includeCompatible);
		}
	}
}
