/*
 * Parses and renders the V5 layout of the A100 USB OB gate configuration. The network, NRF, audio,
 * GPIO and RS-232 sections are read in sequence through one shared index and written back in the
 * same order. GPIO is read with DigitalGateA100GpiosSettings, where the analog gate uses
 * AnalogGateA100GpiosSettings. Both the audio and the NRF visibility flags are overridden to
 * false.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
    /// <summary>
    /// IpUsbObGate device configuration
    /// </summary>
    public class IpUsbObGateA100DeviceConfigurationV5 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false, yet the audio section is still parsed and rendered. Skipping it would
        /// shift every later section, because the readers share one index.
        /// </summary>
        public override bool AudioSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Same as the audio flag: NRF is still read and rendered.
        /// </summary>
        public override bool MainNrfSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// A failure in any reader is traced and null is returned. Result is set only after all
        /// five sections have been read.
        /// </summary>
        internal static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpUsbObGateA100DeviceConfigurationV5 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);

                var audioSettings = A100AudioSettings.Parse(data, ref index);

                var gpioSettings = DigitalGateA100GpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);

                result = new IpUsbObGateA100DeviceConfigurationV5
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
