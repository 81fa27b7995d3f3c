/*
 * Parses and renders the V6 A100 analog gate layout. This layout has no NRF section and starts
 * with a security section, followed by network, audio, GPIO and RS-232.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
    public class IpAnalogGateA100DeviceConfigurationV6 : DeviceConfiguration
    {
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateA100DeviceConfigurationV6 result = null;
            try
            {
                // Object initializer assignments run in textual order, so the order of these lines
                // is the order of the sections in data. Reordering them would misread every later
                // section.
                result = new IpAnalogGateA100DeviceConfigurationV6
                {
                    SecuritySettings = IpGateSecuritySettings.Parse(data, ref index),
                    NetworkSettings = WisenetNetworkSettings.Parse(data, ref index),
                    AudioSettings = StmF2CoreAudioSettings.Parse(data, ref index),
                    GpioSettings = AnalogGateA100GpiosSettings.Parse(data, ref index),
                    RS232Settings = new Rs232StmF2SettingsV5(data, ref index)
                };
            }
            catch (Exception e)
            {
                // Traces the exception and returns null, discarding the partly built object.
                Trace.TraceError(e.ToString());
                return null;
            }

            return result;
        }

        /// <summary>
        /// Writes the sections in the same order they are read.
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
