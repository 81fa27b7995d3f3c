using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.Configurations.Configurations
{
	/// <summary>
	/// USB transfer variant. It holds a radio-link section whose visibility flag is off, yet the
	/// section is still parsed and rendered so the block keeps its layout.
	/// </summary>
	public class Swift7UsbTransferConfigurationV1 : DeviceConfiguration
	{
		#region Properties

		/// <summary>
		/// Gets a value indicating whether [main NRF settings visible].
		/// </summary>
		/// <value>The main NRF settings visible.</value>
		public override bool MainNrfSettingsVisible => false;
		#endregion

		#region Methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			// Stays null if parsing throws; callers must handle a null result.
			Swift7UsbTransferConfigurationV1 config = null;
			try
			{
				var mainNrfSettings = NrfSettingsV2.Parse(data, ref index);
				config = new Swift7UsbTransferConfigurationV1 { MainNrfSettings = mainNrfSettings };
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
			// The hidden section is still written so the device receives a complete block.
			MainNrfSettings.Render(stream);
		}

		#endregion
	}
}
