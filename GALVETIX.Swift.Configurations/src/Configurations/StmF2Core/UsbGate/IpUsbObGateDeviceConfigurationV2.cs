/*
 * Reads network and then GPIO settings from a byte array through one advancing index and writes
 * them to a stream in that order. Any reader exception is logged through Trace, and the method
 * returns null instead of a partial object.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.UsbGate
{
	public class IpUsbObGateDeviceConfigurationV2 : DeviceConfiguration
	{
		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Network first, then GPIO, as Parse reads them.
			NetworkSettings.Render(stream);
			GpioSettings.Render(stream);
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
			// Declared as the base type, which changes nothing since the value is only returned.
			DeviceConfiguration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
				config = new IpUsbObGateDeviceConfigurationV2 { NetworkSettings = networkSettings, GpioSettings = gpioSettings };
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
