/*
 * Reads and renders the V4 Dt200 configuration. Network, NRF, audio, digital-gate GPIO and RS-232
 * are read in sequence through one shared index and rendered in the same order. The visibility
 * overrides mark network and NRF as shown and audio as hidden.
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
    public class Dt200DeviceConfigurationV4 : DeviceConfiguration
    {
        public override bool NetworkSettingsVisible
        {
            get { return true; }
        }

        public override bool MainNrfSettingsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false, yet the audio bytes are still parsed and rendered, which keeps the later
        /// sections aligned.
        /// </summary>
        public override bool AudioSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// An exception from any reader is traced and null is returned. The caller's index is
        /// passed by value and does not move.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            DeviceConfiguration result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);
                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);

                var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);

                // RS-232 uses the older Rs232StmF2Settings reader; V5 switches to
                // Rs232StmF2SettingsV5.
                var rs232Settings = new Rs232StmF2Settings(data, ref index);

                result = new Dt200DeviceConfigurationV4
                {
                    NetworkSettings = networkSettings,
                    MainNrfSettings = nrfSettings,
                    AudioSettings = audioSettings,
                    GpioSettings = gpioSettings,
                    RS232Settings = rs232Settings,
                };
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// All five sections must be set, as they are after a successful Parse.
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
