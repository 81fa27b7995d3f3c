/*
 * Holds the eight pin settings of an analog gate A100 and converts them to and from a binary
 * block. Parse creates a settings object per pin position and lets each one read its bytes from
 * the shared index. It then advances the index to a 4-byte boundary. Render writes the pins in the
 * same order and finishes with AlignBlock.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    public class AnalogGateA100GpiosSettings : GpiosSettingsBase
    {
        #region Constants

        internal const byte MaxPinsCount = 8;

        #endregion //Constants

        #region Public Methods

        public override void Render(Stream stream)
        {
            var blockStart = stream.Position;
            // Indexes Pios directly, so Pios must hold at least eight entries, as Parse produces.
            for (int i = 0; i < AnalogGateA100GpiosSettings.MaxPinsCount; ++i)
            {
                this.Pios[i].Render(stream);
            }
            AlignBlock(stream, blockStart);
        }

        #endregion //Public Methods

        #region Parse Algorithm

        internal static AnalogGateA100GpiosSettings Parse(byte[] data, ref int index)
        {
            var item = new AnalogGateA100GpiosSettings();
            // Keeps only the offset of the starting index within a 4-byte word. Alignment at the
            // end is measured against this offset, not against zero.
            var blockStart = index & 3;
            for (byte i = 0; i < AnalogGateA100GpiosSettings.MaxPinsCount; ++i)
            {
                A100GpioSettings gpio;
                // Positions 1 to 4 are general pins, 5 is the PTT output and 6 the CSQ input. On
                // this gate, 5 and 6 stay configurable, unlike on the digital gate.
                switch (i + 1)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        gpio = new A100GpioSettings();
                        break;
                    case 5:
                        gpio = new A100OutPttSettings();
                        break;
                    case 6:
                        gpio = new A100InCsqSettings();
                        break;
                    case 7:
                        gpio = new A100Out12VSettings();
                        // The 12 V pins are flagged as not configurable right after creation,
                        // before Parse reads their data.
                        gpio.IsNotConfigurable = true;
                        break;
                    case 8:
                        gpio = new A100In12VSettings();
                        gpio.IsNotConfigurable = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("pioIndex", i, "Device does not have this gpio.");
                }
                // Each pin advances the shared index by however many bytes it consumes, so pins
                // must be parsed in position order.
                gpio.Parse(i, data, ref index);
                item.Pios.Add(gpio);
            }
            // Rounds the consumed length up to a multiple of 4, relative to blockStart. For
            // example, with blockStart 1 and index 14 after the pins, (14 + 3 - 1) & ~3 = 16, and
            // adding 1 gives 17.
            index = (index + 3 - blockStart & ~3) + blockStart;
            return item;
        }

        #endregion //Parse Algorithm
    }
}
