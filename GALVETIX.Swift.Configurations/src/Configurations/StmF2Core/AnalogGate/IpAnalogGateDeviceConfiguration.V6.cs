/*
 * Reads and renders the V6 analog gate configuration: security, network, audio, GPIO and RS-232,
 * with no NRF section.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    public class IpAnalogGateDeviceConfigurationV6 : DeviceConfiguration
    {
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateDeviceConfigurationV6 result = null;
            try
            {
                // Initializer assignments run top to bottom and each reader advances index, so the
                // line order fixes the byte order. If one reader throws, result stays null,
                // because it is assigned only after the initializer completes.
                result = new IpAnalogGateDeviceConfigurationV6
                {
                    SecuritySettings = IpGateSecuritySettings.Parse(data, ref index),
                    NetworkSettings = WisenetNetworkSettings.Parse(data, ref index),
                    AudioSettings = StmF2CoreAudioSettings.Parse(data, ref index),
                    GpioSettings = StmF2CoreGpiosSettings.Parse(data, ref index),
                    RS232Settings = new Rs232StmF2SettingsV5(data, ref index)
                };
            }
            catch (Exception e)
            {
                // Traces the failure; the method then returns the still-null result.
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Security is written first, matching the read order.
        /// </summary>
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
