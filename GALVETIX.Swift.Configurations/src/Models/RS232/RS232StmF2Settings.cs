/*
 * Converts serial-port settings to and from four little-endian 16-bit words for a 30 MHz clock: a
 * baud-rate register in 12.4 fixed-point divider form, a frame timeout, a length word and a
 * maximum PDU size. Parse decodes the baud rate first, because the timeout conversion scales by
 * it.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models.RS232
{
    public class RS232StmF2Settings : RS232SettingsBase
    {
        // clock value
        private const int c_pclk = 30000000;

        /// <summary>
        /// Integer part goes in bits 4 and up and sixteenths in bits 0 to 3, truncated. Example:
        /// 115200 baud gives 30000000/(16*115200) ≈ 16.276, which becomes 16&lt;&lt;4 | 4 = 0x104.
        /// </summary>
        private static ushort __BRR(float div)
        {
            // integer part
            int iPart = (int)div;
            // percentage part
            int pPart = (int)((div - iPart) * 16.0); //  [0..16)
            // compose BRR
            return (ushort)((iPart << 4) | (pPart & 0xF));
        }

        private static float __DIV(uint baud)
        {
            return (float)c_pclk / (16 * baud);
        }

        private static float __DIV(ushort wBRR)
        {
            // integer part
            int iPart = wBRR >> 4;
            // percentage part
            int pPart = wBRR & 0xF;
            // calculate USARTDIV
            return (float)pPart / 16 + iPart;
        }

        /// <summary>
        /// Rounds up. Decoding 0x104 gives divider 16.25, and 30000000/260 ≈ 115384.6 becomes
        /// 115385, which is what NormalisedBaudRate receives.
        /// </summary>
        private static uint __BAUD(float div)
        {
            return (uint)Math.Ceiling(c_pclk / (16 * div));
        }

        /// <summary>
        /// Scales the stored word by BaudRate/10000 and never returns below 32; BaudRate must
        /// already be set.
        /// </summary>
        private static uint __TIME_OUT(ushort val, RS232StmF2Settings cfg)
        {
            uint tmp = (uint)((float)cfg.BaudRate.Value * (float)val / 10000);

            return tmp < 32 ? 32 : tmp;
        }

        /// <summary>
        /// Inverse scaling, clamped to 2..65535. Example: a TimeOut of 32 at 115200 baud gives
        /// 320000/115200 ≈ 2.78, which is stored as 2 and reads back as 23, raised to 32.
        /// </summary>
        private static ushort __TIME_OUT(uint val, RS232StmF2Settings cfg)
        {
            uint tmp = (uint)((float)val * 10000 / (float)cfg.BaudRate.Value);

            return (ushort)(tmp < 2 ? 2 : tmp > ushort.MaxValue ? ushort.MaxValue : tmp);
        }

        public static RS232StmF2Settings Parse(byte[] data, ref int index)
        {
            var settings = new RS232StmF2Settings();

            // Keeps index's remainder mod 4 so that the final step can restore it.
            var save = index & 3;

            // baud rate register
            ushort crc = SwiftFormatter.ReadLeUInt16(data, ref index);

            // calc baud rate
            settings.BaudRate = NormalisedBaudRate(__BAUD(__DIV(crc)));

            // timeout
            settings.TimeOut = __TIME_OUT(SwiftFormatter.ReadLeUInt16(data, ref index), settings);

            // length
            SwiftFormatter.ReadLeUInt16(data, ref index);

            // mtu
            settings.MaxPduSize = SwiftFormatter.ReadLeUInt16(data, ref index);

            // Rounds index up to the next position with the same remainder mod 4. For example,
            // save 1 and index 7 give (7+3-1)&~3 = 8, plus 1 makes 9.
            index = ((index + 3 - save) & ~3) + save;

            return settings;
        }

        /// <summary>
        /// Writes the four words in the order Parse reads them, with the length word always zero.
        /// </summary>
        public override void Render(Stream stream)
        {
            // baudRate
            SwiftFormatter.WriteLeUInt16(stream, __BRR(__DIV((uint) BaudRate)));

            // frameTimeout
            SwiftFormatter.WriteLeUInt16(stream, __TIME_OUT((uint) TimeOut, this));

            // length
            SwiftFormatter.WriteLeUInt16(stream, 0);
            
            // PDU
            SwiftFormatter.WriteLeUInt16(stream, (ushort)this.MaxPduSize);
        }
    }
}
