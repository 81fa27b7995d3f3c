/*
 * Holds one device's audio gain and preamp settings and converts them to and from a 4-byte record.
 * Property setters clamp the gains. Render writes both gains shifted by the offset, the preamp
 * code and a zero byte. Parse reads the same layout back, skips enum codes it doesn't know, and
 * moves the caller's index past the record.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    public class A100AudioSettings : AudioSettingsBase
    {
        // смещение значений dB при сериализации
        const byte c_dbValueOffset = 42;
        // пределы значений dB
        public const sbyte DbMaxValue = 20;
        public const sbyte DbMinValue = -42;

        public A100AudioSettings()
        {
            base.AudioChannel = AutioChannels.Left;
            base.AdcPreampliferGain = AdcPreampliferGains.dB_0;
        }

        public override sbyte? AdcGain
        {
            get { return base.AdcGain; }
            set
            {
                // Clamps to the dB limits, so 30 is stored as 20. A null value compares false both
                // ways, so it reaches the last branch and is stored as null.
                if (value > DbMaxValue) { base.AdcGain = DbMaxValue; }
                else if (value < DbMinValue) { base.AdcGain = DbMinValue; }
                else { base.AdcGain = value; }
            }
        }

        public override sbyte? DacGain
        {
            get { return base.DacGain; }
            set
            {
                if (value > DbMaxValue) { base.DacGain = DbMaxValue; }
                else if (value < DbMinValue) { base.DacGain = DbMinValue; }
                else { base.DacGain = value; }
            }
        }

        public override AutioChannels? AudioChannel
        {
            get { return null; }
            set { /* Default AM */ }
        }

        public override void Render(Stream stream)
        {
            if (AdcGain == null)
            { throw new ArgumentNullException("AdcGain"); }
            if (DacGain == null)
            { throw new ArgumentNullException("DacGain"); }
            if (AdcPreampliferGain == null)
            { throw new ArgumentNullException("AdcPreampliferGain"); }

            stream.WriteByte((byte)(AdcGain + c_dbValueOffset));
            // Offset gains fit in six bits, which leaves bit 6 free to set as a flag. DacGain 0
            // becomes 42 | 0x40 = 0x6A, and Parse masks the flag off with 0x3F.
            stream.WriteByte((byte)((DacGain + c_dbValueOffset) | 0x40));
            stream.WriteByte((byte)AdcPreampliferGain);
            stream.WriteByte((byte)0);
        }

        public static A100AudioSettings Parse(byte[] data, ref int index)
        {
            var settings = new A100AudioSettings();

            int startAlign = index & 0x3;

            settings.AdcGain = (sbyte)(data[index++] - c_dbValueOffset);
            settings.DacGain = (sbyte)((data[index++] & 0x3F) - c_dbValueOffset);

            byte adcPreamp = data[index++];
            // Unknown preamp codes are skipped, leaving the constructor default dB_0.
            if (Enum.IsDefined(typeof(AdcPreampliferGains), adcPreamp))
            { settings.AdcPreampliferGain = (AdcPreampliferGains)adcPreamp; }

            byte audioChannel = data[index++];
            if (Enum.IsDefined(typeof(AutioChannels), audioChannel))
            { settings.AudioChannel = (AutioChannels)audioChannel; }

            // Rounds the bytes consumed since the start up to a multiple of 4 while keeping the
            // start's alignment. Starting from index 6, four reads give 10, and 10 stays 10.
            index = ((index + 3 - startAlign) & ~3) + startAlign;

            return settings;
        }
    }
}
