/*
 * Holds one beacon sighting for a location report and serializes it. Render writes, in order, an
 * optional 16-byte UUID, major, minor, optional transmit-power and RSSI bytes, and the time stamp.
 * The optional fields present depend only on which constructor built the object. The beacon list
 * that renders these records picks one format token for all of them from those fields. A list that
 * mixes beacon forms therefore writes records of different lengths under a single token.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    public class LrrpBeaconData
    {
        /// <summary>
        /// Short form: TxPower, Rssi and Uuid stay null, so Render writes only major, minor and
        /// time stamp.
        /// </summary>
        public LrrpBeaconData(ushort major, ushort minor, ushort timeStamp)
        {
            this.Major = major;
            this.Minor = minor;
            this.TimeStamp = timeStamp;
        }

        /// <summary>
        /// This form sets TxPower and Rssi, with no Uuid.
        /// </summary>
        public LrrpBeaconData(ushort major, ushort minor, ushort timeStamp, byte txPower, byte rssi)
        {
            this.Major = major;
            this.Minor = minor;
            this.TimeStamp = timeStamp;
            this.TxPower = txPower;
            this.Rssi = rssi;
        }

        /// <summary>
        /// Full form: a beacon with a Uuid always has TxPower and Rssi as well.
        /// </summary>
        public LrrpBeaconData(ushort major, ushort minor, ushort timeStamp, byte txPower, byte rssi, Guid uuid)
        {
            this.Major = major;
            this.Minor = minor;
            this.TimeStamp = timeStamp;
            this.TxPower = txPower;
            this.Rssi = rssi;
            this.Uuid = uuid;
        }

        public Guid? Uuid { get; }


        public ushort Major { get; }

        public ushort Minor { get; }


        public byte? TxPower { get; }

        public byte? Rssi { get; }

        public ushort TimeStamp { get; }

        public void Render(Stream stream)
        {
            if (this.Uuid.HasValue)
            {
                byte[] uuidBytes = this.Uuid.Value.ToByteArray();
                if (uuidBytes.Length != 16)
                {
                    throw new ArgumentOutOfRangeException("uuidBytes", uuidBytes.Length, "Length must be 16 bytes.");
                }

                // Guid.ToByteArray stores the first three Guid fields little-endian, so this byte
                // order differs from the order of the printed Guid string.
                stream.Write(uuidBytes, 0, 16);
            }

            SwiftFormatter.WriteBeUInt16(stream, this.Major);
            SwiftFormatter.WriteBeUInt16(stream, this.Minor);

            // Every constructor sets TxPower and Rssi together, so either both bytes appear or
            // neither does.
            if (this.TxPower.HasValue)
            {
                stream.WriteByte(this.TxPower.Value);
            }

            if (this.Rssi.HasValue)
            {
                stream.WriteByte(this.Rssi.Value);
            }

            SwiftFormatter.WriteBeUInt16(stream, this.TimeStamp);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.Uuid != null)
            {
                sb.AppendFormat("UUID: {0}, ", this.Uuid.Value);
            }

            sb.AppendFormat("Major: {0}", this.Major);
            sb.AppendFormat(", Minor: {0}", this.Minor);
            if (this.TxPower != null)
            {
                sb.AppendFormat(", TxPower: {0}", this.TxPower.Value);
            }

            if (this.Rssi != null)
            {
                // The bracketed value reads the byte as negative by subtracting 256: a byte of 200
                // prints as 200 [-56].
                sb.AppendFormat(", Rssi: {0} [{1}]", this.Rssi.Value, this.Rssi.Value - 256);
            }

            sb.AppendFormat(", TimeStamp: {0}", this.TimeStamp);
            return sb.ToString();
        }
    }
}
