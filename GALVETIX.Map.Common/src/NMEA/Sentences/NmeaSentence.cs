using System;
using System.Globalization;

namespace GALVETIX.Map.Common.NMEA.Sentences
{
    /// <summary>
    /// One NMEA 0183 sentence, "$TYPE,field,...*hh", where hh is the hexadecimal XOR of every
    /// character between '$' and '*'. Fields a sentence does not carry keep their defaults
    /// (Date stays DateTime.MinValue, numbers 0). Numbers use '.' as the decimal point.
    /// </summary>
    public abstract class NmeaSentence
    {
        protected NmeaSentence()
        {
            Date = DateTime.MinValue;
            Time = TimeSpan.Zero;
        }

        public abstract NmeaSentencesEnum SentenceType { get; }

        /// <summary>
        /// UTC date of the fix.
        /// </summary>
        public DateTime Date { get; protected set; }
        /// <summary>
        /// UTC time of day of the fix.
        /// </summary>
        public TimeSpan Time { get; protected set; }
        /// <summary>
        /// Degrees, north positive.
        /// </summary>
        public double Latitude { get; protected set; }
        /// <summary>
        /// Degrees, east positive.
        /// </summary>
        public double Longitude { get; protected set; }
        public byte FixQuality { get; protected set; }
        public byte NumberOfSatellites { get; protected set; }
        public float Accuracy { get; protected set; }
        public float AltitudeMeters { get; protected set; }
        /// <summary>
        /// 'A' for valid data, 'V' for a warning.
        /// </summary>
        public char DataStatus { get; protected set; }
        public float SpeedKnots { get; protected set; }
        public float Course { get; protected set; }

        /// <summary>
        /// Parses one line of a log; null when it holds no sentence with a valid checksum, or
        /// the sentence is not of a kind in <see cref="NmeaSentencesEnum"/> or does not parse.
        /// </summary>
        public static NmeaSentence GetSentenceItem(string line)
        {
            string sentence = GetSentenceString(line);
            if (string.IsNullOrWhiteSpace(sentence))
            {
                return null;
            }
            return CreateSentenceItem(sentence);
        }

        /// <summary>
        /// The sentence in a line, from '$' to the checksum, when its checksum is right; otherwise
        /// null. Text before '$' and after the checksum is dropped.
        /// </summary>
        public static string GetSentenceString(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return null;
            }
            int start = line.IndexOf('$');
            if (start < 0)
            {
                return null;
            }
            int star = line.IndexOf('*', start);
            if (star < 0 || star + 3 > line.Length)
            {
                return null;
            }

            int expected;
            if (!int.TryParse(line.Substring(star + 1, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out expected))
            {
                return null;
            }
            int checksum = 0;
            for (int i = start + 1; i < star; i++)
            {
                checksum ^= line[i];
            }
            if (checksum != expected)
            {
                return null;
            }
            return line.Substring(start, star + 3 - start);
        }

        /// <summary>
        /// Creates the sentence of the kind named by its first field; null for any other kind or
        /// when a field does not parse. The checksum is not checked here.
        /// </summary>
        public static NmeaSentence CreateSentenceItem(string sentence)
        {
            try
            {
                string type = sentence.Split(',')[0].TrimStart('$');
                if (type == NmeaSentencesEnum.GPGGA.ToString())
                {
                    return new GPGGA(sentence);
                }
                if (type == NmeaSentencesEnum.GPRMC.ToString())
                {
                    return new GPRMC(sentence);
                }
            }
            catch (FormatException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            return null;
        }

        /// <summary>
        /// "hhmmss.ss" to a time of day; empty gives zero.
        /// </summary>
        protected static TimeSpan getTime(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return TimeSpan.Zero;
            }
            int hours = int.Parse(value.Substring(0, 2), CultureInfo.InvariantCulture);
            int minutes = int.Parse(value.Substring(2, 2), CultureInfo.InvariantCulture);
            double seconds = double.Parse(value.Substring(4), NumberStyles.Float, CultureInfo.InvariantCulture);
            return new TimeSpan(hours, minutes, 0) + TimeSpan.FromTicks((long)Math.Round(seconds * TimeSpan.TicksPerSecond));
        }

        /// <summary>
        /// "ddmmyy" to a date; empty gives DateTime.MinValue.
        /// </summary>
        protected static DateTime getDate(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return DateTime.MinValue;
            }
            return DateTime.ParseExact(value, "ddMMyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "ddmm.mmmm" and 'N' or 'S' to degrees, south negative; empty gives 0.
        /// </summary>
        protected static double getLatitude(string value, string hemisphere)
        {
            return getDegrees(value, 2, hemisphere == "S");
        }

        /// <summary>
        /// "dddmm.mmmm" and 'E' or 'W' to degrees, west negative; empty gives 0.
        /// </summary>
        protected static double getLongitude(string value, string hemisphere)
        {
            return getDegrees(value, 3, hemisphere == "W");
        }

        protected static byte getByte(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }
            return byte.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        protected static float getFloat(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0f;
            }
            return float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static double getDegrees(string value, int degreeDigits, bool negative)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }
            double degrees = int.Parse(value.Substring(0, degreeDigits), CultureInfo.InvariantCulture);
            double minutes = double.Parse(value.Substring(degreeDigits), NumberStyles.Float, CultureInfo.InvariantCulture);
            double result = degrees + minutes / 60.0;
            return negative ? -result : result;
        }
    }
}
