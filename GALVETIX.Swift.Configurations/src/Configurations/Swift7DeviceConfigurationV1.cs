/*
 * Reads a single main NRF settings block from a byte array and renders it back to a stream; a
 * parse failure is logged through Trace and yields null.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.Configurations.Configurations
{
	public class Swift7DeviceConfigurationV1 : DeviceConfiguration
	{
		#region Methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>Swift7DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			Swift7DeviceConfigurationV1 config = null;
			try
			{
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				// Assigned only after the read succeeds, so config stays null on failure.
				config = new Swift7DeviceConfigurationV1 { MainNrfSettings = mainNrfSettings, };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			return config;
		}

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Writes only the NRF block, the one block Parse reads.
			MainNrfSettings.Render(stream);
		}

		#endregion
	}
}
