/*
 * Converts serial settings to and from a four-byte block for a UART clocked at 36 MHz: a
 * little-endian baud-rate divider word, then a little-endian timeout word. Parse turns the divider
 * back into a rate and maps it onto a preset. Render recomputes the divider from that preset. The
 * timeout word is scaled by the baud rate, so the rate is needed first.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models
{
    public class RS232StmV1Settings : RS232SettingsBase
    {

        private const int c_pclk = 36 * 1000 * 1000;

        private static UInt16 __BRR(float div)
        {
            var a = (int)div;
            var b = (int)((div - a) * 16.0);

            // Packs the divider as a 12-bit whole part and a 4-bit fraction in sixteenths. For
            // 9600 bps the divider is 234.375, so the word is (234 << 4) | 6 = 0x0EA6.
            return (ushort)(((a) << 4) | (((b)) & 15));
        }

        private static float __DIV(UInt32 baud)
        {
            return (c_pclk / (float)(16 * baud));
        }

        private static float __DIV(UInt16 wBRR)
        {
            int a = (wBRR >> 4);
            return (wBRR & 15) / (float)16 + a;
        }

        private static UInt32 __BAUD(float div)
        {
            // Rounding can miss the preset. For 115200 the divider 19.53125 is stored as 19.5,
            // which reads back as 115385 and is then mapped onto _115200.
            return (uint) Math.Ceiling(c_pclk/(16*div));
        }

        private static UInt32 __TIME_OUT(ushort val, RS232StmV1Settings cfg)
        {
            // Scales the raw word by baud / 10000, with a floor of 32. Raw 100 at 9600 bps gives
            // 96.
            var rval = (uint)((float)(uint)cfg.BaudRate.Value * val / 10000f);
            if (rval < 32) rval = 32;
            return rval;
        }

        private static UInt16 __TIME_OUT(uint val, RS232StmV1Settings cfg)
        {
            // Inverse of the scaling above, clamped to 2..65535. A timeout of 96 at 9600 bps gives
            // 100.
            uint rval = (uint)((val * 10000f) / (float)(uint)cfg.BaudRate.Value);
            if (rval < 2) rval = 2;
            if (rval > 65535) rval = 65535;
            return (ushort)rval;
        }

        public static RS232StmV1Settings Parse(byte[] data, ref int index)
        {
            var rvalue = new RS232StmV1Settings();
            var stmBrr = SwiftFormatter.ReadLeUInt16(data, ref index);
            rvalue.BaudRate = NormalisedBaudRate(__BAUD(__DIV(stmBrr)));
            // The timeout conversion reads BaudRate, so BaudRate is set first. The ushort argument
            // selects the word-to-value overload.
            rvalue.TimeOut = __TIME_OUT(SwiftFormatter.ReadLeUInt16(data, ref index), rvalue);
            return rvalue;
        }

        public override void Render(Stream stream)
        {
            ushort stmBrr = __BRR(__DIV((uint)BaudRate.Value));
            SwiftFormatter.WriteLeUInt16(stream, stmBrr);
            // Passing the uint TimeOut selects the value-to-word overload. BaudRate and TimeOut
            // must both be set.
            SwiftFormatter.WriteLeUInt16(stream, __TIME_OUT(TimeOut.Value, this));
        }
    }
}
