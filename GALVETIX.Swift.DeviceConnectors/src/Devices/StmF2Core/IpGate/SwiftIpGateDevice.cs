namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	using System;
	using GALVETIX.Swift.DeviceConnectors.Commands;
	using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
	using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
	using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
	using GALVETIX.Swift.DeviceConnectors.Exceptions;
	using GALVETIX.Swift.DeviceConnectors.Objects;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
	using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

	/// <summary>
	/// An abstract representation of the SWIFT Audio Device
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(A200.Nrf.SwiftNrfIpGateDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.Ambe.SwiftAmbeUsbIpGateDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.Mtm.SwiftMtmIpGateDeviceV040500))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.Analog.SwiftAnalogIpGateDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.Usb.SwiftUsbIpGateDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.R2.Ambe.SwiftA200R2HlDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.R2.Mtm.SwiftA200R2MtmDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.R2.Usb.SwiftA200R2UsbDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A200.R2.Analog.SwiftA200R2AnalogDevice))]

	[System.Xml.Serialization.XmlInclude(typeof(A100.Ambe.SwiftAmbeUsbIpGateA100Device))]
	[System.Xml.Serialization.XmlInclude(typeof(A100.Analog.SwiftAnalogIpGateA100Device))]
	[System.Xml.Serialization.XmlInclude(typeof(A100.Usb.SwiftUsbIpGateA100Device))]
	[System.Xml.Serialization.XmlInclude(typeof(A100.R2.Analog.SwiftA100R2AnalogDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A100.R2.Ambe.SwiftA100R2HlDevice))]
	[System.Xml.Serialization.XmlInclude(typeof(A100.R2.Usb.SwiftA100R2UsbDevice))]
	public abstract class SwiftIpGateDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
	{
		/// <summary>
		/// The device timeout (in microseconds)
		/// </summary>
		public const int Timeout = 1500;

		/// <summary>
		/// The device maximum message size (in bytes)
		/// </summary>
		public const int MaxMessageSize = 1028;

		/// <summary>
		/// Timeouts for the HL device variants, kept apart from the 1500 default.
		/// </summary>
		internal const int SwiftMessageTimeoutHl = 3200;
		internal const int XnlTimeoutHl = 3200;

		#region Dump

		/// <inheritdoc />
		public override abstract ISwiftDeviceDump SupportDeviceDump { get; }

		#endregion

		#region Configuration

		/// <inheritdoc />
		public override abstract SwiftLoggingBase SupportLogging { get; }
		#endregion

		#region Audio

		/// <inheritdoc />
		public override abstract SwiftAudioBase IsAudioDevice { get; }
		#endregion

		/// <summary>
		/// Creates a device connector client over Swift-IP
		/// </summary>
		/// <param name="connection">the IP connection setup</param>
		/// <returns>the device client</returns>
		protected override abstract SwiftClient GetClient(ref SwiftIpRemoteConnection connection);
		
		/// <summary>
		/// Creates a device connector client over A-UDP
		/// </summary>
		/// <param name="connection">the A-UDP connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(ref SwiftAUdpConnection connection)
		{
			// A-UDP uses the same size and timeout as HID.
			return new SwiftAUdpClient(ref connection, MaxMessageSize, Timeout);
		}

		/// <summary>
		/// Creates a device connector client over Swift-HID
		/// </summary>
		/// <param name="connection">the HID connection setup</param>
		/// <returns>the device client</returns>
		protected override SwiftClient GetClient(SwiftHidConnection connection)
		{
			return new SwiftHidClient(connection, MaxMessageSize, Timeout);
		}

		/// <summary>
		/// List of supported interfaces
		/// </summary>
		/// <returns></returns>
		public override Type[] GetInterfaces()
		{
			// A-UDP has a client factory but is not listed here.
			return new[] { typeof(SwiftHidConnection), typeof(SwiftIpRemoteConnection) };
		}

		#region Configuration
		/// <inheritdoc />
		public override SwiftMemberInfo SupportConfiguration => new SwiftMemberInfo(typeof(SwiftConfigurationCommands));

		/// <inheritdoc />
		public override SwiftConfigurationCommands GetConfigurationCommands()
		{
			if (Client == null) throw new SwiftDeviceNotConnectedException(this);
			return new SwiftConfigurationCommands(Client);
		}
		#endregion

		/// <summary>
		/// Updates the device firmware
		/// </summary>
		/// <param name="firmware"></param>
		/// <param name="progress"></param>
		public sealed override void UpdateFirmware(Configurations.Firmware.SwiftFirmware firmware, SwiftProgress progress)
		{
			ThrowIfUnsupportedFirmware(firmware, true);
			// Unlike the DT600, there is no connected check here before Client is used.
			Client.UpdateFirmwareV2(firmware, this, progress);
		}

		/// <summary>
		/// Sends / Write bytes to serial port
		/// </summary>
		/// <param name="dataBytes"></param>
		/// <param name="progress"></param>
		public virtual void SendDataToSerial(byte[] dataBytes, SwiftProgress progress)
		{
			// Serial passthrough exists only over the LAN client; other transports throw
			// unsupported-operation.
			if (!(Client is SwiftIpGateLanClient client)) throw new SwiftDeviceUnsupportedOperationException(this, nameof(SendDataToSerial));

			client.SendDataToSerial(dataBytes, progress);
		}
	}
}
