/*
 * Reads security, network, audio, GPIO and RS232 settings from a byte array and renders them to a
 * stream in the same order, with audio marked not visible. Parse builds everything inside one
 * object initializer. C# evaluates its assignments in written order, so the index moves through
 * the blocks in the order listed. If any reader throws, the object is never returned: the
 * exception is logged and null comes back.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.UsbGate
{
	public class IpUsbObGateDeviceConfigurationV6 : DeviceConfiguration
	{
		/// <summary>
		/// Gets a value indicating whether [audio settings visible].
		/// </summary>
		/// <value>The audio settings visible.</value>
		public override bool AudioSettingsVisible => false;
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
			try
			{
				// The initializer order is the data order; moving an assignment would make later
				// readers start at the wrong offset.
				var config = new IpUsbObGateDeviceConfigurationV6
				{
					SecuritySettings = IpGateSecuritySettings.Parse(data, ref index),
					NetworkSettings = WisenetNetworkSettings.Parse(data, ref index),
					AudioSettings = StmF2CoreAudioSettings.Parse(data, ref index),
					GpioSettings = DigitalGateGpiosSettings.Parse(data, ref index),
					RS232Settings = new Rs232StmF2SettingsV5(data, ref index)
				};
				return config;
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			// Reached only after an exception, since the success path returns inside the try.
			return null;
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
			SecuritySettings.Render(stream);
			NetworkSettings.Render(stream);
			AudioSettings.Render(stream);
			GpioSettings.Render(stream);
			RS232Settings.Render(stream);
		}
		#endregion
	}
}
