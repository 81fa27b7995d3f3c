/*
 * Reads security, network and two serial-port blocks from a byte array in order, each reader
 * advancing one index. It then sets the port numbers to 0 and 2 instead of taking them from the
 * data. RenderSettings writes the four blocks in the same order. The object is created before
 * parsing, and the catch resets it to null, so a partly filled object is never returned.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000
{
	public class Splc1000DeviceConfigurationV6 : DeviceConfiguration
	{
		public override bool NetworkSettingsVisible => true;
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

			Splc1000DeviceConfigurationV6 config = null;
			try
			{
				// A failure part way returns null instead of a partly filled object.
				config = new Splc1000DeviceConfigurationV6();
				config.SecuritySettings = DtSecuritySettings.Parse(data, ref index);
				config.NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
				config.RS232Settings = new Rs232StmF2SettingsV5Splc1000(data, ref index);
				config.RS232Settings.PortNumber = 0;
				// The RS485 block is read with the same type as the RS232 block, straight after it
				// in the data, and is then given port 2.
				config.RS485Settings = new Rs232StmF2SettingsV5Splc1000(data, ref index);
				config.RS485Settings.PortNumber = 2;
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
			SecuritySettings.Render(stream);
			NetworkSettings.Render(stream);
			RS232Settings.Render(stream);
			RS485Settings.Render(stream);
		}
		#endregion
	}
}
