/*
 * Holds one GPS fix (UTC time, position, speed in km/h, course, altitude and accuracy) built from
 * a parsed NmeaSentence. Init overwrites every field from one sentence. Update merges a later
 * sentence for the same fix and only overwrites fields the new sentence actually carries.
 * CompareLocation decides whether a sentence belongs to this fix, which lets NmeaManager fold
 * consecutive sentences into one item.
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
            SpeedKmh = 0;
            Course = 0;
            AltitudeMeters = 0;
            Accuracy = 0;
        }

        public NmeaGpsItem(NmeaSentence sentence)
            : this()
        {
            Init(sentence);
        }

        public DateTime UTCTime { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Скорость в километрах в час
        /// </summary>
        public float SpeedKmh { get; set; }

        /// <summary>
        /// Курс
        /// </summary>
        public float Course { get; set; }

        /// <summary>
        /// Высота в метрах
        /// </summary>
        public float AltitudeMeters { get; set; }

        public float Accuracy { get; set; }

        public bool IsEmpty 
        {
            get
            {
                // A fix at exactly 0,0 counts as empty, so freshly constructed items and sentences
                // without coordinates both read as empty.
                return Latitude == 0 && Longitude == 0;
            }
        }


        public void Init(NmeaSentence sentence)
        {
            // Date is a calendar day and Time a time-of-day span, so adding them gives the full
            // UTC moment.
            this.UTCTime = sentence.Date.Add(sentence.Time);
            this.Latitude = sentence.Latitude;
            this.Longitude = sentence.Longitude;
            // Knots are divided by 0.539957 to get km/h. For example, 10 knots / 0.539957 ≈ 18.52
            // km/h.
            this.SpeedKmh = sentence.SpeedKnots / 0.539957f;
            this.Course = sentence.Course;
            this.AltitudeMeters = sentence.AltitudeMeters;
            this.Accuracy = sentence.Accuracy;
        }

        public void Update(NmeaSentence sentence)
        {
            // Zero and DateTime.MinValue mean "not present in this sentence", so a real zero speed
            // or course never overwrites an earlier nonzero value. Latitude and longitude are
            // never changed here.
            if (sentence.Date != DateTime.MinValue)
            {
                this.UTCTime = sentence.Date.Add(sentence.Time);
            }
            if (sentence.SpeedKnots != 0)
            {
                this.SpeedKmh = sentence.SpeedKnots / 0.539957f;
            }
            if (sentence.Course != 0)
            {
                this.Course = sentence.Course;
            }
            if (sentence.AltitudeMeters != 0)
            {
                this.AltitudeMeters = sentence.AltitudeMeters;
            }
            if (sentence.Accuracy != 0)
            {
                this.Accuracy = sentence.Accuracy;
            }
        }

        public bool CompareLocation(NmeaSentence sentence)
        {
            // Only the time of day is compared, not the date, together with exact equality of both
            // coordinates.
            return this.UTCTime.TimeOfDay.Equals(sentence.Time)
                && this.Latitude == sentence.Latitude
                && this.Longitude == sentence.Longitude;
        }


    }


}
