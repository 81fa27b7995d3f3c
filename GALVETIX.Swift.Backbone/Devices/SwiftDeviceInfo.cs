/*
 * Holds one device's identity record (type code, firmware version, key, product bit set and serial
 * number) and converts it to and from bytes built from SwiftFormatter variable-length unsigned
 * values. Serialize writes key, type, packed version, product mask, serial length and serial bytes
 * in that order, and Deserialize reads the same order back. The byte-array constructor expects a
 * leading error-code byte and a one-byte type instead. Equality compares hash values built from
 * the serial's CRC-16, the type and the version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Backbone.Devices
{
    public class SwiftDeviceInfo : IEquatable<SwiftDeviceInfo>
    {
        /// <summary>
        /// Shared instance with an empty serial; DeviceUid is 0 (UnknownDevice), and FirmwareId
        /// keeps its default of null.
        /// </summary>
        public static readonly SwiftDeviceInfo Unknown = new SwiftDeviceInfo {SerialNumber = new byte[0]};
        public const uint MiniumLength = 6;

        public byte[] SerialNumber { get; set; } = new byte[0];

        /// <summary>
        /// Product ids run from 1 to 32, and id n stands for bit n-1 of the 32-bit mask.
        /// </summary>
        [XmlIgnore]
        public List<int> Products { get; private set; } = new List<int>();

        /// <summary>
        /// Extra records a client attaches: version strings of an option board, or the host
        /// device of a DFU bootloader.
        /// </summary>
        [XmlIgnore]
        public List<object> AdditionalInfo { get; } = new List<object>();

        public SwiftDeviceInfo()
        {
        }

        /// <summary>
        /// Reads one error-code byte, the key, a single-byte device type, then the version, the
        /// product mask and the serial, read the same way as in Deserialize.
        /// </summary>
        public SwiftDeviceInfo(byte[] data)
        {
            var offset = 0;
            ErrorCode = data[offset++];

            Key = SwiftFormatter.UnPackU32var(data, ref offset);

            DeviceUid = (SwiftDeviceID) data[offset++];

            FirmwareId = SwiftVersion.Parse(SwiftFormatter.UnPackU32var(data, ref offset));

            uint bits = SwiftFormatter.UnPackU32var(data, ref offset);

            Products = new List<int>();

            // Example: mask 0x05 has bits 0 and 2 set, which gives Products [1, 3].
            for (int i = 0; i < 32; i++)
            {
                if ((bits & (1 << (i))) != 0)
                    Products.Add(i + 1);
            }

            var serial_length = SwiftFormatter.UnPackU32var(data, ref offset);

            SerialNumber = new byte[serial_length];

            // Copies serial_length bytes that start right after the length value; offset is not
            // advanced afterwards.
            Array.Copy(data, offset, SerialNumber, 0, serial_length);
        }

        public SwiftDeviceID DeviceUid { get; set; }

        public SwiftVersion FirmwareId { get; set; }

        [Obsolete]
        public string FwVersion => FirmwareId.ToString();

        [XmlIgnore]
        public uint Key { get; private set; }

        [XmlIgnore]
        public byte ErrorCode { get; }

        /// <summary>
        /// Two records are equal when their GetHashCode values match, so equality follows the
        /// serial CRC, the type and the version.
        /// </summary>
        public bool Equals(SwiftDeviceInfo otherDeviceInfo)
        {
            if (otherDeviceInfo == null)
                return false;
            else
                return (this.GetHashCode() == ((SwiftDeviceInfo) otherDeviceInfo).GetHashCode());
        }

        /// <summary>
        /// Compares serial bytes only; type and version are ignored.
        /// </summary>
        public bool SerialEquals(SwiftDeviceInfo otherDeviceInfo)
        {
            if (otherDeviceInfo == null)
                return false;
            else
                return (this.SerialNumber.Length == otherDeviceInfo.SerialNumber.Length
                        && this.SerialNumber.SequenceEqual(otherDeviceInfo.SerialNumber));
        }

        public override int GetHashCode()
        {
            // With c the serial's CRC-16, h1 = 8c + type and the result is 8*h1 + packed version,
            // wrapping in unchecked int arithmetic. Example: c = 1, type 0x21 (33) and version
            // 1.2.3 (66051) give h1 = 41 and a result of 66379.
            ushort cTemp1 = (ushort) SwiftFormatter.calc_crc16(this.SerialNumber);
            int cTemp2 = cTemp1 + ((cTemp1*7) + this.DeviceUid.GetHashCode());

            return cTemp2 + ((cTemp2*7) + this.FirmwareId.GetHashCode());
        }

        /// <summary>
        /// Reads the layout Serialize writes, with no error-code byte and the type as a
        /// variable-length value; ErrorCode keeps its current value. Returns this instance.
        /// </summary>
        public virtual SwiftDeviceInfo Deserialize(byte[] data)
        {
            var offset = 0;
            Key = SwiftFormatter.UnPackU32var(data, ref offset);

            DeviceUid = (SwiftDeviceID) SwiftFormatter.UnPackU32var(data, ref offset);

            FirmwareId = SwiftVersion.Parse(SwiftFormatter.UnPackU32var(data, ref offset));

            uint bits = SwiftFormatter.UnPackU32var(data, ref offset);

            Products = new List<int>();

            for (int i = 0;i<32;++i)
            {
                if ((bits & (1 << (i))) != 0)
                    Products.Add(i + 1);
            }

            var serial_length = SwiftFormatter.UnPackU32var(data, ref offset);

            SerialNumber = new byte[serial_length];

            Array.Copy(data, offset, SerialNumber, 0, serial_length);

            return this;
        }

        /// <summary>
        /// The version is packed as Version&lt;&lt;16 | Codeplug&lt;&lt;8 | Revision, which is the
        /// inverse of SwiftVersion.Parse(uint), so 1.2.3 becomes 0x010203; the version prefix is
        /// not written.
        /// </summary>
        public byte[] Serialize()
        {
            using (var stream = new MemoryStream())
            {
                // Key
                SwiftFormatter.PackU32var(stream, Key);
                // UID
                SwiftFormatter.PackU32var(stream, (uint) this.DeviceUid);
                // Revisions
                SwiftFormatter.PackU32var(stream, (uint) this.FirmwareId.Version << 16 | (uint) this.FirmwareId.Codeplug << 8 | this.FirmwareId.Revision);
                // Capabilities
                int product = 0;
                // Each id n sets bit n-1, so [1, 3] gives 0x05; ids above 32 throw
                // OverflowException.
                foreach (var pr in Products)
                {
                    if (pr > 32)
                        throw new OverflowException();

                    product |= 1 << (pr - 1);
                }

                SwiftFormatter.PackU32var(stream, (uint) product);

                // SerialNumber
                SwiftFormatter.PackU32var(stream, (uint) SerialNumber.Length);
                stream.Write(SerialNumber, 0, SerialNumber.Length);

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Gives two uppercase hex digits per byte with no separator, so {0x0A, 0xFF} becomes
        /// "0AFF". Dump instead uses BitConverter's dash-separated form.
        /// </summary>
        public string SerialNumberToString()
        {
            StringBuilder str = new StringBuilder();
            foreach (byte b in this.SerialNumber)
            {
                str.Append(b.ToString("X2"));
            }
            return str.ToString();
        }

        /// <summary>
        /// Builds lines ending in \n for the type, the serial, the version, one line for each
        /// product id and the error code.
        /// </summary>
        public string Dump()
        {
            string resultString = string.Empty;

            resultString += string.Format("Device type: {0}\n", DeviceUid);
            resultString += string.Format("Serial number: {0}\n", SerialNumber == null ? "" : BitConverter.ToString(SerialNumber));
            resultString += string.Format("Firmware version: {0}\n", FirmwareId);
            resultString += string.Format("Activated products id:\n");

            Products.ForEach(id => resultString += id + "\n");

            resultString += string.Format("Error code: {0}\n", ErrorCode);

            return resultString;
        }

        /// <summary>
        /// Gives the type name and the version, for example "SWIFTOB 01.02.03".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", DeviceUid, FirmwareId);
        }
    }
}
