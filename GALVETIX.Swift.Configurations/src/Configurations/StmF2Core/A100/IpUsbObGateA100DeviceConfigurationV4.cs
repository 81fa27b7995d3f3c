#region Using Directives

using System;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

#endregion

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
	/// <summary>
	/// Configuration for IP/USB Digital Audio Gate A100, Version 4. 
	/// CPU firmware version including: 4.
	/// </summary>
	public class IpUsbObGateA100DeviceConfigurationV4 : DeviceConfiguration
	{
		#region Implementation of DeviceConfiguration

		/// <summary>
		/// These flags only report the audio, radio and serial sections as not shown. Parse and
		/// RenderSettings still read and write those sections, so their bytes survive a round trip.
		/// </summary>
		public override bool AudioSettingsVisible
		{
			get { return false; }
		}

		public override bool MainNrfSettingsVisible
		{
			get { return false; }
		}

		public override bool RS232SettingsVisible
		{
			get { return false; }
		}

		#endregion

		#region Public static methods

		/// <summary>
		/// Internal deviceconfiguration's parsing method.
		/// </summary>
		/// <param name="data">Data buffer</param>
		/// <param name="index">An offset inside of data buffer.</param>
		/// <returns></returns>
		internal static DeviceConfiguration Parse(byte[] data, int index)
		{
			// result
			DeviceConfiguration result = null;

			// Any exception thrown while parsing is traced and swallowed, and the method returns
			// null. This includes a buffer that is too short. Callers must check for null.
			try
			{
				// Network settings
				var networkSettings = Models.Network.WisenetNetworkSettings.Parse(data, ref index);

				// Nrf settings
				var mainNrfSettings = Models.Nrf.NrfSettingsV2.Parse(data, ref index);

				// Audio settings
				var audioSettings = A100AudioSettings.Parse(data, ref index);

				// Gpios settings
				var gpiosSettings = DigitalGateA100GpiosSettings.Parse(data, ref index);

				// RS232 settings
				var rs232Settings = new Rs232StmF2Settings(data, ref index);

				// The object is built only after every section has parsed. A failure part-way
				// never yields a partly filled configuration.
				result = new IpUsbObGateA100DeviceConfigurationV4 {
					NetworkSettings = networkSettings,
					MainNrfSettings = mainNrfSettings,
					AudioSettings = audioSettings,
					GpioSettings = gpiosSettings,
					RS232Settings = rs232Settings,
				};
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError(ex.ToString());
			}

			return result;
		}

		#endregion

		#region Implementation of ISettings

		/// <summary>
		/// Render settings to stream.
		/// </summary>
		/// <param name="stream">Stream to render.</param>
		public override void RenderSettings(Stream stream)
		{
			// The order must match Parse: network, radio, audio, GPIO, serial. Each section's
			// parser moves the index past its own bytes, so swapping two sections shifts every
			// later field.
			NetworkSettings.Render(stream);
            MainNrfSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
		}

		#endregion
	}
}
