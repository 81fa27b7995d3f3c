/*
 * Reads and writes a gate device configuration that holds only a network settings block, with no
 * radio settings.
 */
using System;
using System.IO;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.Configurations.Configurations
{
    public class IpUsbObGateDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Hides the base class's static Parse. index is passed by value, so the caller's offset
        /// does not move.
        /// </summary>
        public static new DeviceConfiguration Parse(byte[] data, int index)
        {
            // Stays null if the network block throws, because the exception is swallowed.
            IpUsbObGateDeviceConfiguration rvalue = null;

            try
            {
                var netSettings = WisenetNetworkSettings.Parse(data, ref index);
                
                rvalue = new IpUsbObGateDeviceConfiguration();
                rvalue.NetworkSettings = netSettings;                
            }
            catch (Exception)
            {
               
            }
            return rvalue;
        }

        
        /// <summary>
        /// Writes the single block that Parse reads; NetworkSettings must be set.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            NetworkSettings.Render(stream);
        }
    }
}
