/*
 * Reads NMEA text from a file and turns it into a GPS track. GetFromFile parses each line through
 * NmeaSentence.GetSentenceItem and keeps the non-null results in file order. GetGpsTrack then
 * merges consecutive sentences that share a time and position into single NmeaGpsItem entries.
 */
using GALVETIX.Map.Common.NMEA.Sentences;
using System.Collections.Generic;
using System.IO;

namespace GALVETIX.Map.Common.NMEA
{
    public class NmeaManager
    {
        public static List<NmeaSentence> GetFromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                // A missing file gives null, while an existing file with no parsable lines gives
                // an empty list.
                return null;
            }

            var lines = File.ReadAllLines(fileName);
            var list = new List<NmeaSentence>();
            foreach (var item in lines)
            {
                var sentenceItem = NmeaSentence.GetSentenceItem(item);
                if (sentenceItem != null)
                {
                    list.Add(sentenceItem);
                }
            }
            return list;
        }

        public static List<NmeaGpsItem> GetGpsTrack(List<NmeaSentence> list)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }

            var track = new List<NmeaGpsItem>();

            // The first sentence seeds the current item. The loop starts at 1 so that sentence is
            // not applied twice.
            NmeaGpsItem trackItem = new NmeaGpsItem(list[0]);

            for (int i = 1; i < list.Count; i++)
            {
                // Only adjacent sentences merge. The same fix reported again after a different one
                // starts a new track item.
                if (trackItem.CompareLocation(list[i]))
                {
                    trackItem.Update(list[i]);
                }
                else
                {
                    track.Add(trackItem);
                    trackItem = new NmeaGpsItem(list[i]);
                }
            }

            // The item still being built when the loop ends is added here; without this the last
            // fix would be lost.
            track.Add(trackItem);

            return track;

        }

    }
}
