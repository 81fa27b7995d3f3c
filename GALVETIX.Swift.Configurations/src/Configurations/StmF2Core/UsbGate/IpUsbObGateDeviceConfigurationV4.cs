using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.UsbGate
{
	/// <summary>
	/// Same section order as V5, but with the older serial layout. The serial section is hidden yet
	/// still parsed and rendered.
	/// </summary>
	public class IpUsbObGateDeviceConfigurationV4 : DeviceConfiguration
	{
		// ---------------------------------------------------
		#region Properties

		/// <summary>
		/// Gets a value indicating whether [audio settings visible].
		/// </summary>
		/// <value>The audio settings visible.</value>
		public override bool AudioSettingsVisible => false;
		/// <summary>
		/// Gets a value indicating whether [main NRF settings visible].
		/// </summary>
		/// <value>The main NRF settings visible.</value>
		public override bool MainNrfSettingsVisible => false;
		/// <summary>
		/// Gets a value indicating whether [RS232 visible].
		/// </summary>
		/// <value></value>
		public override bool RS232SettingsVisible => false;
		#endregion

		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Order must mirror Parse. Hidden sections are written too, so the byte layout stays
			// complete.
			NetworkSettings.Render(stream);
			MainNrfSettings.Render(stream);
			AudioSettings.Render(stream);
			GpioSettings.Render(stream);
			RS232Settings.Render(stream);
		}
		#endregion

		// ---------------------------------------------------
		#region Static methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			// Stays null on any parse failure, and the error is traced.
			DeviceConfiguration config = null;
			try
			{
				// Each parser advances index past its own section, so the order here fixes where
				// every later section starts.
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);
				var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				// Older serial layout. Swapping it for the V5 type would shift nothing after it,
				// but the section would be read with the wrong size.
				var rs232Settings = new Rs232StmF2Settings(data, ref index);
				config = new IpUsbObGateDeviceConfigurationV4 { NetworkSettings = networkSettings, MainNrfSettings = mainNrfSettings, AudioSettings = audioSettings, GpioSettings = gpioSettings, RS232Settings = rs232Settings };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			return config;
		}
		#endregion
	}
}
