/*
 * Builds an LRRP triggered location report as bytes. Render writes the document type and a
 * placeholder length byte, then the time, position and beacon list, each only if set and each
 * writing its own tokens. Finally it patches the length byte with the number of bytes after the
 * two-byte header. The nested beacon list chooses one format token for all its beacons from their
 * optional fields before writing them.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.Linq;
using System.Text;
using System.IO;

namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    public class TriggeredLocationReportNoConst : Message
    {
        public TriggeredLocationReportNoConst()
        {
        }

        /// <summary>
        /// Position report: sets InfoTime and Location and leaves the beacon list empty.
        /// </summary>
        public TriggeredLocationReportNoConst(DateTime infoTime, double latitude, double longtitude)
        {
            this.InfoTime = new LrrpInfoTime(infoTime);
            this.Location = new LrrpLocation(latitude, longtitude);
        }

        /// <summary>
        /// Beacon report: one short-form beacon and no Location.
        /// </summary>
        public TriggeredLocationReportNoConst(DateTime infoTime, ushort major, ushort minor, ushort timeStamp)
        {
            this.InfoTime = new LrrpInfoTime(infoTime);
            this.BeaconData.Add(new LrrpBeaconData(major, minor, timeStamp));
        }

        public LrrpInfoTime InfoTime { get; set; }

        public LrrpLocation Location { get; set; }

        /// <summary>
        /// Starts as an empty list so the constructors can Add without a null check. Setting it to
        /// null is allowed and skips the beacons.
        /// </summary>
        public LrrpBeaconDatas BeaconData { get; set; } = new LrrpBeaconDatas();

        public override Byte[] Render()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte((byte)MbxmlDocumentTypes.TriggeredLocationReportNoConst);
                // Placeholder for the length, overwritten once the body size is known.
                stream.WriteByte(0);
                if (this.InfoTime != null)
                {
                    this.InfoTime.Render(stream);
                }

                if (this.Location != null)
                {
                    this.Location.Render(stream);
                }

                // An empty list writes nothing, not even the BeaconData token.
                if (this.BeaconData != null && this.BeaconData.Count > 0)
                {
                    this.BeaconData.Render(stream);
                }

                // Update lenght record
                byte[] result = stream.ToArray();
                // The length excludes the type and length bytes, so a 40-byte result stores 38. A
                // body over 255 bytes keeps only the low eight bits of its length.
                result[1] = (byte) (result.Length - 2);
                return result;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("LRRP");

            if (this.InfoTime != null)
            {
                sb.AppendFormat(", {0}", this.InfoTime);
            }

            if (this.Location != null)
            {
                sb.AppendFormat(", {0}", this.Location);
            }

            // Unlike Render, an empty list still prints as Count: 0.
            if (this.BeaconData != null)
            {
                sb.AppendFormat(", {0}", this.BeaconData);
            }

            return sb.ToString();
        }

        public class LrrpBeaconDatas : System.Collections.ObjectModel.Collection<LrrpBeaconData>
        {
            public void Render(Stream stream)
            {
                stream.WriteByte((byte)MbxmlReportTokens.BeaconData);
                // Starts with the short major/minor/time token and upgrades when any beacon
                // carries both TxPower and Rssi.
                var beaconToken = MbxmlReportTokens.BconMajMinTime;
                if (this.Any(b => b.TxPower.HasValue && b.Rssi.HasValue))
                {
                    beaconToken = MbxmlReportTokens.BconMajMinTxpwrRssiTime;
                }

                // A beacon with a Uuid always has TxPower and Rssi from its constructor. Any UUID
                // in the list therefore passes the first check and ends at the UUID token.
                if (this.Any(b => b.Uuid.HasValue) && beaconToken == MbxmlReportTokens.BconMajMinTxpwrRssiTime)
                {
                    beaconToken = MbxmlReportTokens.BconUuidMajMinTxpwrRssiTime;
                }

                stream.WriteByte((byte)beaconToken);
                // The count takes one byte, so 256 beacons would be written as 0.
                stream.WriteByte((byte)(Count));
                foreach (LrrpBeaconData beacon in this)
                {
                    beacon.Render(stream);
                }
            }

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder(string.Format("Count: {0}, ", Count));
                foreach (LrrpBeaconData beacon in this)
                {
                    sb.AppendFormat("{0}, ", beacon);
                }

                return sb.ToString();
            }
        }
    }
}
