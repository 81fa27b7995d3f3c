/*
 * Converts between KML files and the map's figures. ReadKML turns each Placemark's line or outer
 * boundary into a Road or Region, and SaveToKML writes a track of TimePoint values as one route
 * line plus one marker per point. The ValidKLM overloads check a document against an XSD file.
 * SaveToKML first creates a bare kml root when the file is absent and fills it through LINQ to
 * XML. It then renames the file to the .kml extension and starts it with Process.Start. ReadKML
 * passes coordinate text to SplitPointKLMToMap, which yields lon/lat pairs, and no state is kept
 * between calls.
 */
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Swift.Proto.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using TestRegion.Figures;

namespace TestRegion.Helper
{
    public static class WorkKML
    {
        /// <summary>
        /// Returns true only when both files exist and validation raises no event. The handler
        /// ignores severity, so a warning alone also gives false. A malformed file throws from
        /// XDocument.Load, since nothing here catches it.
        /// </summary>
        public static bool ValidKLM(string filePath, string PathSchema)
        {
            if (File.Exists(filePath) && File.Exists(PathSchema))
            {
                XDocument doc = XDocument.Load(filePath);
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // A null target namespace makes the set use the targetNamespace declared inside
                // the schema file.
                schemaSet.Add(null, PathSchema);
                bool vailed = true;
                doc.Validate(schemaSet, (o, via) =>
                {
                    vailed = false;
                }, true);
                return vailed;
            }
            return false;
        }

