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
	/// Tracker variant: the single radio-link section is read with the Swift7 constructor instead
	/// of NrfSettingsV2.Parse.
	/// </summary>
	public class Swift7TrackerDeviceConfigurationV2 : DeviceConfiguration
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
			try
			{
				// A malformed block makes the constructor throw; the catch below turns that into a
				// null result.
				var mainNrfSettings = new NrfSettingsV2Swift7(data, ref index);
				return new Swift7TrackerDeviceConfigurationV2 { MainNrfSettings = mainNrfSettings };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			// Reached only when parsing failed.
			return null;
		}

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Must match the section type and order read in Parse.
			MainNrfSettings.Render(stream);
		}

		#endregion
	}
}
