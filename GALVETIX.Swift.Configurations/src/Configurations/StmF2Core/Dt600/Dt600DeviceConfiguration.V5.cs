/*
 * Reads and renders the V5 Dt600 configuration: NRF, digital-gate GPIO and three serial sections,
 * read one after another from one shared index and rendered in the same order. Compared with V4,
 * the serial readers become Rs232StmF2SettingsV5, and the second port uses
 * Rs232StmF2Port2SettingsV5.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt600
{
    /// <summary>
    /// Dt600 device configuration
    /// </summary>
    public class Dt600DeviceConfigurationV5 : DeviceConfiguration
    {
        public override bool MainNrfSettingsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false while the RS485 section is still read and rendered.
        /// </summary>
        public override bool RS485SettingsVisible
        {
            get { return false; }
        }

        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            Dt600DeviceConfigurationV5 result = null;
            try
            {
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);

                var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2SettingsV5(data, ref index);

                // PortNumber 1 is assigned after the constructor has read its bytes, so it does
                // not affect reading.
                var rs232Port2Settings = new Rs232StmF2Port2SettingsV5(data, ref index) {PortNumber = 1};

                // The third serial section, stored as RS485Settings and read with the same type as
                // the first port.
                var rs232485Settings = new Rs232StmF2SettingsV5(data, ref index) {PortNumber = 2};

                result = new Dt600DeviceConfigurationV5
                {
                    MainNrfSettings = nrfSettings,
                    GpioSettings = gpioSettings,
                    RS232Settings = rs232Settings,
                    RS232_2Settings = rs232Port2Settings,
                    RS485Settings = rs232485Settings
                };
            }
            catch (Exception e)
            {
                // Any exception is traced and the method returns null.
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        public override void RenderSettings(Stream stream)
        {
            MainNrfSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
            RS232_2Settings.Render(stream);
            RS485Settings.Render(stream);
        }
    }
}
