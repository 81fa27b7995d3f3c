/*
 * Reads and renders the V5 analog gate configuration. Network, NRF, audio, GPIO and RS-232 are
 * read one after another through a shared index and rendered in the same order. Compared with V4,
 * RS-232 uses Rs232StmF2SettingsV5 and the RS-232 visibility flag is no longer overridden.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    /// <summary>
    /// IpAnalopGate device configuration
    /// </summary>
    public class IpAnalogGateDeviceConfigurationV5 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false while the NRF section is still read and written, because its bytes sit
        /// between network and audio.
        /// </summary>
        public override bool MainNrfSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// On any exception the error is traced and null is returned. Result is assigned only once
        /// all five reads succeed.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateDeviceConfigurationV5 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);

                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);

                var gpioSettings = StmF2CoreGpiosSettings.Parse(data, ref index);

                // RS-232 is the last section and starts wherever the GPIO reader left index.
                var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);

                result = new IpAnalogGateDeviceConfigurationV5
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
