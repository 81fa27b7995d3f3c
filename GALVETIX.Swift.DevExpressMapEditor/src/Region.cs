/*
 * A named figure backed by a list of GeoPoints.
 */
using DevExpress.Xpf.Map;
using System.Collections.Generic;

namespace GALVETIX.Swift.DevExpressMapEditor
{
    /// <summary>
    /// Фигура (Регион)
    /// </summary>
    public class Region : IFigure
    {
        private List<GeoPoint> points = new List<GeoPoint>();
        private string _name = string.Empty;

        /// <summary>
        /// Returns the live list, so caller edits change the region.
        /// </summary>
        public List<GeoPoint> GetPoints()
        {
            return points;
        }

        public void Set(IEnumerable<GeoPoint> items)
        {
            // This overload copies the items.
            points = new List<GeoPoint>(items);
        }

        /// <summary>
        /// Set list of geopoints
        /// </summary>
        /// <param name="items">list of geopoints</param>
        public void Set(List<GeoPoint> items)
        {
            // The list reference is stored uncopied; a List argument selects this overload over
            // the IEnumerable one.
            points = items;
        }

        /// <summary>
        /// Имя региона
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Null is ignored, so the name stays non-null and starts empty.
                if (value != null)
                {
                    _name = value;
                }
            }
        }
    }
}