        /// <summary>
        /// Same check for a document already in memory; a null document or a missing schema file
        /// gives false.
        /// </summary>
        public static bool ValidKLM(XDocument doc, string PathSchema)
        {
            if (doc != null && File.Exists(PathSchema))
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.Add(null, PathSchema);
                bool vailed = true;
                doc.Validate(schemaSet, (o, via) =>
                {
                    vailed = false;
                }, true);
                return vailed;
            }
            return false;
        }
        /// <summary>
        /// Returns false for null or empty points, or when any step inside the try throws. On
        /// success the data ends up in a file with the .kml extension, which is then opened.
        /// </summary>
        public static bool SaveToKML(string filePath, IEnumerable<TimePoint> points)
        {
            if (points != null && points.Any())
            {
                // A new file gets only a declaration and an empty kml root. Once saved and
                // reloaded, its xmlns attribute puts that root in the KML 2.2 namespace, and the
                // renaming below relies on this.
                if (!File.Exists(filePath))
                {
                    XmlDocument xml = new XmlDocument();
                    XmlNode toAdd = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xml.AppendChild(toAdd);
                    XmlElement newEl = xml.CreateElement("kml");

                    newEl.SetAttribute("xmlns", "http://www.opengis.net/kml/2.2");
                    newEl.SetAttribute("xmlns:gx", "http://www.google.com/kml/ext/2.2");
                    newEl.SetAttribute("xmlns:kml", "http://www.opengis.net/kml/2.2");
                    newEl.SetAttribute("xmlns:atom", "http://www.w3.org/2005/Atom");


                    xml.AppendChild(newEl);
                    xml.Save(filePath);
                }

                if (File.Exists(filePath))
                {
                    try
                    {
                        // An existing file is loaded as is; its root is emptied further down, so
                        // earlier content is replaced, not appended to.
                        XDocument doc = XDocument.Load(filePath);
                        // These children are created with no namespace and are put in the root's
                        // namespace (KML 2.2) before they are added.
                        XElement Document = new XElement("Document");
                        if (Document != null)
                        {
                            Document.Add(new XElement("name", Path.GetFileName(filePath)));
                            // The id dir_route is what every "#dir_route" styleUrl in the
                            // Placemarks below points to.
                            Document.Add(new XElement("Style",
                            new XAttribute("id", "dir_route"),
                            new XElement("LineStyle",
                                new XElement("color", "7fa00000"),
                                new XElement("width", "6"))));

                            XElement Folder_OK = new XElement("Folder",
                                new XAttribute("id", "results"),
                                new XElement("styleUrl", ""));

                            XElement coordinates = new XElement("coordinates");
                            foreach (TimePoint item in points)
                            {
                                // Each point adds "lon,lat,0 " with a trailing space. The current
                                // culture's ToString may use a decimal comma, which Replace turns
                                // into a dot, so 30,5 and 50,1 give "30.5,50.1,0 ".
                                coordinates.Value += item.GPSPoint.Longitude.ToString().Replace(",", ".") + "," + item.GPSPoint.Latitude.ToString().Replace(",", ".") + ",0 ";
                            }
                            // A single Placemark carries the whole track as one LineString, styled
                            // by dir_route and with visibility 0.
                            XElement Placemark_lines = new XElement("Placemark",
                              new XElement("name"), new XElement("visibility", "0"),
                                new XElement("styleUrl", "#dir_route"),
                              new XElement("LineString", coordinates));

                            Folder_OK.Add(Placemark_lines);
                            // The points are enumerated a second time, so the sequence must give
                            // the same items on each pass for the markers to match the line.
                            foreach (TimePoint item in points)
                            {

                                XNamespace gx = "http://www.google.com/kml/ext/2.2";
                                // The LookAt longitude and latitude go through XElement's own
                                // number formatting, not the current culture. The gx namespace is
                                // declared here for the gx altitudeMode child.
                                XElement lookat = new XElement("LookAt",
                                    new XAttribute(XNamespace.Xmlns + "gx", gx),
                                    new XElement("longitude", item.GPSPoint.Longitude),
                                    new XElement("latitude", item.GPSPoint.Latitude),
                                    new XElement("altitude", "0"),
                                    new XElement("heading", "0"),
                                    new XElement("tilt", "0"),
                                    new XElement("range", "4480"),
                                    new XElement(gx + "altitudeMode", "relativeToSeaFloor"));
                                XElement drawOrder = new XElement(gx + "drawOrder", "1");
                                // The name joins longitude and latitude with "; " using the
                                // current culture's format. The description concatenates each
                                // event's ToString with no separator.
                                XElement Placemark_Event = new XElement("Placemark",
                                   new XElement("name", item.GPSPoint.Longitude + "; " + item.GPSPoint.Latitude),
                                   new XElement("description", string.Join("", item.ListEvents.Select(x => x.ToString()).ToArray())),
                                   lookat,
                                    new XElement("styleUrl", "#dir_route"),
                               new XElement("Point",
                                   new XElement("altitudeMode", "absolute"),
                                   drawOrder,
                                   new XElement("coordinates", item.GPSPoint.Longitude.ToString().Replace(",", ".") + "," + item.GPSPoint.Latitude.ToString().Replace(",", ".") + ",0")));

                                Folder_OK.Add(Placemark_Event);
                            }

                            Document.Add(Folder_OK);
                            // Elements already given the gx namespace fail this test and keep it.
                            foreach (XElement element in Document.DescendantsAndSelf().Where(x => x.Name.Namespace == XNamespace.None))
                                element.Name = doc.Root.Name.Namespace + element.Name.LocalName;
                            // RemoveAll drops both the child nodes and the attributes of the root,
                            // leaving only this one Document under it.
                            doc.Root.RemoveAll();
                            doc.Root.Add(Document);
                            doc.Save(filePath);

                            // File.Move throws if a file with the .kml name already exists. The
                            // catch then returns false, although the XML was already saved under
                            // filePath.
                            string kmlPath = Path.ChangeExtension(filePath, "kml");
                            File.Move(filePath, kmlPath);
                            // Opens the file with whatever application the system associates with
                            // .kml.
                            Process.Start(kmlPath);
                            return true;
                        }
                    }
                    catch (Exception) { }
                    // Any exception from loading, saving, moving or starting is swallowed and
                    // shows up only as false.
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns every Road and Region found, or an empty list when there are none. If loading or
        /// parsing throws, it shows a message box and returns null; a bad number in the coordinates
        /// also ends here.
        /// </summary>
        public static List<IFigure> ReadKML(string filePath)
        {
            try
            {
                XDocument doc = XDocument.Load(filePath);
                if (doc != null)
                {
                    List<IFigure> figuresALL = new List<IFigure>();
                    XNamespace xmlns = "http://www.opengis.net/kml/2.2";
                    // Only elements in the KML 2.2 namespace are matched.
                    var points = doc.Descendants(xmlns + "Placemark");
                    if (points.Any())
                    {
                        // One Placemark can yield both a Road and a Region when it has a
                        // LineString and an outerBoundaryIs.
                        foreach (var item in points)
                        {
                            var line = item.Descendants(xmlns + "LineString").FirstOrDefault();
                            // The first name element anywhere under the Placemark becomes the name
                            // of each figure that is kept.
                            var nameFigure = item.Descendants(xmlns + "name").FirstOrDefault();
                            if (line != null)
                            {
                                Road road = new Road();
                                var coords = line.Descendants(xmlns + "coordinates").FirstOrDefault();
                                if (coords != null && !string.IsNullOrEmpty(coords.Value))
                                {
                                    // Splitting on single spaces can leave empty tokens or tokens
                                    // with line breaks; SplitPointKLMToMap splits them again on
                                    // any whitespace.
                                    string[] resultString = coords.Value.Split(' ');
                                    if (resultString.Count() > 0)
                                    {
                                        List<GeoPoint> list = SplitPointKLMToMap(road, resultString);
                                        // A figure needs at least two points; anything shorter is
                                        // skipped without notice.
                                        if (list != null && list.Count() > 1)
                                        {
                                            road.Set(list);
                                            figuresALL.Add(road);
                                            if (nameFigure != null && !string.IsNullOrEmpty(nameFigure.Value))
                                            {
                                                road.Name = nameFigure.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            var boundaryIs = item.Descendants(xmlns + "outerBoundaryIs").FirstOrDefault();
                            if (boundaryIs != null)
                            {
                                Region region = new Region();
                                // The coordinates used are the first coordinates element anywhere
                                // under the Placemark, in document order.
                                var coords = item.Descendants(xmlns + "coordinates").FirstOrDefault();
                                if (coords != null && !string.IsNullOrEmpty(coords.Value))
                                {
                                    string[] resultString = coords.Value.Split(' ');
                                    if (resultString.Count() > 0)
                                    {
                                        List<GeoPoint> list = SplitPointKLMToMap(region, resultString);
                                        if (list != null && list.Count() > 1)
                                        {
                                            region.Set(list);
                                            figuresALL.Add(region);
                                            if (nameFigure != null && !string.IsNullOrEmpty(nameFigure.Value))
                                            {
                                                region.Name = nameFigure.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return figuresALL;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Неверный формат файла. Uncorrect file!");
                return null;
            }
            return null;
        }

        /// <summary>
        /// Tokens are "lon,lat[,alt]" tuples, split again on any whitespace. Tuples with at least
        /// two values are kept, and any altitude is dropped. The rest are split on ',' and read in
        /// lon/lat pairs. For example, "30.5,50.1,120" becomes 30.5 and 50.1.
        /// </summary>
        private static List<GeoPoint> SplitPointKLMToMap(IFigure road, string[] resultString)
        {
            List<GeoPoint> pointList = new List<GeoPoint>();

            // Each tuple keeps only its first two values, longitude and latitude.
            resultString = resultString.SelectMany(x => x.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(x => x.Split(',').Length >= 2).Select(x => string.Join(",", x.Split(',').Take(2))).ToArray();
            // Flattened into alternating longitude and latitude strings; for example "1,2,0" and
            // "3,4" become 1, 2, 3, 4, which gives two points.
            resultString = resultString.SelectMany(x => x.Split(',')).ToArray();

            // A clone is changed so the current culture itself stays untouched.
            CultureInfo pt = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            pt.NumberFormat.CurrencyDecimalSeparator = ".";
            // Index i is a longitude and i + 1 its latitude. Each tuple above gives exactly two
            // values, so the pairs stay aligned.
            for (int i = 0; i < resultString.Length; i += 2)
            {
                GeoPoint point = new GeoPoint();
                // If the text holds a tab, only the part after the last tab is parsed.
                point.Longitude = double.Parse(resultString[i].Split('\t').Length > 1 ? resultString[i].Split('\t').Last() : resultString[i], NumberStyles.Any, pt);
                // A missing or empty latitude leaves Latitude as the new GeoPoint left it.
                if (i + 1 < resultString.Length)
                {
                    string res = resultString[i + 1].Split('\t').Length > 1 ? resultString[i + 1].Split('\t').Last() : resultString[i + 1];
                    if (!string.IsNullOrEmpty(res))
                        point.Latitude = double.Parse(res, NumberStyles.Any, pt);
                }
                pointList.Add(point);
            }
            return pointList;
        }

        struct Point
        {
            public string X { get; set; }
            public string Y { get; set; }
        }
    }
}
