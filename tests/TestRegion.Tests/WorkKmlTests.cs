using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Proto.Util;
using TestRegion.Helper;
using Xunit;

namespace TestRegion.Tests
{
    /// <summary>
    /// The test tool's KML save (WorkKML.SaveToKML): the file it writes holds the track and its
    /// points as KML 2.2, the namespace that WorkKML.ReadKML (and any KML viewer) reads. ReadKML
    /// itself cannot run under Mono: its error path shows a WPF message box, so its coordinates
    /// parser is called on its own.
    /// </summary>
    public class WorkKmlTests
    {
        private static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        [Fact]
        public void A_saved_track_reads_back_as_a_KML_line_and_one_placemark_a_point_with_its_events()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                string path = Path.Combine(folder, "track.kml");
                var points = new List<TimePoint>
                {
                    new TimePoint(new GPSData { Latitude = 50.45, Longitude = 30.5234 }, new List<SwiftEvent>()),
                    new TimePoint(new GPSData { Latitude = 50.4612, Longitude = 30.53 }, new List<SwiftEvent> { new SwiftEvent(SwiftEventType.ManDown) }),
                    new TimePoint(new GPSData { Latitude = -12.5, Longitude = -45.25 }, new List<SwiftEvent>()),
                };

                // Its result also says whether the shell could open the file, which it cannot here.
                WorkKML.SaveToKML(path, points);

                XDocument doc = XDocument.Load(path);
                List<XElement> placemarks = doc.Descendants(Kml + "Placemark").ToList();
                Assert.Equal(1 + points.Count, placemarks.Count);
                string line = placemarks[0].Element(Kml + "LineString").Element(Kml + "coordinates").Value;
                Assert.Equal("30.5234,50.45,0 30.53,50.4612,0 -45.25,-12.5,0 ", line);
                Assert.Equal(new[] { "30.5234,50.45,0", "30.53,50.4612,0", "-45.25,-12.5,0" },
                             placemarks.Skip(1).Select(p => p.Element(Kml + "Point").Element(Kml + "coordinates").Value));
                Assert.Equal(new[] { "", "Event: ManDown", "" },
                             placemarks.Skip(1).Select(p => p.Element(Kml + "description").Value));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void KML_coordinates_with_any_altitude_or_none_and_any_whitespace_read_as_lon_lat_points()
        {
            MethodInfo split = typeof(WorkKML).GetMethod("SplitPointKLMToMap", BindingFlags.NonPublic | BindingFlags.Static);
            var tokens = "\n\t30.5,50.1,120 31.5,51.25,0\n\t32,-0.5 33.75,52.5,10.5\n".Split(' ');
            var points = (List<GeoPoint>)split.Invoke(null, new object[] { null, tokens });
            Assert.Equal(new[] { "30.5 50.1", "31.5 51.25", "32 -0.5", "33.75 52.5" },
                         points.Select(p => FormattableString.Invariant($"{p.Longitude} {p.Latitude}")));
        }
    }
}
