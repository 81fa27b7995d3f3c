/*
 * Reads the V3 analog gate configuration from consecutive positions in the byte array: network,
 * then audio, then GPIO. Renders them in the same order.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    /// <summary>
    /// IpAnalogGate device configuration
    /// </summary>
    public class IpAnalogGateDeviceConfigurationV3 : DeviceConfiguration
    {
        /// <summary>
        /// Returns null, after tracing, when any of the three reads throws. The caller's index is
        /// not changed.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateDeviceConfigurationV3 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);

                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);

                // GPIO follows audio. Both readers share index by ref, so reordering these calls
                // would misalign the data.
                var gpioSettings = StmF2CoreGpiosSettings.Parse(data, ref index);

                result = new IpAnalogGateDeviceConfigurationV3
                {
                    NetworkSettings = networkSettings,
                    AudioSettings = audioSettings,
                    GpioSettings = gpioSettings
                };
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Each section must be non-null here, as it is after a successful Parse.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
        }
    }
}
