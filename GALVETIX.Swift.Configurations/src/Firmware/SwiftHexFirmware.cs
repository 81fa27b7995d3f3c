using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GALVETIX.Swift.Configurations.Firmware
{
    /// <summary>
    /// An image in Intel HEX records. The records go to the bootloader as text; the identity record
    /// is read from the start of the image they describe.
    /// </summary>
    public class SwiftHexFirmware : SwiftFirmware
    {
        private readonly string[] m_lines;

        public SwiftHexFirmware(string[] lines)
        {
            m_lines = lines.Where(line => line.StartsWith(":")).ToArray();
            DeviceInformation = SwiftBinFirmware.GetDeviceInformation(Image());
        }

        /// <summary>
        /// The HEX records, one a line, without line ends.
        /// </summary>
        public string[] GetData()
        {
            return m_lines;
        }

        /// <summary>
        /// The data records (type 00) laid out from the lowest address, with extended linear
        /// addresses (type 04); gaps are filled with 0xFF, as erased flash reads.
        /// </summary>
        protected override byte[] Image()
        {
            var data = new SortedDictionary<uint, byte[]>();
            uint upper = 0;
            foreach (var line in m_lines)
            {
                var record = Enumerable.Range(0, (line.Length - 1) / 2)
                    .Select(i => Convert.ToByte(line.Substring(1 + i * 2, 2), 16)).ToArray();
                if (record.Length < 5 || record.Length != record[0] + 5 || record.Sum(b => b) % 256 != 0)
                    throw new InvalidDataException("Bad HEX record: " + line);

                var payload = record.Skip(4).Take(record[0]).ToArray();
                switch (record[3])
                {
                    case 0x00:
                        data[upper << 16 | (uint)(record[1] << 8 | record[2])] = payload;
                        break;
                    case 0x04:
                        upper = (uint)(payload[0] << 8 | payload[1]);
                        break;
                }
            }

            if (data.Count == 0)
                return new byte[0];

            var start = data.Keys.First();
            var last = data.Last();
            var image = Enumerable.Repeat((byte)0xFF, (int)(last.Key + last.Value.Length - start)).ToArray();
            foreach (var chunk in data)
                Buffer.BlockCopy(chunk.Value, 0, image, (int)(chunk.Key - start), chunk.Value.Length);
            return image;
        }
    }
}
