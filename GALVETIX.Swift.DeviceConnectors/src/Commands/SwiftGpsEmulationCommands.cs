/*
 * Builds the byte payloads that feed an emulated GPS fix to a device. GpsToRadio makes a tagged,
 * length-prefixed record with status, time, position, optional speed and a video flag. GpsToSerial
 * makes a shorter versioned record, and both scale coordinates through Lat and Lon.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Proto.Util;
using System;
using System.IO;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    internal static class SwiftGpsEmulationCommands
    {
        /// <summary>
        /// The length byte is written as 0 and patched at the end, once the optional speed field
        /// has fixed the size.
        /// </summary>
        public static byte[] GpsToRadio(GPSData point, DateTime infoTime, byte speed = 0)
        {
            MemoryStream ms = new MemoryStream();

            ms.WriteByte(13); //tag
            ms.WriteByte(0); //length
            ms.WriteByte(0x34); //internal status
            ms.WriteByte(0x1f); //gpstimeok
            SwiftFormatter.WriteBeUInt32(ms, SwiftFormatter.DateTimeToInt(infoTime.ToUniversalTime()));
            ms.WriteByte(0x51);//external power;fix type
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lat(point.Latitude));
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lon(point.Longitude));
            ms.WriteByte(0x00);//altitude
            ms.WriteByte(0x00);



            // The speed field appears only for a non-zero speed; the factor is 1/3.6, so 36
            // becomes 10 metres per second before being packed as two variable-length values.
            if (speed > 0)
            {
                double spd_mps = speed * 0.277777777777777800;
                uint spd_mpsi = 0;
                uint spd_mpsf = 0;
                spd_mpsi = (uint)Math.Truncate(spd_mps);
                spd_mpsf = (uint)(spd_mps - spd_mpsi);

                ms.WriteByte(0x6c);//gps speed 
                SwiftFormatter.PackU32var(ms, spd_mpsi);
                SwiftFormatter.PackU32var(ms, spd_mpsf);
            }

            ms.WriteByte(0x65);//video on off
            ms.WriteByte(1);//video on off


            //calculate length
            byte[] result = ms.ToArray();
            // The length excludes the tag and length bytes: without speed the record is 21 bytes,
            // so this byte becomes 19.
            result[1] = (byte)(result.Length - 2);

            return result;
        }


        /// <summary>
        /// Produces 13 bytes: the version byte, then big-endian time, latitude and longitude, with
        /// no tag or length.
        /// </summary>
        public static byte[] GpsToSerial(GPSData point, DateTime infoTime)
        {
            MemoryStream ms = new MemoryStream();

            ms.WriteByte(0xee);//version
            SwiftFormatter.WriteBeUInt32(ms, SwiftFormatter.DateTimeToInt(infoTime.ToUniversalTime()));
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lat(point.Latitude));
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lon(point.Longitude));

            return ms.ToArray();
        }

        /// <summary>
        /// Sign and magnitude, not two's complement, with 90 degrees scaled to 2^31: 45.0 gives
        /// 0x40000000 and -45.0 gives 0xC0000000.
        /// </summary>
        private static int Lat(double l)
        {
            uint i;
            if (l >= 0)
            {
                i = (uint)((l) * (double)((uint)1 << 31) / (double)(180 / 2));
            }
            else
            {
                i = (uint)((-l) * (double)((uint)1 << 31) / (double)(180 / 2));
                i |= 0x80000000;
            }

            return (int)i;
        }

        private static int Lon(double l)
        {
            // Two's complement with 180 degrees scaled to 2^31: 90.0 gives 0x40000000 and -90.0
            // gives 0xC0000000.
            return (int)((l) * (double)((uint)1 << 31) / (double)(360 / 2));
        }
    }
}
