/*
 * Holds a position with optional extras and renders it as LRRP report tokens. It writes Circle_2D
 * with the scaled latitude and longitude and two zero bytes. Next come SpeedHor and DirectionHor
 * when they are set, and LevConf always follows. Lat and Lon map degrees onto 32-bit integers.
 * Altitude and Radius appear only in ToString, never in Render.
 */
namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    using GALVETIX.Swift.Backbone;
    using System;
    using System.IO;
    using System.Text;

    public class LrrpLocation
    {
        public LrrpLocation(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public double? Altitude { get; set; }

        public double? Radius { get; set; }

        public double? SpeedHor { get; set; }

        public ushort? Direction { get; set; }

        public byte? LevConf { get; set; }

        public void Render(Stream stream)
        {
            stream.WriteByte((byte)MbxmlReportTokens.Circle_2D);
            // The (uint) cast keeps the bits of a negative int, so each coordinate goes out as its
            // raw 32-bit pattern.
            SwiftFormatter.WriteBeUInt32(stream, (uint)Lat(this.Latitude));
            SwiftFormatter.WriteBeUInt32(stream, (uint)Lon(this.Longitude));

            stream.WriteByte(0);
            stream.WriteByte(0);

            if (this.SpeedHor.HasValue)
            {
                // A zero or negative speed writes no SpeedHor token at all.
                if (this.SpeedHor.Value > 0)
                {
                    // Truncate keeps the whole part: 12.7 gives 12.
                    uint intPart = (uint)Math.Truncate(this.SpeedHor.Value);
                    uint decPart = (uint)(this.SpeedHor.Value - intPart);
                    stream.WriteByte((byte)MbxmlReportTokens.SpeedHor);
                    SwiftFormatter.PackU32var(stream, intPart);
                    SwiftFormatter.PackU32var(stream, decPart);
                }
            }

            if (this.Direction.HasValue)
            {
                stream.WriteByte((byte)MbxmlReportTokens.DirectionHor);
                // Direction is halved to fit one byte: 270 becomes 135. From 512 upward the cast
                // keeps only the low eight bits, so 512 is written as 0.
                stream.WriteByte((byte)(this.Direction.Value / 2));
            }

            stream.WriteByte((byte)MbxmlReportTokens.LevConf);

            if (this.LevConf.HasValue)
            {
                stream.WriteByte(this.LevConf.Value);
            }
            else
            {
                // With no LevConf set, a confidence of 1 is written.
                stream.WriteByte(1);
            }
        }

        /// <summary>
        /// Uses sign-magnitude encoding: the magnitude scales 90 degrees onto 0x80000000, and the
        /// top bit marks a negative latitude. For 45.0, 45 × (2147483648 / 90) gives 0x40000000.
        /// For -45.0 the result is 0xC0000000, returned as the int -1073741824.
        /// </summary>
        public static int Lat(double latitude)
        {
            uint plat;
            if (latitude >= 0)
            {
                plat = (uint)(latitude * (0x80000000 / 90.0));
            }
            else
            {
                plat = (uint)(-latitude * (0x80000000 / 90.0));
                plat |= 0x80000000;
            }

            return (int)plat;
        }

        /// <summary>
        /// Scales 180 degrees onto 0x80000000 and keeps the ordinary two's-complement sign. For
        /// example, 90.0 gives 1073741824 and -90.0 gives -1073741824.
        /// </summary>
        public static int Lon(double longitude)
        {
            return (int)(longitude * (0x80000000 / 180.0));
        }

        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            output.AppendFormat("Latitude: {0:0.0000000}", this.Latitude);
            output.AppendFormat(", Longitude: {0:0.0000000}", this.Longitude);
            if (this.Altitude.HasValue)
            {
                output.AppendFormat(", Altitude: {0:0.0}", this.Altitude.Value);
            }

            if (this.Radius.HasValue)
            {
                output.AppendFormat(", Radius: {0:0.0}", this.Radius.Value);
            }

            if (this.Direction.HasValue)
            {
                output.AppendFormat(", Direction: {0}", this.Direction.Value);
            }

            if (this.SpeedHor.HasValue)
            {
                output.AppendFormat(", Speed: {0:0.0}", this.SpeedHor.Value);
            }

            if (this.LevConf.HasValue)
            {
                output.AppendFormat(", Confidence: {0}", this.LevConf.Value);
            }

            return output.ToString();
        }
    }
}
