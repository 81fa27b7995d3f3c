/*
 * Holds one GPS fix (UTC time, position, speed, course, altitude, accuracy) built from parsed NMEA
 * sentences. Init fills every field from one sentence. Update then merges later sentences for the
 * same fix, changing a field only when the sentence carries a non-zero or non-MinValue value.
 * CompareLocation is the test a caller uses to decide whether a sentence belongs to this fix.
 */
using GALVETIX.Map.Common.NMEA.Sentences;
using System;

namespace GALVETIX.Map.Common.NMEA
{
    public class NmeaGpsItem
    {
        public NmeaGpsItem()
        {
            UTCTime = DateTime.MinValue;
            Latitude = 0;
            Longitude = 0;
            SpeedKmh = 0f;
            Course = 0f;
            AltitudeMeters = 0f;
            Accuracy = 0f;
        }

        public NmeaGpsItem(NmeaSentence sentence)
            : this()
        {
            // The chained default constructor runs first, then Init overwrites every property from
            // the sentence.
            Init(sentence);
        }

        public DateTime UTCTime { get; set; }
        public Double Latitude { get; set; }
        public Double Longitude { get; set; }
        public Single SpeedKmh { get; set; }
        public Single Course { get; set; }
        public Single AltitudeMeters { get; set; }
        public Single Accuracy { get; set; }

        /// <summary>
        /// Initialization by the first sentence
        /// </summary>
        public void Init(NmeaSentence sentence)
        {
            // Date plus the time of day gives the full UTC timestamp; a sentence whose Date is
            // DateTime.MinValue yields MinValue plus that time.
            UTCTime = sentence.Date.Add(sentence.Time);
            Latitude = sentence.Latitude;
            Longitude = sentence.Longitude;
            // Divides by the number of knots in one km/h, e.g. 10 knots / 0.539957 ≈ 18.52 km/h.
            SpeedKmh = sentence.SpeedKnots / (float)0.539957;
            Course = sentence.Course;
            AltitudeMeters = sentence.AltitudeMeters;
            Accuracy = sentence.Accuracy;
        }

        public void Update(NmeaSentence sentence)
        {
            // Zero and MinValue count as "not carried by this sentence", so a reading of exactly 0
            // never replaces an earlier value. Position is left alone here; GetGpsTrack merges
            // only sentences that passed CompareLocation.
            if (sentence.Date != DateTime.MinValue)
                UTCTime = sentence.Date.Add(sentence.Time);
            if (sentence.SpeedKnots != 0f)
                SpeedKmh = sentence.SpeedKnots / (float)0.539957;
            if (sentence.Course != 0f)
                Course = sentence.Course;
            if (sentence.AltitudeMeters != 0f)
                AltitudeMeters = sentence.AltitudeMeters;
            if (sentence.Accuracy != 0f)
                Accuracy = sentence.Accuracy;
        }

        public bool CompareLocation(NmeaSentence sentence)
        {
            // Only the time of day is compared, not the date, so a sentence without a date can
            // match one with a date. Coordinates must be exactly equal doubles.
            return this.UTCTime.TimeOfDay.Equals(sentence.Time) 
                && this.Latitude == sentence.Latitude && this.Longitude == sentence.Longitude;
        }
    }
}
