/*
 * Reads only the network settings block from a byte array and renders it back to a stream; a parse
 * failure is logged through Trace and gives null.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.UsbGate
{
	public class IpUsbObGateDeviceConfiguration : DeviceConfiguration
	{
		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Only the network block is written, matching what Parse reads.
			NetworkSettings.Render(stream);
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
			IpUsbObGateDeviceConfiguration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				// Created after the read succeeds, so an exception leaves config null.
				config = new IpUsbObGateDeviceConfiguration { NetworkSettings = networkSettings };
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
