/*
 * Reads and renders the V5 Dt200 configuration. Network, NRF, audio, digital-gate GPIO and RS-232
 * are read one after another through one shared index and written in the same order. It differs
 * from V4 only in reading RS-232 with Rs232StmF2SettingsV5.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt200
{
    /// <summary>
    /// Dt200 device configuration
    /// </summary>
    public class Dt200DeviceConfigurationV5 : DeviceConfiguration
    {
        /// <summary>
        /// Overridden to true, like the NRF flag below.
        /// </summary>
        public override bool NetworkSettingsVisible
        {
            get { return true; }
        }

        public override bool MainNrfSettingsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false although audio is parsed and rendered, because its bytes come before GPIO.
        /// </summary>
        public override bool AudioSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// If any read throws, the error is traced and null is returned. Result is assigned only
        /// after all five reads succeed.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            Dt200DeviceConfigurationV5 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);
                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);

                var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);

                // The last section, starting where GPIO reading stopped.
                var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);

                result = new Dt200DeviceConfigurationV5
                {
                    NetworkSettings = networkSettings,
                    MainNrfSettings = nrfSettings,
                    AudioSettings = audioSettings,
                    GpioSettings = gpioSettings,
                    RS232Settings = rs232Settings
                };
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Renders in read order; each section property must be non-null.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
            MainNrfSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
        }
    }
}
