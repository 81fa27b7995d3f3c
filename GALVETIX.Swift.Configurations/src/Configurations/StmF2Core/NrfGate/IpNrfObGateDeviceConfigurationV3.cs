/*
 * Reads network, main NRF and GPIO settings from a byte array in that order, each reader moving
 * one index forward, and renders them to a stream in the same order. A failure in any reader is
 * logged through Trace and yields null, because the object is only created after all three reads.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate
{
	public class IpNrfObGateDeviceConfigurationV3 : DeviceConfiguration
	{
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
			// Typed as the base class; since the value is only returned, this has no effect on the
			// result.
			DeviceConfiguration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				config = new IpNrfObGateDeviceConfigurationV3 { NetworkSettings = networkSettings, MainNrfSettings = mainNrfSettings, GpioSettings = gpioSettings };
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
			// Order matches Parse: network, NRF, then GPIO.
			NetworkSettings.Render(stream);
			MainNrfSettings.Render(stream);
			GpioSettings.Render(stream);
		}
		#endregion
	}
}
