/*
 * Handles the older fixed 32-byte NRF radio block. Parse keeps the raw bytes and extracts the
 * channel at byte 11 and a flag byte at byte 13, which packs power, receiver gain and data rate.
 * Render writes those two bytes back into the kept copy, recomputes a CRC over bytes 4 to 31,
 * stores it in bytes 0 to 3 and writes all 32 bytes. Render therefore needs NrfBytes from Parse,
 * plus Channel, DataTransferRate, ReceiverSensitivity and PowerLevel set.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1;

namespace GALVETIX.Swift.Configurations.Models.Nrf
{
    /// <summary>
    /// Параметры работы радиомодуля NRF.
    /// </summary>
    public class NrfSettingsOld : NrfSettingsBase
    {
        public const int c_iConfigLen = 32;

        /// <summary>
        /// Returns Nrf configuration byte as it is.
        /// </summary>
        public byte[] NrfBytes { get; set; }

        /// <summary>
        /// Parse _NRF@2 - 32b config (v.3.X ~ v. 1.X)
        /// </summary>
        public static NrfSettingsOld Parse(byte[] data, ref int ioffset)
        {
            // The caller's offset moves past the whole 32-byte block, whatever fields are read
            // below.
            ioffset = CBaseProperties.AlignOffset(ioffset);
            int istart = ioffset;
            ioffset += c_iConfigLen;

            byte[] nrfBytes = new byte[c_iConfigLen];
            Buffer.BlockCopy(data, istart, nrfBytes, 0, nrfBytes.Length);

            // Skips the leading 4-byte field and 7 more bytes, so istart lands on byte 11, the
            // channel. Byte 12 is skipped, and byte 13 is the flag byte.
            SwiftFormatter.ReadLeUInt32(data, ref istart);
            istart += 7;

            var cobj = new NrfSettingsOld { NrfBytes = nrfBytes };

            cobj.Channel = data[istart++];
            istart++;
            byte nrfb = data[istart++];
            // All three settings come from the same byte, each masked to its own bits.
            cobj.PowerLevel = (NrfTxPower)(nrfb & ((byte)(NrfTxPower._6dBm | NrfTxPower._12dBm)));
            cobj.ReceiverSensitivity = (NrfALnaGain)(nrfb & (byte)(NrfALnaGain.HCURR | NrfALnaGain.LCURR));
            cobj.DataTransferRate = (NrfAirDataRate)(nrfb & (byte)(NrfAirDataRate._2MBPS | NrfAirDataRate._1MBPS));
            return cobj;
        }

        public override void Render(Stream stream)
        {
            NrfBytes[11] = (byte)Channel;
            NrfBytes[13] = (byte)((byte)DataTransferRate | (byte)((byte)ReceiverSensitivity | (byte)PowerLevel));
            // The CRC covers bytes 4 to 31 (28 bytes). It is computed after bytes 11 and 13 are
            // patched, then written into bytes 0 to 3, which it does not cover.
            var crc16 = SwiftFormatter.calc_crc16(NrfBytes, 4, NrfBytes.Length - 4);
            int crc16offset = 0;
            SwiftFormatter.WriteLeUInt32(NrfBytes, ref crc16offset, crc16);

            stream.Write(NrfBytes, 0, NrfBytes.Length);
        }
    }
}
