/*
 * Reads and renders the V4 Dt600 configuration, which has no network or audio section. It reads
 * NRF, digital-gate GPIO and then three serial sections through the same shared index, and renders
 * them in the same order.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt600
{
    /// <summary>
    /// Dt600 device configuration
    /// </summary>
    public class Dt600DeviceConfigurationV4 : DeviceConfiguration
    {
        public override bool MainNrfSettingsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false, but the third serial section is still parsed and rendered.
        /// </summary>
        public override bool RS485SettingsVisible
        {
            get { return false; }
        }

        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            DeviceConfiguration result = null;
            try
            {
                var nrfSettings = NrfSettingsV2.Parse(data, ref index);

                var gpioSettings = DigitalGateGpiosSettings.Parse(data, ref index);

                var rs232Settings = new Rs232StmF2Settings(data, ref index);

                // The initializer sets PortNumber after the constructor has already read its
                // bytes, so the value plays no part in parsing.
                var rs232_2Settings = new Rs232FastStmF2Settings(data, ref index) {PortNumber = 1};

                // The RS485 section is read with the same Rs232StmF2Settings type as the first
                // port and tagged with PortNumber 2.
                var rs485Settings = new Rs232StmF2Settings(data, ref index) {PortNumber = 2};

                result = new Dt600DeviceConfigurationV4
                {
                    MainNrfSettings = nrfSettings,
                    GpioSettings = gpioSettings,
                    RS232Settings = rs232Settings,
                    RS232_2Settings = rs232_2Settings,
                    RS485Settings = rs485Settings
                };
            }
            catch (Exception e)
            {
                // Any failure is traced and the method returns null.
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
