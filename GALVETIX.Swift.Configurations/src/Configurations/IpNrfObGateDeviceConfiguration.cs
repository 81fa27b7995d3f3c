/*
 * Reads a gate device configuration from a byte buffer as a network settings block followed
 * directly by a radio settings block, and writes the same two blocks back in that order. Both
 * parsers advance one shared offset, so the radio block starts where the network block ended.
 */
using System;
using System.IO;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.Configurations.Configurations
{
    public class IpNrfObGateDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Hides the base class's static Parse. index is passed by value, so the caller's offset
        /// does not move.
        /// </summary>
        public static new DeviceConfiguration Parse(byte[] data, int index)
        {
            // Stays null if either block throws, because every exception is caught here; callers
            // get null rather than an error.
            IpNrfObGateDeviceConfiguration rvalue = null;

            try
            {
                var netSettings = WisenetNetworkSettings.Parse(data, ref index);
                var nrfSettings = NrfSettings.Parse(data, ref index);

                rvalue = new IpNrfObGateDeviceConfiguration();
                rvalue.NetworkSettings = netSettings;
                rvalue.NrfSettings = nrfSettings;
            }
            catch (Exception)
            {
               
            }

            return rvalue;
        }

        /// <summary>
        /// Block order must match Parse, and both settings must be set before rendering.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
            NrfSettings.Render(stream);
        }
    }
}
