/*
 * Reads and writes the extended radio block: channel, flag byte, address-width byte and five
 * address bytes, padded with zeros to a multiple of four. The flag byte uses the same masks as
 * NrfSettings.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
    public class NrfSettingsV2 : NrfSettings
    {
        /// <summary>
        /// Hides NrfSettings.Parse, so the V2 device configuration gets the longer block.
        /// </summary>
        public static new NrfSettingsV2 Parse(byte[] data, ref int index)
        {
            
            var dataRate = new NrfSettingsV2();


            var startIndex = index;
            dataRate.Channel = data[index++];

            var val = data[index++];
            dataRate.PowerLevel = (NrfTxPower)(val & 0x06);
            dataRate.ReceiverSensitivity = (NrfALnaGain)(val & 0x01);
            dataRate.DataTransferRate = (NrfAirDataRate)(val & 0x08);
            dataRate.AddressFieldWidth = (NrfAddressFieldWidth)data[index++];

            dataRate.m_Address = new byte[5];
            Array.Copy(data, index, dataRate.m_Address, 0, 5);
            // Eight bytes have now been read, already a multiple of four. The rounding below gives
            // ((8 + 3) & ~3) = 8, so nothing more is skipped.
            index += 5;

            //NOTE: fixed size block, aligned to 4 bytes
            index = ((index - startIndex + 3) & ~3) + startIndex;

            return dataRate;
        }

        public override void Render(Stream stream)
        {
            // Padding is counted from this block's start, so the stream must support Position.
            // With eight bytes written, the loop adds nothing.
            long savedPos = (stream.Position);

            stream.WriteByte(Channel.Value);
            var val = (int) PowerLevel.Value | (int) ReceiverSensitivity.Value | (int) DataTransferRate.Value;
            stream.WriteByte((byte)val);
            stream.WriteByte((byte)AddressFieldWidth.Value);
            // m_Address must hold five bytes, set either by Parse or by the Address text setter.
            stream.Write(m_Address, 0, 5);

            while (((stream.Position - savedPos) & 3) != 0)
            {
                stream.WriteByte(0);
            }
        }

    }
}
