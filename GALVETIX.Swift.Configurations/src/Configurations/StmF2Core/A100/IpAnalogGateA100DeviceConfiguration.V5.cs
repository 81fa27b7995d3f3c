/*
 * Parses and renders the V5 layout of an A100 analog gate configuration. The network, NRF, audio,
 * GPIO and RS-232 sections are read in sequence through one shared index and rendered in the same
 * order. It matches the V4 layout except that RS-232 is read with Rs232StmF2SettingsV5, and the
 * NRF visibility flag is the only one overridden.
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
    /// IpAnalopGate device configuration
    /// </summary>
    public class IpAnalogGateA100DeviceConfigurationV5 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false even though the NRF settings are part of the parsed and rendered data.
        /// </summary>
        public override bool MainNrfSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Each reader takes index by ref and advances it. A failure anywhere is traced and yields
        /// null, because result is assigned only after all five reads succeed.
        /// </summary>
        internal static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateA100DeviceConfigurationV5 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);

                var audioSettings = A100AudioSettings.Parse(data, ref index);

                var gpioSettings = AnalogGateA100GpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);

                result = new IpAnalogGateA100DeviceConfigurationV5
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
