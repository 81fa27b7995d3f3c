/*
 * Reads and renders the V6 Dt200 configuration: security (DtSecuritySettings), network,
 * digital-gate GPIO and RS-232. NRF and audio are no longer part of the layout.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt200
{
    /// <summary>
    /// Dt200 device configuration
    /// </summary>
    public class Dt200DeviceConfigurationV6 : DeviceConfiguration
    {
        public override bool NetworkSettingsVisible
        {
            get { return true; }
        }

        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            Dt200DeviceConfigurationV6 result = null;
            try
            {
                // Initializer lines run in order and each reader advances index, so this order is
                // the byte layout. If a reader throws, result is never assigned.
                result = new Dt200DeviceConfigurationV6
                {
                    SecuritySettings = DtSecuritySettings.Parse(data, ref index),
                    NetworkSettings = WisenetNetworkSettings.Parse(data, ref index),
                    GpioSettings = DigitalGateGpiosSettings.Parse(data, ref index),
                    RS232Settings = new Rs232StmF2SettingsV5(data, ref index)
                };
            }
            catch (Exception e)
            {
                // Traces the error; the method then returns null.
                Trace.TraceError(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Writes the four sections in the same order they are read.
        /// </summary>
        public override void RenderSettings(Stream stream)
        {
            SecuritySettings.Render(stream);
            NetworkSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
        }
    }
}
