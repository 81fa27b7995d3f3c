/*
 * Builds a V7 A100 analog gate configuration in a constructor and renders it. The layout is
 * security, network, audio (A100AudioSettingsV7), GPIO and RS-232, in that order.
 */
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
    public class IpAnalogGateA100DeviceConfigurationV7 : DeviceConfiguration
    {
        /// <summary>
        /// Leaves every section null. They must be assigned before RenderSettings runs, because it
        /// calls Render on each one.
        /// </summary>
        public IpAnalogGateA100DeviceConfigurationV7()
        {
        }

        /// <summary>
        /// There is no exception handling here, so a read failure reaches the caller instead of
        /// producing null.
        /// </summary>
        public IpAnalogGateA100DeviceConfigurationV7(byte[] data, int index)
            : this()
        {
            SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
            NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
            AudioSettings = new A100AudioSettingsV7(data, ref index);
            GpioSettings = AnalogGateA100GpiosSettings.Parse(data, ref index);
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
