/*
 * Geometry helpers for the map editor, plus conversion and comparison between SwiftElRegion and
 * EditablePolygon. Distances are plain Euclidean values in coordinate degrees, not geodesic
 * lengths. ToEditablePolygon builds an editable copy of a region, and EqualsWithEditablePolygon
 * checks whether such a copy still matches its region.
 */
using System;
using System.Linq;
using GALVETIX.Swift.EL.Objects.ElContainers;
using DevExpress.Xpf.Map;
using GALVETIX.Swift.DevExpressMapEditor.Implementation.Shapes;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Treats latitude and longitude as flat axes, so (0,0) to (3,4) gives 5 degrees.
        /// </summary>
        internal static double CalcDistance(this GeoPoint point1, GeoPoint point2)
        {
            double y = (point1.Latitude - point2.Latitude);
            double x = (point1.Longitude - point2.Longitude);
            return Math.Sqrt(y * y + x * x);
        }

        /// <summary>
        /// Perpendicular distance to the infinite line through both endpoints: |cross product|
        /// divided by segment length. With endpoints (0,0) and (2,0) and point (1,3), the numerator
        /// is 6 and the denominator 2, giving 3.
        /// </summary>
        internal static double CalcDistance(this MapLine line, GeoPoint point)
        {
            double numerator = Math.Abs((line.Point2.GetY() - line.Point1.GetY()) * point.GetX()
                    - (line.Point2.GetX() - line.Point1.GetX()) * point.GetY()
                    + line.Point2.GetX() * line.Point1.GetY()
                    - line.Point2.GetY() * line.Point1.GetX());

            // If both endpoints coincide this is 0, and the double division yields NaN or infinity
            // rather than throwing.
            double denominator = CalcDistance(line.Point2 as GeoPoint, line.Point1 as GeoPoint);

            return numerator / denominator;
        }


        internal static EditablePolygon ToEditablePolygon(this SwiftElRegion elRegion, MapEditor ownerMap)
        {
            var result = new EditablePolygon(ownerMap, elRegion)
            {
                Name = elRegion.Name,
                NameHiddenForUser = elRegion.NameHiddenForUser
            };

            // Points are copied as new GeoPoint objects, so editing the polygon leaves the
            // region's list untouched.
            foreach (var p in elRegion.GeoPoints)
                result.Points.Add(new GeoPoint(p.Latitude, p.Longitude));

            return result;
        }

        /// <summary>
        /// Comparison is order-sensitive and uses exact double equality. NameHiddenForUser is not
        /// compared, and the same ring started at another vertex counts as different.
        /// </summary>
        internal static bool EqualsWithEditablePolygon(this SwiftElRegion elRegion, EditablePolygon editablePolygon)
        {
            if (elRegion.Name != editablePolygon.Name)
                return false;
            if (elRegion.GeoPoints.Count != editablePolygon.Points.Count)
                return false;
            for (int i = 0; i < elRegion.GeoPoints.Count; i++)
            {
                if (elRegion.GeoPoints[i].Latitude != editablePolygon.Points[i].GetY())
                    return false;
                if (elRegion.GeoPoints[i].Longitude != editablePolygon.Points[i].GetX())
                    return false;
            }
            return true;
        }
    }
}
