using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1
{
	/// <summary>
	/// Transfer device whose radio-link section uses the older NrfSettingsOld format.
	/// </summary>
	public class SwiftTravsferDeviceConfigurationV1 : DeviceConfiguration
	{
		#region Methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			SwiftTravsferDeviceConfigurationV1 config = null;
			try
			{
				// The older format must be read here. A newer parser would misread the block.
				var mainNrfSettings = NrfSettingsOld.Parse(data, ref index);
				config = new SwiftTravsferDeviceConfigurationV1 { MainNrfSettings = mainNrfSettings };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			// null when parsing threw; the error is only traced.
			return config;
		}

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			MainNrfSettings.Render(stream);
		}

		#endregion
	}
}
