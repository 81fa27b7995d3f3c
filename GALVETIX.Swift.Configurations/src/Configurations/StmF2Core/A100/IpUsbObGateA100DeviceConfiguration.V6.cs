/*
 * Parses and renders the V6 USB OB gate layout: security, network, audio, GPIO and RS-232, with no
 * NRF section. Audio is read with StmF2CoreAudioSettings instead of the A100 reader used in V5.
 */
using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
    public class IpUsbObGateA100DeviceConfigurationV6 : DeviceConfiguration
    {
        /// <summary>
        /// Returns false while audio is still read and rendered, which keeps the byte layout
        /// intact.
        /// </summary>
        public override bool AudioSettingsVisible
        {
            get { return false; }
        }

        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            IpUsbObGateA100DeviceConfigurationV6 result = null;
            try
            {
                // Sections are read in the order of these initializer lines, each one advancing
                // index, so this order must match the data.
                result = new IpUsbObGateA100DeviceConfigurationV6
                {
                    SecuritySettings = IpGateSecuritySettings.Parse(data, ref index),
                    NetworkSettings = WisenetNetworkSettings.Parse(data, ref index),
                    AudioSettings = StmF2CoreAudioSettings.Parse(data, ref index),
                    GpioSettings = DigitalGateA100GpiosSettings.Parse(data, ref index),
                    
                    RS232Settings = new Rs232StmF2SettingsV5(data, ref index)
                };
            }
            catch (Exception e)
            {
                // On any failure the error is traced and null is returned.
                Trace.TraceError(e.ToString());
                return null;
            }

            return result;
        }

        public override void RenderSettings(Stream stream)
        {
            SecuritySettings.Render(stream);
            NetworkSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
        }
    }
}
