/*
 * Holds one position fix. Latitude and longitude are always present, while altitude, radius,
 * horizontal speed and direction are nullable. Serialize and Deserialize share one
 * BinaryWriter/BinaryReader layout: the two coordinates as doubles, then, for altitude, radius,
 * speed and direction in that order, a boolean presence flag followed by the value only when the
 * flag is true. Any change to the order or types in one method needs the same change in the other.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Interfaces;
using System.IO;


namespace GALVETIX.Swift.Proto.Util
{
    public class GPSData : ISerializableObject
    {
        /// <summary>
        /// Coordinates are plain doubles with no range check; ToString prints them with seven
        /// decimal places.
        /// </summary>
        private double m_latitude;
        private double m_longitude;
        /// <summary>
        /// Null in a nullable field means the value is absent: ToString omits it and Serialize
        /// writes only a false flag for it.
        /// </summary>
        private double? m_altitude;
        private double? m_radius;
        private double? m_speedHor;
        private System.UInt16? m_direction;

        public double Latitude
        {
            get { return m_latitude; }
            set { m_latitude = value; }
        }

        public double Longitude
        {
            get { return m_longitude; }
            set { m_longitude = value; }
        }

        public double? Altitude
        {
            get { return m_altitude; }
            set { m_altitude = value; }
        }

        public double? Radius
        {
            get { return m_radius; }
            set { m_radius = value; }
        }

        public double? SpeedHor
        {
            get { return m_speedHor; }
            set { m_speedHor = value; }
        }

        public System.UInt16? Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("Latitude: {0:0.0000000}", m_latitude);
            s.AppendFormat(", Longitude: {0:0.0000000}", m_longitude);
            if (m_altitude != null)
                s.AppendFormat(", Altitude: {0:0.0}", m_altitude.Value);
            if (m_radius != null)
                s.AppendFormat(", Radius: {0:0.0}", m_radius.Value);
            if (m_direction != null)
                s.AppendFormat(", Direction: {0}", m_direction.Value);
            if (m_speedHor != null)
                s.AppendFormat(", Speed: {0:0.0}", m_speedHor.Value);
            return s.ToString();
        }

        #region ISerializableObject Members

        /// <summary>
        /// Сохраняет данные в поток.
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(BinaryWriter writer)
        {
            // Example: with only Altitude set, the output is 8 + 8 bytes of coordinates, a true
            // flag and 8 bytes of altitude, then three false flags, 28 bytes in all.
            writer.Write(Latitude);
            writer.Write(Longitude);
            writer.Write(Altitude.HasValue);
            if (Altitude.HasValue) writer.Write(Altitude.Value);
            writer.Write(Radius.HasValue);
            if (Radius.HasValue) writer.Write(Radius.Value);
            writer.Write(SpeedHor.HasValue);
            if (SpeedHor.HasValue) writer.Write(SpeedHor.Value);
            writer.Write(Direction.HasValue);
            // Direction is written as a two-byte UInt16, which matches ReadUInt16 in Deserialize.
            if (Direction.HasValue) writer.Write(Direction.Value);
        }

        /// <summary>
        /// Загружает данные из потока.
        /// </summary>
        /// <param name="reader"></param>
        public void Deserialize(BinaryReader reader)
        {
            Latitude = reader.ReadDouble();
            Longitude = reader.ReadDouble();
            if (reader.ReadBoolean()) Altitude = reader.ReadDouble();
            if (reader.ReadBoolean()) Radius = reader.ReadDouble();
            if (reader.ReadBoolean()) SpeedHor = reader.ReadDouble();
            if (reader.ReadBoolean()) Direction = reader.ReadUInt16();
        }

        #endregion
    }
}
