using System;

namespace GALVETIX.Map.Common.NMEA.Sentences
{
    /*
      Data collected by a GPS when the instrument obtained a 3D fix.

      $GPGGA,016404.60,5001.5181,N,03619.0614,E,1,8,0.9,172.4,M,14.7,M,,*52
      
      GPGGA is the sentence identifier for a "Global Positioning System
      Fix Data" sentence.  Here are the individual data items found in
      that sentence.

        * 016404.603    UTC time hhmmss.ss (01:64:04.603)
        * 5001.5181,N   Latitude DDMM.MMMM, North
        * 03619.0614,E  Longitude DDDMM.MMMM East
        * 1             GPS quality indicator (0=invalid; 1=GPS fix; 2=Diff. GPS fix)
        * 8             Number of satellites in use
        * 0.9           Horizonatal dilution of position
        * 172.4,M       Antenna altitude above mean sea level (geoid)
        * 14.7,M        Geoidal separation (Diff. between WGS-84 earth ellipsoid and
                          mean sea level.  -=geoid is below WGS-84 ellipsoid)
        * (empty field) number of seconds since last DGPS update
        * (empty field) DGPS station ID number
        * *52           the checksum data, always begins with *
     */

    public class GPGGA : NmeaSentence
    {
        /// <summary>
        /// Parameterless constructor leaves every field at its default.
        /// </summary>
        public GPGGA()
            : base()
        {
        }

        public GPGGA(string str)
        {
            Init(str);
        }

        public override NmeaSentencesEnum SentenceType
        {
            get { return NmeaSentencesEnum.GPGGA; }
        }

        public void Init(string str)
        {
            // Indexes 1 to 9 are read, so a line with fewer than ten fields throws
            // IndexOutOfRangeException.
            string[] parts = str.Split(",".ToCharArray());

            // GGA has no date field, so Date keeps its default.
            Time = getTime(parts[1]);

            Latitude = getLatitude(parts[2], parts[3]);
            Longitude = getLongitude(parts[4], parts[5]);

            FixQuality = getByte(parts[6]);
            NumberOfSatellites = getByte(parts[7]);

            // Accuracy is HDOP, a unitless ratio, not a distance.
            Accuracy = getFloat(parts[8]); // Relative accuracy HDOP: 0.9 - 1 is ideal, and less is high accuracy
            AltitudeMeters = getFloat(parts[9]);
        }
    }
}
