using System;

namespace GALVETIX.Map.Common.NMEA.Sentences
{
    /*
      Data collected by a GPS when the instrument obtained a 3D fix.

        $GPRMC,024816.210,A,5001.5181,N,03619.0614,E,0.0,0.0,101310,,,D*55

        * 024816.210	UTC of position 02:48:16.210
        * A				Data valid
        * 5001.5181,N	Latitude DDMM.MMMM, North
        * 03619.0614,E	Longitude DDDMM.MMMM East
        * 0.0			Speed over ground, knots
        * 0.0			Track made good, degrees true
        * 101310		UTC Date of fix, 10 October 2013
        * 				Magnetic variation, degrees
        * 				Magnetic variation E/W
        * D				Mode A=measured value, D=Estimated
        * *55			checksum data, always begins with *

    Data Status (A=yes, V=no). 
    Speed over the ground in knots (N)
    Track angle in degrees (True). 
    Date (31 May 2002). 
    Magnetic Variation (011.3,E)
 
     */
    public class GPRMC : NmeaSentence
    {
        /// <summary>
        /// Parameterless constructor leaves every field at its default.
        /// </summary>
        public GPRMC()
            : base()
        {
        }

        public GPRMC(string str)
        {
            Init(str);
        }

        public override NmeaSentencesEnum SentenceType
        {
            get { return NmeaSentencesEnum.GPRMC; }
        }

        public void Init(string str)
        {
            // Indexes 1 to 9 are read, so a shorter line throws IndexOutOfRangeException.
            string[] parts = str.Split(",".ToCharArray());

            Time = getTime(parts[1]);
            
            // An empty status field leaves DataStatus at its default.
            if (parts[2].Length > 0)
                DataStatus = parts[2].ToCharArray()[0];

            Latitude = getLatitude(parts[3], parts[4]);
            Longitude = getLongitude(parts[5], parts[6]);

            // Speed stays in knots here; NmeaGpsItem converts it to km/h.
            SpeedKnots = getFloat(parts[7]);
            Course = getFloat(parts[8]);

            Date = getDate(parts[9]);
        }
    }
}
