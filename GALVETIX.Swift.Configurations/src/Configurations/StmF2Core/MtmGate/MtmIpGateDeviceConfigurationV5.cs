using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.MtmGate
{
	/// <summary>
	/// Gate with network, radio link, audio, digital I/O and the V5 serial section. Radio link and
	/// serial are hidden but still written.
	/// </summary>
	public class MtmIpGateDeviceConfigurationV5 : DeviceConfiguration
	{
        // ---------------------------------------------------
        #region Properties

        /// <summary>
        /// Gets a value indicating whether [audio settings visible].
        /// </summary>
        /// <value>The audio settings visible.</value>
        public override bool AudioSettingsVisible => true;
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
		#region Static methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			// Stays null if any section throws; the error is only traced.
			MtmIpGateDeviceConfigurationV5 config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);
				var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				// The V5 serial layout is used even though the section is hidden.
				var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);
				config = new MtmIpGateDeviceConfigurationV5 { NetworkSettings = networkSettings, MainNrfSettings = mainNrfSettings, AudioSettings = audioSettings, GpioSettings = gpioSettings, RS232Settings = rs232Settings };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			return config;
		}
		#endregion

		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Hidden sections are still written so the byte order and size match Parse.
			NetworkSettings.Render(stream);
			MainNrfSettings.Render(stream);
			AudioSettings.Render(stream);
			GpioSettings.Render(stream);
			RS232Settings.Render(stream);
		}
		#endregion
	}
}
