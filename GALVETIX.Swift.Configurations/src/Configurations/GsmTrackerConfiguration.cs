using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232;

namespace GALVETIX.Swift.Configurations.Configurations
{
    /// <summary>
    /// GSM tracker (codeplug 6): radio link, GPRS, GSM numbers and the serial port of the AT91SAM7
    /// board, in the order the sections stand on DeviceConfiguration.
    /// </summary>
    public class GsmTrackerConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Reads the serial port section of a board at index, moving index past it.
        /// </summary>
        protected delegate RS232SettingsBase Rs232Reader(byte[] data, ref int index);

        /// <summary>
        /// Returns null when a section fails to parse; the error is traced.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            return Parse(new GsmTrackerConfiguration(), data, index, RS232At7xSettings.Parse);
        }

        /// <summary>
        /// Fills config's sections, the serial port through the board's reader; null when a section
        /// fails to parse (the error is traced).
        /// </summary>
        protected static DeviceConfiguration Parse(GsmTrackerConfiguration config, byte[] data, int index, Rs232Reader readRs232)
        {
            try
            {
                config.NrfSettings = NrfSettings.Parse(data, ref index);
                config.GPRSSettings = GPRSSettings.Parse(data, ref index);
                config.GSMSettings = GSMSettings.Parse(data, ref index);
                config.RS232Settings = readRs232(data, ref index);
                return config;
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
            return null;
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
