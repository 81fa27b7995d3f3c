using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.MtmGate
{
	/// <summary>
	/// This generation opens with a security section and has no radio-link section.
	/// </summary>
	public class MtmIpGateDeviceConfigurationV6 : DeviceConfiguration
	{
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
			MtmIpGateDeviceConfigurationV6 config = null;
			try
			{
				// Created before parsing, so a failure part way leaves a partly filled object, and
				// null is returned instead of it.
				config = new MtmIpGateDeviceConfigurationV6();
				// Sections are read in this exact order; each read starts where the previous one
				// ended.
				config.SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
				config.NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
				config.AudioSettings = StmF2CoreAudioSettings.Parse(data, ref index);
				config.GpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				config.RS232Settings = new Rs232StmF2SettingsV5(data, ref index);
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
				config = null;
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
			// Order must match Parse, with security written first.
			SecuritySettings.Render(stream);
			NetworkSettings.Render(stream);
			AudioSettings.Render(stream);
			GpioSettings.Render(stream);
			RS232Settings.Render(stream);
		}
		#endregion
	}
}
