/*
 * Extends the A100 audio record to 8 bytes. The first four are the same gain, DAC and preamp
 * bytes, then a flag byte packs CSQ handling, mode and audio route into bits 0–2, then three zero
 * bytes follow. The parsing constructor reads this layout from a shared buffer and moves the
 * caller's index past it. Render writes the same layout and needs every setting present.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    public class A100AudioSettingsV7 : AudioSettingsBase
    {
        // смещение значений dB при сериализации
        const byte c_dbValueOffset = 42;
        // пределы значений dB
        public const sbyte DbMaxValue = 20;
        public const sbyte DbMinValue = -42;

        public A100AudioSettingsV7()
        {
            base.AudioChannel = AutioChannels.Left;
            base.AdcPreampliferGain = AdcPreampliferGains.dB_0;
            CsqControl = CsqControls.CsqIgnore;
            Mode = Modes.Simplex;
            AudioRoute = AudioRoutes.None;
        }

        /// <summary>
        /// Runs the default constructor first so unknown preamp codes keep dB_0.
        /// </summary>
        public A100AudioSettingsV7(byte[] data, ref int index) : this()
        {
            int startAlign = index & 0x3;

            AdcGain = (sbyte)(data[index++] - c_dbValueOffset);
            DacGain = (sbyte)((data[index++] & 0x3F) - c_dbValueOffset);

            byte adcPreamp = data[index++];
            if (Enum.IsDefined(typeof(AdcPreampliferGains), adcPreamp))
            { AdcPreampliferGain = (AdcPreampliferGains)adcPreamp; }

            byte audioChannel = data[index++];
            if (Enum.IsDefined(typeof(AutioChannels), audioChannel))
            { AudioChannel = (AutioChannels)audioChannel; }

            // Each field takes its masked bit unchanged, so Mode reads as 0 or 2 and AudioRoute as
            // 0 or 4. Render ORs the same values back, so the enums must use exactly these values.
            byte b7 = data[index++];
            { CsqControl = (CsqControls)(b7 & 0x1); }
            { Mode = (Modes)(b7 & 0x2); }
            { AudioRoute = (AudioRoutes)(b7 & 0x4); }
            // Skips the three reserved bytes. With 8 bytes consumed, the alignment step below
            // leaves index unchanged.
            index += 3;
            index = ((index + 3 - startAlign) & ~3) + startAlign;
        }

        public override sbyte? AdcGain
        {
            get { return base.AdcGain; }
            set
            {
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
            // Reads always return null and writes are discarded, so the channel byte decoded in
            // the constructor is not kept. Render writes zero in its place.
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
            stream.WriteByte((byte)((DacGain + c_dbValueOffset) | 0x40));
            stream.WriteByte((byte)AdcPreampliferGain);
            stream.WriteByte((byte)0);

            // A null CsqControl, Mode or AudioRoute makes Value throw InvalidOperationException.
            // Both constructors set all three.
            var b7 = (byte)((byte)CsqControl.Value | (byte)Mode.Value | (byte)AudioRoute.Value);
            stream.WriteByte(b7);

            // Резервные 3 байта
            stream.WriteByte((byte)0);
            stream.WriteByte((byte)0);
            stream.WriteByte((byte)0);
        }
    }
}
