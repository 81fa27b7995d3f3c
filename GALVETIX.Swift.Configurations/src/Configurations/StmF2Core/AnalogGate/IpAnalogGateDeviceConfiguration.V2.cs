/*
 * Reads the V2 analog gate configuration: a network section followed directly by an audio section,
 * each advancing a shared index. Both are rendered in the same order.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    /// <summary>
    /// IpAnalogGate device configuration
    /// </summary>
    public class IpAnalogGateDeviceConfigurationV2 : DeviceConfiguration
    {
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateDeviceConfigurationV2 result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);

                // Starts at the index the network reader left behind, so the network section must
                // be read first.
                var audioSettings = StmF2CoreAudioSettings.Parse(data, ref index);
                result = new IpAnalogGateDeviceConfigurationV2
                {
                    NetworkSettings = networkSettings,
                    AudioSettings = audioSettings
                };
            }
            catch (Exception e)
            {
                // A failure in either read is traced and the method returns null.
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
            AudioSettings.Render(stream);
        }
    }
}
