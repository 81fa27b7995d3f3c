/*
 * Turns an NMEA log into a track. GetFromFile parses each line into a sentence, and GetGpsTrack
 * folds each run of consecutive sentences with equal time and position into one NmeaGpsItem. Only
 * neighbours merge, so line order decides the grouping.
 */
using GALVETIX.Map.Common.NMEA.Sentences;
using System.Collections.Generic;

namespace GALVETIX.Map.Common.NMEA
{
    public class NmeaManager
    {
        /// <summary>
        /// Load NMEA log file
        /// </summary>
        public static List<NmeaSentence> GetFromFile(string fileName)
        {
            // A missing file gives null, not an empty list, and GetGpsTrack returns null for that
            // too.
            if (!System.IO.File.Exists(fileName))
                return null;
          
            string[] lines = System.IO.File.ReadAllLines(fileName);
                        
            var list = new List<NmeaSentence>();

            foreach (var line in lines)
            {
                // Lines that GetSentenceItem cannot turn into a sentence come back as null and are
                // skipped.
                var sentence = NmeaSentence.GetSentenceItem(line);
                if (sentence != null)
                    list.Add(sentence);
            }

            return list;
        }

        public static List<NmeaGpsItem> GetGpsTrack(List<NmeaSentence> list)
        {
            if (list == null || list.Count == 0)
                return null;

            var track = new List<NmeaGpsItem>();

            // in general important only location
            var source = new NmeaGpsItem(list[0]);
            
            for (int i = 1; i < list.Count; i++) // skip first
            {
                // Example: A(t1,p1), B(t1,p1), C(t2,p2), D(t1,p1) gives three items: A merged with
                // B, then C, then D. D is a separate item because it is not adjacent to A.
                if (source.CompareLocation(list[i]))
                {
                    source.Update(list[i]);
                }
                else
                {
                    track.Add(source);
                    source = new NmeaGpsItem(list[i]);
                }
            }

            // The last open item is only added here; without this line the final fix would be
            // lost.
            track.Add(source);

            return track;
        }
    }
}
