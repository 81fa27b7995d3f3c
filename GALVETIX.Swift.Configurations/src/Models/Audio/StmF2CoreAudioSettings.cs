using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    /// <summary>
    /// Audio block of the A200 gates: the same four bytes as <see cref="A100AudioSettings"/>
    /// (ADC gain, DAC gain with flag 0x40, preamplifier code, channel), with the channel kept.
    /// Gains are stored offset by 42.
    /// </summary>
    public class StmF2CoreAudioSettings : AudioSettingsBase
    {
        private const byte c_dbValueOffset = 42;

        /// <summary>
        /// The defaults of <see cref="A100AudioSettings"/>; they stay where the data names no value.
        /// </summary>
        public StmF2CoreAudioSettings()
        {
            AudioChannel = AutioChannels.Left;
            AdcPreampliferGain = AdcPreampliferGains.dB_0;
        }

        public static StmF2CoreAudioSettings Parse(byte[] data, ref int index)
        {
            var settings = new StmF2CoreAudioSettings();
            settings.ParseBlock(data, ref index);
            return settings;
        }

        /// <summary>
        /// Reads the four bytes; a preamplifier code or channel the enums do not name keeps its default.
        /// </summary>
        protected void ParseBlock(byte[] data, ref int index)
        {
            AdcGain = (sbyte)(data[index++] - c_dbValueOffset);
            DacGain = (sbyte)((data[index++] & 0x3F) - c_dbValueOffset);

            byte adcPreamp = data[index++];
            if (Enum.IsDefined(typeof(AdcPreampliferGains), adcPreamp))
                AdcPreampliferGain = (AdcPreampliferGains)adcPreamp;

            byte audioChannel = data[index++];
            if (Enum.IsDefined(typeof(AutioChannels), audioChannel))
                AudioChannel = (AutioChannels)audioChannel;
        }

        public override void Render(Stream stream)
        {
            if (AdcGain == null) throw new ArgumentNullException("AdcGain");
            if (DacGain == null) throw new ArgumentNullException("DacGain");
            if (AdcPreampliferGain == null) throw new ArgumentNullException("AdcPreampliferGain");

            stream.WriteByte((byte)(AdcGain + c_dbValueOffset));
            stream.WriteByte((byte)((DacGain + c_dbValueOffset) | 0x40));
            stream.WriteByte((byte)AdcPreampliferGain);
            stream.WriteByte((byte)AudioChannel.Value);
        }
    }
}
