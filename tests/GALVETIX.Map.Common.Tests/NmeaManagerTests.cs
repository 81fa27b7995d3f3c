using System;
using System.IO;
using GALVETIX.Map.Common.NMEA;
using GALVETIX.Map.Common.NMEA.Sentences;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class NmeaManagerTests
    {
        private static readonly string[] s_log =
        {
            "$GPGGA,123519.00,4807.0380,N,01131.0000,E,1,08,0.9,545.4,M,46.9,M,,*69",
            "$GPRMC,123519.00,A,4807.0380,N,01131.0000,E,022.4,084.4,230394,003.1,W*44",
            // Checksum does not match (6A is right).
            "$GPGGA,123520.00,4807.0400,N,01131.0100,E,1,08,0.9,546.0,M,46.9,M,,*6B",
            "$GPRMC,123521.00,A,3351.0000,S,15112.0000,W,010.0,180.0,230394,003.1,W*44",
            // Valid, but of a kind the track does not use.
            "$GPGSV,3,1,11,03,03,111,00,04,15,270,00,06,01,010,00,13,06,292,00*74",
        };

        [Fact]
        public void A_log_of_gga_and_rmc_sentences_becomes_a_track_without_the_bad_sentence()
        {
            using (var temp = new TempDirectory())
            {
                string fileName = Path.Combine(temp.Path, "track.nmea");
                File.WriteAllLines(fileName, s_log);

                var sentences = NmeaManager.GetFromFile(fileName);
                // The bad-checksum GGA and the GSV are dropped, and file order is kept.
                Assert.Equal(new[] { NmeaSentencesEnum.GPGGA, NmeaSentencesEnum.GPRMC, NmeaSentencesEnum.GPRMC },
                    sentences.ConvertAll(x => x.SentenceType).ToArray());

                var track = NmeaManager.GetGpsTrack(sentences);

                // The GGA and RMC at 12:35:19 make one point, with altitude from GGA and speed and
                // course from RMC. The lone RMC at 12:35:21 makes the second.
                Assert.Equal(2, track.Count);
                NmeaGpsItem first = track[0];
                // The date comes from the RMC field 230394, read as 23 March 1994.
                Assert.Equal(new DateTime(1994, 3, 23, 12, 35, 19), first.UTCTime);
                // 4807.0380 is degrees then minutes: 48 + 7.038 / 60 = 48.1173.
                Assert.Equal(48.1173, first.Latitude, 6);
                Assert.Equal(11.0 + 31.0 / 60, first.Longitude, 6);
                Assert.Equal(545.4f, first.AltitudeMeters, 3);
                // 22.4 knots × 1.852 = 41.4848 km/h.
                Assert.Equal(41.48, first.SpeedKmh, 2);
                Assert.Equal(84.4f, first.Course, 3);

                NmeaGpsItem second = track[1];
                // S and W make the value negative.
                Assert.Equal(-(33 + 51.0 / 60), second.Latitude, 6);
                Assert.Equal(-(151 + 12.0 / 60), second.Longitude, 6);
                Assert.Equal(new DateTime(1994, 3, 23, 12, 35, 21), second.UTCTime);
            }
        }

        [Fact]
        public void Only_a_whole_sentence_with_a_matching_checksum_is_read()
        {
            // Text before the $ and a trailing \r are ignored. A missing checksum, a one-digit
            // checksum or a wrong one gives null.
            Assert.NotNull(NmeaSentence.GetSentenceItem("noise $GPRMC,123519.00,A,4807.0380,N,01131.0000,E,022.4,084.4,230394,003.1,W*44\r"));
            Assert.Null(NmeaSentence.GetSentenceItem("$GPRMC,123519.00,A,4807.0380,N,01131.0000,E,022.4,084.4,230394,003.1,W"));
            Assert.Null(NmeaSentence.GetSentenceItem("$GPRMC,123519.00,A,4807.0380,N,01131.0000,E,022.4,084.4,230394,003.1,W*4"));
            Assert.Null(NmeaSentence.GetSentenceItem("$GPRMC,123519.00,A,4807.0380,N,01131.0000,E,022.4,084.4,230394,003.1,W*45"));
        }
    }
}
