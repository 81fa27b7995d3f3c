/*
 * Converts serial-port settings to and from two little-endian 16-bit words for a 36 MHz clock: a
 * baud-rate register in 12.4 fixed-point divider form and a frame timeout. Parse decodes the baud
 * rate first, because the timeout conversion scales by it.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models.RS232
{
    public class RS232StmV1Settings : RS232SettingsBase
    {
        // clock value
        private const int c_pclk = 36000000;

        /// <summary>
        /// Example: 115200 baud gives 36000000/1843200 = 19.53125, and 19&lt;&lt;4 | 8 = 0x138.
        /// </summary>
        private static ushort __BRR(float div)
        {
            // integer part
            int iPart = (int) div;
            // percentage part
            int pPart = (int) ((div - iPart)*16.0); //  [0..16)
            // compose BRR
            return (ushort) ((iPart << 4) | (pPart & 0xF));
        }

        private static float __DIV(uint baud)
        {
            return (float) c_pclk/(16*baud);
        }

        private static float __DIV(ushort wBRR)
        {
            // integer part
            int iPart = wBRR >> 4;
            // percentage part
            int pPart = wBRR & 0xF;
            // calculate USARTDIV
            return (float) pPart/16 + iPart;
        }

        private static uint __BAUD(float div)
        {
            // Rounds up. 0x138 decodes to 19.5, and 36000000/312 ≈ 115384.6 becomes 115385.
            return (uint) Math.Ceiling((float) c_pclk/(16*div));
        }

        private static uint __TIME_OUT(ushort val, RS232StmV1Settings cfg)
        {
            // Never returns below 32, and BaudRate must already be set.
            uint tmp = (uint) ((float) cfg.BaudRate.Value*val/10000);

            return tmp < 32 ? 32 : tmp;
        }

        private static ushort __TIME_OUT(uint val, RS232StmV1Settings cfg)
        {
            uint tmp = (uint) ((float) val*10000/(float) cfg.BaudRate.Value);

            // Clamped to 2..65535. Example: 32 at 115200 baud gives 2.78, which is stored as 2.
            return (ushort) (tmp < 2 ? 2 : tmp > ushort.MaxValue ? ushort.MaxValue : tmp);
        }

        public static RS232StmV1Settings Parse(byte[] data, ref int index)
        {
            var settings = new RS232StmV1Settings();

            // Keeps index's remainder mod 4 so that the final step can restore it.
            var save = index & 3;

            // baud rate register
            var crc = SwiftFormatter.ReadLeUInt16(data, ref index);

            // calc baud rate
            settings.BaudRate = NormalisedBaudRate(__BAUD(__DIV(crc)));

            // timeout
            settings.TimeOut = __TIME_OUT(SwiftFormatter.ReadLeUInt16(data, ref index), settings);

            // Rounds index up to the next position with the remainder saved earlier. For example,
            // save 1 and index 7 give 9.
            index = ((index + 3 - save) & ~3) + save;

            return settings;
        }

        /// <summary>
        /// Writes only the two words that Parse reads, baud register first.
        /// </summary>
        public override void Render(Stream stream)
        {
            // baudRate
            SwiftFormatter.WriteLeUInt16(stream, __BRR(__DIV((uint) BaudRate.Value)));

            // frameTimeout
            SwiftFormatter.WriteLeUInt16(stream, __TIME_OUT((uint) TimeOut.Value, this));
        }
    }
}
