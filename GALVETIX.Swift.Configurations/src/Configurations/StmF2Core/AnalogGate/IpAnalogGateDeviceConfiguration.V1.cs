/*
 * Reads the V1 analog gate configuration, which holds only a network section, and renders that
 * section back to a stream.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate
{
    /// <summary>
    /// IpAnalopGate device configuration
    /// </summary>
    public class IpAnalogGateDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// If the network reader throws, the error is traced and null is returned. The index is a
        /// local copy, so the caller's position is unchanged.
        /// </summary>
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpAnalogGateDeviceConfiguration result = null;
            try
            {
                var networkSettings = WisenetNetworkSettings.Parse(data, ref index);

                result = new IpAnalogGateDeviceConfiguration
                {
                    NetworkSettings = networkSettings,
                };
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Requires NetworkSettings to be set, as it is after a successful Parse.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
        }
    }
}
