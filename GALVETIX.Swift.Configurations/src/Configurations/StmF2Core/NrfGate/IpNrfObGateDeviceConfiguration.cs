/*
 * Reads network settings and then main NRF settings from a byte array, and writes them back to a
 * stream in that order. Both readers advance the same index, so the second block starts where the
 * first ended. Any exception during parsing is logged through Trace and gives a null result.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate
{
	public class IpNrfObGateDeviceConfiguration : DeviceConfiguration
	{
		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			NetworkSettings.Render(stream);
			MainNrfSettings.Render(stream);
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
			IpNrfObGateDeviceConfiguration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				// The object is built only after both reads succeed, so a failure leaves config
				// null.
				config = new IpNrfObGateDeviceConfiguration { NetworkSettings = networkSettings, MainNrfSettings = mainNrfSettings };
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
