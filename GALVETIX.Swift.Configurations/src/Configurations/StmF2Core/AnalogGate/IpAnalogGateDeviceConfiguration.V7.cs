/*
 * Builds a V7 analog gate configuration in a constructor from five sections read in order:
 * security, network, audio, GPIO and RS-232. Renders them in the same order.
 */
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    public class IpAnalogGateDeviceConfigurationV7 : DeviceConfiguration
    {
        public IpAnalogGateDeviceConfigurationV7()
        {
        }

        /// <summary>
        /// There is no exception handling here, so a bad array throws to the caller instead of
        /// producing null.
        /// </summary>
        public IpAnalogGateDeviceConfigurationV7(byte[] data, int index)
            : this()
        {
            SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
            NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
            // Audio is read with A200AudioSettingsV7, not the StmF2Core reader used up to V6.
            AudioSettings = new A200AudioSettingsV7(data, ref index);
            GpioSettings = StmF2CoreGpiosSettings.Parse(data, ref index);
            RS232Settings = new Rs232StmF2SettingsV5(data, ref index);
        }

        public override void RenderSettings(Stream stream)
        {
            SecuritySettings.Render(stream);
            NetworkSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
        }
    }
}
