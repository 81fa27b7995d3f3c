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
        /// Returns null when a section fails to parse; the error is traced.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            GsmTrackerConfiguration config = null;
            try
            {
                config = new GsmTrackerConfiguration
                {
                    NrfSettings = NrfSettings.Parse(data, ref index),
                    GPRSSettings = GPRSSettings.Parse(data, ref index),
                    GSMSettings = GSMSettings.Parse(data, ref index),
                    RS232Settings = RS232At7xSettings.Parse(data, ref index),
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
