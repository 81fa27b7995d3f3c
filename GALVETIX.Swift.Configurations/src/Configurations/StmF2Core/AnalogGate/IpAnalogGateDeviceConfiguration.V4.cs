/*
 * Reads and renders the V4 analog gate configuration: network, NRF, audio, GPIO and RS-232 in
 * sequence from one shared index. The layout matches the A100 V4 one but uses the StmF2Core audio
 * and GPIO readers. It still reads NRF and RS-232 even though both of their visibility flags
 * return false.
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
    public class IpAnalogGateDeviceConfigurationV4 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false although the NRF data is parsed and rendered.
        /// </summary>
        public override bool MainNrfSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false although the RS-232 data, read with the older Rs232StmF2Settings, is
        /// parsed and rendered.
        /// </summary>
        public override bool RS232SettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// An exception from any reader is traced, and the method returns null.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            DeviceConfiguration result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);
                
                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);

                var gpioSettings = StmF2CoreGpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2Settings(data, ref index);

                result = new IpAnalogGateDeviceConfigurationV4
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
        /// Writes the sections in the order Parse reads them.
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
