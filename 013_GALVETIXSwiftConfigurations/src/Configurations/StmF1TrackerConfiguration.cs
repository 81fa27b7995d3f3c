using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations
{
    /// <summary>
    /// The GSM tracker on the STM32F1 board (codeplug 1): the sections of GsmTrackerConfiguration,
    /// with the serial port of the 36 MHz STM32F1 USART.
    /// </summary>
    public class StmF1TrackerConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Returns null when a section fails to parse; the error is traced.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            StmF1TrackerConfiguration config = null;
            try
            {
                config = new StmF1TrackerConfiguration
                {
                    NrfSettings = NrfSettings.Parse(data, ref index),
                    GPRSSettings = GPRSSettings.Parse(data, ref index),
                    GSMSettings = GSMSettings.Parse(data, ref index),
                    RS232Settings = RS232StmV1Settings.Parse(data, ref index),
                };
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
            return config;
        }

        /// <summary>
        /// Order must match Parse.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NrfSettings.Render(stream);
            GPRSSettings.Render(stream);
            GSMSettings.Render(stream);
            RS232Settings.Render(stream);
        }
    }
}
