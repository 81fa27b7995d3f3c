/*
 * Holds five settings blocks (security, network, audio, GPIO and RS232), parsed by a constructor
 * from a byte array in that order and rendered to a stream in the same order. The constructor
 * catches nothing, so a reader that throws propagates to the caller. Audio is read through
 * A200AudioSettingsV7 and marked not visible, while RS232 visibility is left to the base class.
 */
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
	public class IpUsbObGateDeviceConfigurationV7 : DeviceConfiguration
	{
		public IpUsbObGateDeviceConfigurationV7()
		{

		}

		/// <summary>
		/// index is copied in, so only the local value advances through the blocks.
		/// </summary>
		public IpUsbObGateDeviceConfigurationV7(byte[] data, int index) : this ()
		{

			SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
			NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
			AudioSettings = new A200AudioSettingsV7(data, ref index);
			GpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);
			RS232Settings = new Rs232StmF2SettingsV5(data, ref index);
		}
		/// <summary>
		/// Gets a value indicating whether [audio settings visible].
		/// </summary>
		/// <value>The audio settings visible.</value>
		public override bool AudioSettingsVisible => false;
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
