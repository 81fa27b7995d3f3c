using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using GALVETIX.Common.Objects;

namespace GALVETIX.Common.Helpers
{
    /// <summary>
    /// Distances on the earth (a sphere of the WGS 84 equatorial radius) and the region files:
    /// KML 2.2 (read and written) and a text file of circle centres (read).
    /// </summary>
    public static class GeoHelper
    {
        private const double EarthRadiusKm = 6378.137;
        private const string KmlNamespace = "http://www.opengis.net/kml/2.2";
        private const string RadiusData = "radius";
        private const string CentreData = "centre";

        /// <summary>
        /// Great-circle distance between two points, in kilometres.
        /// </summary>
        public static double CalcDelta(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double dLat = toRadians(latitude2 - latitude1);
            double dLon = toRadians(longitude2 - longitude1);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(toRadians(latitude1)) * Math.Cos(toRadians(latitude2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        /// <summary>
        /// Latitude of the point <paramref name="distanceKm"/> kilometres north of the given one on
        /// its meridian (south for a negative distance), kept within ±90.
        /// </summary>
        public static double GetLatitudeFromDistance(double latitude, double longitude, double distanceKm)
        {
            double result = latitude + distanceKm / EarthRadiusKm * 180 / Math.PI;
            return Math.Max(-90, Math.Min(90, result));
        }

        /// <summary>
        /// True when the segment (x3, y3)-(x4, y4) comes within the circle around (x1, y1) that
        /// passes through (x2, y2), touching included.
        /// </summary>
        public static bool IsIntersectLineCycle(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            double radius = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            double dx = x4 - x3;
            double dy = y4 - y3;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : ((x1 - x3) * dx + (y1 - y3) * dy) / lengthSquared;
            t = Math.Max(0, Math.Min(1, t));
            double nearestX = x3 + t * dx;
            double nearestY = y3 + t * dy;
            return Math.Sqrt((nearestX - x1) * (nearestX - x1) + (nearestY - y1) * (nearestY - y1)) <= radius;
        }

        /// <summary>
        /// Reads the regions of a KML file: each Placemark with a polygon outline becomes a polygon
        /// region (the closing repeat of the first point dropped; fewer than three points are
        /// skipped); one whose ExtendedData holds a "radius" (kilometres) becomes a circle around
        /// its "centre" ("longitude,latitude"), else around the centre of its outline. Elements are
        /// matched by local name, so files of other KML versions are read too.
        /// </summary>
        public static List<Region> ImportRegionsFromKml(string fileName)
        {
            var regions = new List<Region>();
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XDocument document;
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
                document = XDocument.Load(reader);
            }

            foreach (XElement placemark in document.Descendants().Where(e => e.Name.LocalName == "Placemark"))
            {
                XElement name = placemark.Elements().FirstOrDefault(e => e.Name.LocalName == "name");
                XElement coordinates = placemark.Descendants().FirstOrDefault(e => e.Name.LocalName == "coordinates");
                List<Point> points = coordinates == null ? new List<Point>() : parseCoordinates(coordinates.Value);
                if (points.Count > 1 && points[0] == points[points.Count - 1])
                {
                    points.RemoveAt(points.Count - 1);
                }

                var region = new Region();
                region.Name = name == null ? string.Empty : name.Value.Trim();
                double radius;
                if (double.TryParse(getData(placemark, RadiusData), NumberStyles.Float, CultureInfo.InvariantCulture, out radius) && radius > 0)
                {
                    List<Point> centre = parseCoordinates(getData(placemark, CentreData));
                    if (centre.Count == 0 && points.Count == 0)
                    {
                        continue;
                    }
                    region.IsRadial = true;
                    region.Radius = radius;
                    region.CentralPoint = centre.Count > 0
                        ? centre[0]
                        : new Point(points.Average(p => p.X), points.Average(p => p.Y));
                }
                else if (points.Count < 3)
                {
                    continue;
                }
                region.Points.AddRange(points);
                regions.Add(region);
            }

            return regions;
        }

        /// <summary>
        /// Writes the regions as a KML 2.2 document, one Placemark a region with its outline as a
        /// closed polygon; a circle also gets its radius and centre as ExtendedData, which
        /// <see cref="ImportRegionsFromKml"/> reads back.
        /// </summary>
        public static void ExportRegionsToKml(List<Region> regions, string fileName)
        {
            XNamespace kml = KmlNamespace;
            var folder = new XElement(kml + "Document", new XElement(kml + "name", Path.GetFileNameWithoutExtension(fileName)));
            foreach (Region region in regions)
            {
                var placemark = new XElement(kml + "Placemark", new XElement(kml + "name", region.Name));
                if (region.IsRadial)
                {
                    placemark.Add(new XElement(kml + "ExtendedData",
                        new XElement(kml + "Data", new XAttribute("name", RadiusData),
                            new XElement(kml + "value", region.Radius.ToString("R", CultureInfo.InvariantCulture))),
                        new XElement(kml + "Data", new XAttribute("name", CentreData),
                            new XElement(kml + "value", formatPoint(region.CentralPoint)))));
                }
                if (region.Points.Count > 0)
                {
                    var outline = new StringBuilder();
                    foreach (Point point in region.Points.Concat(new[] { region.Points[0] }))
                    {
                        outline.Append(formatPoint(point)).Append(",0 ");
                    }
                    placemark.Add(new XElement(kml + "Polygon",
                        new XElement(kml + "outerBoundaryIs",
                            new XElement(kml + "LinearRing",
                                new XElement(kml + "coordinates", outline.ToString().TrimEnd())))));
                }
                folder.Add(placemark);
            }
            new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement(kml + "kml", folder)).Save(fileName);
        }

        /// <summary>
        /// Reads circles from a text file, one a line: latitude, longitude, then optionally the
        /// radius in kilometres and the name, separated by ';', a tab or ','. A missing radius or
        /// name takes <paramref name="defaultRadius"/> or <paramref name="defaultName"/>. Lines
        /// whose first two fields are no numbers (a header) are skipped. With ';' or a tab as
        /// separator a decimal comma is read too.
        /// </summary>
        public static List<Region> ImportRegionsFromCsv(string fileName, double defaultRadius, string defaultName)
        {
            var regions = new List<Region>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split(';', '\t');
                if (fields.Length < 2)
                {
                    fields = line.Split(',');
                }
                double latitude, longitude, radius;
                if (fields.Length < 2 || !tryParse(fields[0], out latitude) || !tryParse(fields[1], out longitude))
                {
                    continue;
                }
                if (fields.Length < 3 || !tryParse(fields[2], out radius) || radius <= 0)
                {
                    radius = defaultRadius;
                }
                var region = new Region();
                region.IsRadial = true;
                region.Radius = radius;
                region.CentralPoint = new Point(longitude, latitude);
                region.Name = fields.Length > 3 && !string.IsNullOrWhiteSpace(fields[3]) ? fields[3].Trim() : defaultName;
                regions.Add(region);
            }
            return regions;
        }

        private static string getData(XElement placemark, string name)
        {
            XElement data = placemark.Descendants().FirstOrDefault(e => e.Name.LocalName == "Data" && (string)e.Attribute("name") == name);
            XElement value = data == null ? null : data.Elements().FirstOrDefault(e => e.Name.LocalName == "value");
            return value == null ? null : value.Value.Trim();
        }

        private static List<Point> parseCoordinates(string text)
        {
            var points = new List<Point>();
            if (string.IsNullOrWhiteSpace(text))
            {
                return points;
            }
            foreach (string tuple in text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] values = tuple.Split(',');
                double longitude, latitude;
                if (values.Length >= 2 &&
                    double.TryParse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude) &&
                    double.TryParse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
                {
                    points.Add(new Point(longitude, latitude));
                }
            }
            return points;
        }

        private static string formatPoint(Point point)
        {
            return point.X.ToString("R", CultureInfo.InvariantCulture) + "," + point.Y.ToString("R", CultureInfo.InvariantCulture);
        }

        private static bool tryParse(string text, out double value)
        {
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static double toRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
