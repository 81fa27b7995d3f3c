/*
 * Reads and writes a fixed four-byte radio settings block. The block holds a channel byte, then a
 * flag byte packing power level, receiver sensitivity and air data rate, then two bytes that are
 * written as zero and skipped on read.
 */
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
    public class NrfSettings : NrfSettingsBase
    {
        private const int c_iCfgBlockSize = 4;

        public static NrfSettings Parse(byte[] data, ref int index)
        {
            var dataRate = new NrfSettings()
            {
                Channel = data[index],
            };

            var val = data[index + 1];
            // Each mask picks a field's bits, and these equal the enum values directly. Flag byte
            // 0x0F gives power _0dBm (0x06), sensitivity HCURR (0x01) and rate _2MBPS (0x08).
            dataRate.PowerLevel = (NrfTxPower)(val & 0x06);
            dataRate.ReceiverSensitivity = (NrfALnaGain)(val & 0x01);
            dataRate.DataTransferRate = (NrfAirDataRate)(val & 0x08);

            // Advances by the whole block size rather than the two bytes read, so the next block
            // starts four bytes on.
            index += c_iCfgBlockSize;
            return dataRate;
        }

        public override void Render(Stream stream)
        {
            stream.WriteByte(Channel.Value);
            // ORs the enum values back into one flag byte, the inverse of the masks in Parse. All
            // four nullable settings must be set.
            var val = (int)PowerLevel.Value | (int)ReceiverSensitivity.Value | (int)DataTransferRate.Value;
            stream.WriteByte((byte)val);
            stream.WriteByte(0);
            stream.WriteByte(0);
        }


    }
}
