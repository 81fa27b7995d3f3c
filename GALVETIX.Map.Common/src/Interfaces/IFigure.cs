using System.Collections.Generic;
using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Map.Common.Interfaces
{
    /// <summary>
    /// A figure drawn on a map layer: its points, name and radius (a circle), and whether it is
    /// selected or being edited.
    /// </summary>
    public interface IFigure
    {
        /// <summary>
        /// Replaces the points.
        /// </summary>
        void Set(IEnumerable<GeoPoint> items);

        /// <summary>
        /// Replaces the point at an existing index (0 to count-1).
        /// </summary>
        void SetPoint(GeoPoint point, int index);

        /// <summary>
        /// Adds a point at the index; an index equal to the count appends.
        /// </summary>
        void InsertPoint(GeoPoint point, int index);

        /// <summary>
        /// Removes a point; the later points move down one index.
        /// </summary>
        void RemovePoint(int index);

        List<GeoPoint> GetPoints();

        bool IsEditable { get; set; }

        bool IsSelect { get; set; }

        string Name { get; set; }

        /// <summary>
        /// Radius of a circular figure in kilometres; 0 for a polygon.
        /// </summary>
        double Radius { get; set; }
    }
}
