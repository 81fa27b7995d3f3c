/*
 * Builds the version 7 A100 gate configuration from a byte buffer and writes it back out. The data
 * constructor reads five sections in a fixed order: security, network, audio, GPIO and RS232. One
 * index is passed by reference to each parser, and each parser moves it past the bytes it read, so
 * each section starts where the one before it ended. RenderSettings writes the same five sections
 * in the same order.
 */
#region Using Directives

using System.IO;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;

#endregion

namespace GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100
{
    /// <summary>
    /// Configuration for IP/USB Digital Audio Gate A100, Version 7. 
    /// CPU firmware version including: 4.
    /// </summary>
    public class IpUsbObGateA100DeviceConfigurationV7 : DeviceConfiguration
    {
        public IpUsbObGateA100DeviceConfigurationV7()
        {
        }

        /// <summary>
        /// The index is passed by value, so the caller's offset is not changed; inside the
        /// constructor each section parser advances its own copy in turn.
        /// </summary>
        public IpUsbObGateA100DeviceConfigurationV7(byte[] data, int index)
            : this()
        {
            // Security must come first, because moving any of these lines shifts the start offset
            // of every later section.
            SecuritySettings = IpGateSecuritySettings.Parse(data, ref index);
            NetworkSettings = WisenetNetworkSettings.Parse(data, ref index);
            AudioSettings = new A100AudioSettingsV7(data, ref index);
            GpioSettings = DigitalGateA100GpiosSettings.Parse(data, ref index);
            RS232Settings = new Rs232StmF2SettingsV5(data, ref index);
        }

        #region Implementation of DeviceConfiguration

        /// <summary>
        /// Reports audio settings as not visible for this configuration.
        /// </summary>
        public override bool AudioSettingsVisible
        {
            get { return false; }
        }

        #endregion

        #region Implementation of ISettings

        /// <summary>
        /// Render settings to stream.
        /// </summary>
        /// <param name="stream">Stream to render.</param>
        public override void RenderSettings(Stream stream)
        {
            // The write order must match the constructor's read order, or the rendered bytes will
            // not parse back into the same sections.
            SecuritySettings.Render(stream);

            NetworkSettings.Render(stream);
            AudioSettings.Render(stream);
            GpioSettings.Render(stream);
            RS232Settings.Render(stream);
        }
        #endregion
    }
}
