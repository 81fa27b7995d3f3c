/*
 * Reads and writes the version-2 NRF block: the channel, a flag byte packing power, gain and data
 * rate, the address width and a 5-byte address (8 bytes). The block is aligned to 4 bytes relative
 * to where it began. The parameterless constructor leaves every value null, so Render needs them
 * assigned first.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Configurations.Models.Nrf
{
    /// <summary>
    /// Параметры радиомодуля NRF.
    /// </summary>
    public class NrfSettingsV2 : NrfSettingsBase
    {
        public NrfSettingsV2()
        {
        }

        public NrfSettingsV2(byte[] data, ref int index)
        {
            // Keeps the start offset within its 4-byte word. For example, a start of 5 ends at 13,
            // and ((13 + 3 - 1) & ~3) + 1 = 13, which is exactly 8 bytes.
            int blockStart = index & 0x03;
            Channel = data[index++]; // NRF0_CH
            byte nrfb = data[index++]; // NRF1
            PowerLevel = (NrfTxPower)(nrfb & ((byte)(NrfTxPower._6dBm | NrfTxPower._12dBm)));
            ReceiverSensitivity = (NrfALnaGain)(nrfb & (byte)(NrfALnaGain.HCURR | NrfALnaGain.LCURR));
            DataTransferRate = (NrfAirDataRate)(nrfb & (byte)(NrfAirDataRate._2MBPS | NrfAirDataRate._1MBPS));
            AddressFieldWidth = (NrfAddressFieldWidth)data[index++]; // NRF3

            m_Address = new byte[5];
            Array.Copy(data, index, m_Address, 0, 5);
            index += 5;
            index = (((((index + 3) - blockStart) & ~0x03) + blockStart));
        }

        public static NrfSettingsV2 Parse(byte[] data, ref int index)
        {
            return new NrfSettingsV2(data, ref index);
        }

        public override void Render(Stream stream)
        {
            long start4BytesPoint = stream.Position;
            stream.WriteByte(Channel.Value);
            // Calling .Value throws InvalidOperationException if any of these settings is still
            // null.
            int val = (int)PowerLevel.Value | (int)ReceiverSensitivity.Value | (int)DataTransferRate.Value;
            stream.WriteByte((byte)val);
            stream.WriteByte((byte)AddressFieldWidth.Value);
            stream.Write(m_Address, 0, 5);
            AlignBlock(stream, start4BytesPoint);
        }
    }
}
