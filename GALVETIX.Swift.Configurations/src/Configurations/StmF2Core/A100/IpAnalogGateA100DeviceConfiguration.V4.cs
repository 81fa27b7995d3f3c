/*
 * Reads an A100 analog gate configuration in the V4 layout from a byte array and writes it back to
 * a stream. Parse reads five sections in a fixed order: network, NRF, audio, GPIO and RS-232. Each
 * reader advances the shared index by ref, so each section starts where the previous one ended.
 * RenderSettings writes the same sections in the same order.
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
    public class IpAnalogGateA100DeviceConfigurationV4 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false, although the NRF section is still parsed and rendered below.
        /// </summary>
        public override bool MainNrfSettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Also returns false, although the RS-232 section is still read and written.
        /// </summary>
        public override bool RS232SettingsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// The index is passed by value, so the caller's position does not move. On any exception
        /// the error is traced and null is returned instead of a partly filled object.
        /// </summary>
        internal static DeviceConfiguration Parse(byte[] data, int index)
        {
            DeviceConfiguration result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
                
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);
                
                var audioSettings = A100AudioSettings.Parse(data, ref index);

                var gpioSettings = AnalogGateA100GpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2Settings(data, ref index);

                result = new IpAnalogGateA100DeviceConfigurationV4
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
