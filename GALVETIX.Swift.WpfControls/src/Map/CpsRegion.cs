using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Common.Objects;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Interfaces;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// A region of the region map: a polygon of points, or a circle (Radius in kilometres above 0)
    /// whose two points are the centre and a point on its rim due north. It is read from and
    /// written to the configuration's regions, drawn by DrawRegions and exported to files.
    /// </summary>
    public class CpsRegion : IFigure, ISerializeXml
    {
        public CpsRegion()
        {
            Name = string.Empty;
            Points = new List<GeoPoint>();
        }

        /// <summary>
        /// A circle of <paramref name="radius"/> kilometres around (a copy of) the centre.
        /// </summary>
        public CpsRegion(GeoPoint centre, double radius) : this()
        {
            Radius = radius;
            Points.Add(new GeoPoint(centre.Latitude, centre.Longitude));
            Points.Add(new GeoPoint(GeoHelper.GetLatitudeFromDistance(centre.Latitude, centre.Longitude, radius), centre.Longitude));
        }

        public string Name { get; set; }

        public double Radius { get; set; }

        public bool IsRadial
        {
            get { return Radius > 0; }
        }

        public List<GeoPoint> Points { get; private set; }

        public bool IsEditable { get; set; }

        public bool IsSelect { get; set; }

        #region Configuration regions

        public static CpsRegion CreateRegion(SwiftElPolygonalRegion region)
        {
            var result = new CpsRegion { Name = region.Name };
            result.Points.AddRange(region.GeoPoints.Select(p => new GeoPoint(p.Latitude, p.Longitude)));
            return result;
        }

        /// <summary>
        /// The circle of a configuration region; one without a centre gets no points.
        /// </summary>
        public static CpsRegion CreateRegion(SwiftElRadialRegion region)
        {
            if (region.CenterPoint == null)
            {
                return new CpsRegion { Name = region.Name, Radius = region.Radius };
            }
            return new CpsRegion(new GeoPoint(region.CenterPoint.Latitude, region.CenterPoint.Longitude), region.Radius) { Name = region.Name };
        }

        public SwiftElPolygonalRegion CreateSwiftElPolygonalRegion()
        {
            var region = new SwiftElPolygonalRegion { Name = Name };
            foreach (GeoPoint point in Points)
            {
                region.GeoPoints.Add(new SwiftGeoPoint(point.Latitude, point.Longitude));
            }
            return region;
        }

        public SwiftElRadialRegion CreateSwiftElRadialRegion()
        {
            return new SwiftElRadialRegion
            {
                Name = Name,
                Radius = Radius,
                CenterPoint = new SwiftGeoPoint(Points[0].Latitude, Points[0].Longitude)
            };
        }

        #endregion

        #region Geometry

        /// <summary>
        /// True when the point lies in the circle (its edge included) or inside the polygon.
        /// </summary>
        public bool IsInRegion(GeoPoint point)
        {
            if (IsRadial)
            {
                return Points.Count > 0 &&
                       GeoHelper.CalcDelta(Points[0].Latitude, Points[0].Longitude, point.Latitude, point.Longitude) <= Radius;
            }

            bool inside = false;
            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                GeoPoint a = Points[i];
                GeoPoint b = Points[j];
                if ((a.Latitude > point.Latitude) != (b.Latitude > point.Latitude) &&
                    point.Longitude < (b.Longitude - a.Longitude) * (point.Latitude - a.Latitude) / (b.Latitude - a.Latitude) + a.Longitude)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// The polygon of <paramref name="pointsCount"/> points on the rim of a circle (a copy of a
        /// polygon).
        /// </summary>
        public CpsRegion ConvertToPolygon(int pointsCount)
        {
            var polygon = new CpsRegion { Name = Name };
            if (!IsRadial)
            {
                polygon.Points.AddRange(Points.Select(p => new GeoPoint(p.Latitude, p.Longitude)));
                return polygon;
            }

            GeoPoint centre = Points[0];
            double latitudeRadius = GeoHelper.GetLatitudeFromDistance(centre.Latitude, centre.Longitude, Radius) - centre.Latitude;
            double longitudeRadius = latitudeRadius / Math.Max(1e-9, Math.Cos(centre.Latitude * Math.PI / 180));
            for (int i = 0; i < pointsCount; i++)
            {
                double angle = 2 * Math.PI * i / pointsCount;
                polygon.Points.Add(new GeoPoint(centre.Latitude + latitudeRadius * Math.Cos(angle), centre.Longitude + longitudeRadius * Math.Sin(angle)));
            }
            return polygon;
        }

        /// <summary>
        /// The region as files hold it; a circle keeps its centre and radius and is outlined by
        /// <paramref name="pointsCount"/> points.
        /// </summary>
        public Region ConvertToCommonRegion(int pointsCount)
        {
            var region = new Region { Name = Name, IsRadial = IsRadial, Radius = IsRadial ? Radius : 0 };
            if (IsRadial)
            {
                region.CentralPoint = new System.Windows.Point(Points[0].Longitude, Points[0].Latitude);
            }
            foreach (GeoPoint point in ConvertToPolygon(pointsCount).Points)
            {
                region.Points.Add(new System.Windows.Point(point.Longitude, point.Latitude));
            }
            return region;
        }

        /// <summary>
        /// The rectangle around all regions (circles with their radius): north-west, north-east,
        /// south-east and south-west corners, in this order.
        /// </summary>
        public static CpsRegion GetSuperRegion(List<CpsRegion> regions)
        {
            double north = double.MinValue, south = double.MaxValue, east = double.MinValue, west = double.MaxValue;
            foreach (CpsRegion region in regions)
            {
                foreach (GeoPoint point in region.ConvertToPolygon(24).Points)
                {
                    north = Math.Max(north, point.Latitude);
                    south = Math.Min(south, point.Latitude);
                    east = Math.Max(east, point.Longitude);
                    west = Math.Min(west, point.Longitude);
                }
            }

            var result = new CpsRegion();
            if (north < south)
            {
                return result;
            }
            result.Points.Add(new GeoPoint(north, west));
            result.Points.Add(new GeoPoint(north, east));
            result.Points.Add(new GeoPoint(south, east));
            result.Points.Add(new GeoPoint(south, west));
            return result;
        }

        /// <summary>
        /// True when the segment from <paramref name="point1"/> to <paramref name="point2"/>
        /// crosses or touches an edge of the closed polygon, or lies inside it.
        /// </summary>
        public static bool IsIntersectLinePolygon(CpsRegion polygon, GeoPoint point1, GeoPoint point2)
        {
            if (polygon.IsInRegion(point1) || polygon.IsInRegion(point2))
            {
                return true;
            }
            for (int i = 0, j = polygon.Points.Count - 1; i < polygon.Points.Count; j = i++)
            {
                if (segmentsIntersect(polygon.Points[j], polygon.Points[i], point1, point2))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool segmentsIntersect(GeoPoint a, GeoPoint b, GeoPoint c, GeoPoint d)
        {
            double d1 = cross(c, d, a);
            double d2 = cross(c, d, b);
            double d3 = cross(a, b, c);
            double d4 = cross(a, b, d);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
            {
                return true;
            }
            return (d1 == 0 && onSegment(c, d, a)) || (d2 == 0 && onSegment(c, d, b)) ||
                   (d3 == 0 && onSegment(a, b, c)) || (d4 == 0 && onSegment(a, b, d));
        }

        private static double cross(GeoPoint from, GeoPoint to, GeoPoint point)
        {
            return (to.Longitude - from.Longitude) * (point.Latitude - from.Latitude) -
                   (to.Latitude - from.Latitude) * (point.Longitude - from.Longitude);
        }

        private static bool onSegment(GeoPoint from, GeoPoint to, GeoPoint point)
        {
            return Math.Min(from.Longitude, to.Longitude) <= point.Longitude && point.Longitude <= Math.Max(from.Longitude, to.Longitude) &&
                   Math.Min(from.Latitude, to.Latitude) <= point.Latitude && point.Latitude <= Math.Max(from.Latitude, to.Latitude);
        }

        #endregion

        #region IFigure

        public void Set(IEnumerable<GeoPoint> items)
        {
            List<GeoPoint> points = items.ToList();
            Points.Clear();
            Points.AddRange(points);
        }

        public void SetPoint(GeoPoint point, int index)
        {
            Points[index] = point;
        }

        public void InsertPoint(GeoPoint point, int index)
        {
            Points.Insert(index, point);
        }

        public void RemovePoint(int index)
        {
            Points.RemoveAt(index);
        }

        public List<GeoPoint> GetPoints()
        {
            return Points;
        }

        #endregion

        /// <summary>
        /// A copy with new points, neither selected nor being edited.
        /// </summary>
        public CpsRegion Copy()
        {
            var copy = new CpsRegion { Name = Name, Radius = Radius };
            copy.Points.AddRange(Points.Select(p => new GeoPoint(p.Latitude, p.Longitude)));
            return copy;
        }

        #region ISerializeXml

        public string SerializeXml(string title)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(title);
            document.AppendChild(root);
            Xml_Helper.AddValue(root, "Name", Name);
            Xml_Helper.AddValue(root, "Radius", Radius);
            XmlElement points = document.CreateElement("Points");
            root.AppendChild(points);
            foreach (GeoPoint point in Points)
            {
                XmlElement item = document.CreateElement("Point");
                item.SetAttribute("Latitude", point.Latitude.ToString("R", CultureInfo.InvariantCulture));
                item.SetAttribute("Longitude", point.Longitude.ToString("R", CultureInfo.InvariantCulture));
                points.AppendChild(item);
            }
            return Xml_Helper.SerializeXml(document);
        }

        public void DeserializeXml(string source)
        {
            XmlNode root = Xml_Helper.LoadXmlDocum(source).DocumentElement;
            Name = Xml_Helper.GetValueStr(root, "Name") ?? string.Empty;
            Radius = Xml_Helper.GetValueDouble(root, "Radius", 0) ?? 0;
            Points.Clear();
            XmlNode points = root == null ? null : root.SelectSingleNode("Points");
            if (points != null)
            {
                foreach (XmlElement item in points.ChildNodes.OfType<XmlElement>())
                {
                    Points.Add(new GeoPoint(
                        double.Parse(item.GetAttribute("Latitude"), CultureInfo.InvariantCulture),
                        double.Parse(item.GetAttribute("Longitude"), CultureInfo.InvariantCulture)));
                }
            }
        }

        #endregion
    }
}
