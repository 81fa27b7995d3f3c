/*
 * Holds the eight pin settings of a digital gate A100 and converts them to and from a binary
 * block. The layout matches the analog gate, with one difference: the PTT and CSQ pins at
 * positions 5 and 6 are also marked not configurable. Parse reads each pin in order from the
 * shared index and then aligns the index to a 4-byte boundary. Render writes the pins in the same
 * order and calls AlignBlock.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    public class DigitalGateA100GpiosSettings : GpiosSettingsBase
    {
        #region Constants

        internal const byte MaxPinsCount = 8;

        #endregion //Constants

        #region Public Methods

        public override void Render(Stream stream)
        {
            var blockStart = stream.Position;
            // Indexes Pios directly, so eight entries must exist, as Parse creates.
            for (int i = 0; i < DigitalGateA100GpiosSettings.MaxPinsCount; ++i)
            {
                this.Pios[i].Render(stream);
            }
            AlignBlock(stream, blockStart);
        }

        #endregion //Public Methods

        #region Parse Algorithm

        internal static DigitalGateA100GpiosSettings Parse(byte[] data, ref int index)
        {
            var item = new DigitalGateA100GpiosSettings();
            // Remembers the starting offset within a 4-byte word, so the final alignment keeps
            // that same offset.
            var blockStart = index & 3;
            for (int i = 0; i < DigitalGateA100GpiosSettings.MaxPinsCount; ++i)
            {
                A100GpioSettings gpio;
                // Only positions 1 to 4 are user-configurable here. Positions 5 to 8 are
                // fixed-role pins, and each of them is flagged as not configurable.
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
                        gpio.IsNotConfigurable = true;
                        break;
                    case 6:
                        gpio = new A100InCsqSettings();
                        gpio.IsNotConfigurable = true;
                        break;
                    case 7:
                        gpio = new A100Out12VSettings();
                        gpio.IsNotConfigurable = true;
                        break;
                    case 8:
                        gpio = new A100In12VSettings();
                        gpio.IsNotConfigurable = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("pioIndex", i, "Device does not have this gpio.");
                }
                // Parse advances index past this pin's bytes, so the next pin starts where this
                // one ended.
                gpio.Parse(i, data, ref index);
                item.Pios.Add(gpio);
            }
            // Pads to the next 4-byte step from blockStart. For example, with blockStart 2 and
            // index 21, (21 + 3 - 2) & ~3 = 20, and adding 2 gives 22.
            index = (index + 3 - blockStart & ~3) + blockStart;
            return item;
        }

        #endregion //Parse Algorithm
    }
}
