/*
 * Reads five settings blocks from a byte array in order (network, main NRF, audio, GPIO, RS232),
 * each reader moving one index forward, and renders them to a stream in that order. Audio and
 * RS232 are marked not visible through the overrides. Both are still parsed and rendered, so they
 * stay in the byte layout. Any exception during parsing is logged and gives a null result.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate
{
	public class IpNrfObGateDeviceConfigurationV4 : DeviceConfiguration
	{
        // ---------------------------------------------------
        #region Properties

        /// <summary>
        /// Gets a value indicating whether [audio settings visible].
        /// </summary>
        /// <value>The audio settings visible.</value>
        public override bool AudioSettingsVisible => false;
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
			// All five blocks are written whatever the visibility flags say; the flags play no
			// part in rendering here.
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
			DeviceConfiguration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);
				var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				// RS232 is read with Rs232StmF2Settings, whereas the V5 gate variants use
				// Rs232StmF2SettingsV5.
				var rs232Settings = new Rs232StmF2Settings(data, ref index);
				// Created only after every read succeeds, so a partial parse never reaches the
				// caller.
				config = new IpNrfObGateDeviceConfigurationV4 { NetworkSettings = networkSettings, MainNrfSettings = mainNrfSettings, AudioSettings = audioSettings, GpioSettings = gpioSettings, RS232Settings = rs232Settings };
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
