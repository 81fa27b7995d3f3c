/*
 * Holds a gate configuration made of five settings blocks: security, network, audio, GPIO and
 * RS232. The parsing constructor reads them from one byte array in that order. Each reader moves a
 * shared index past its own block, and RenderSettings writes the blocks to a stream in the same
 * order. The constructor has no try/catch, so a reader that throws escapes to the caller instead
 * of producing null.
 */
using System.IO;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.MtmGate
{
	public class MtmIpGateDeviceConfigurationV7 : DeviceConfiguration
	{
		public MtmIpGateDeviceConfigurationV7()
		{
		}

		/// <summary>
		/// index is a by-value copy, so only the local value advances and the caller's position
		/// does not move.
		/// </summary>
		public MtmIpGateDeviceConfigurationV7(byte[] data, int index) : this()
		{
			SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
			NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
			AudioSettings = new A200AudioSettingsV7(data, ref index);
			GpioSettings =DigitalGateGpiosSettings.Parse(data, ref index);
			RS232Settings = new Rs232StmF2SettingsV5(data, ref index);
		}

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
		#region Public methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Blocks are written in the order the constructor reads them, so the rendered output
			// puts each block where a later parse expects it.
			SecuritySettings.Render(stream);
			NetworkSettings.Render(stream);
			AudioSettings.Render(stream);
			GpioSettings.Render(stream);
			RS232Settings.Render(stream);
		}
		#endregion
	}
}
