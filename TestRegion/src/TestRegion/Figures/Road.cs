/*
 * Keeps a route as an ordered GeoPoint list with index-based edits and a copying or sharing Set.
 * Radius is public here, while selection and editability can be reached only through IFigure.
 */
using System.Collections.Generic;
using GALVETIX.Map.Common.Geometric;

namespace TestRegion.Figures
{
    public class Road : IFigure
    {
        /// <summary>
        /// GetPoints hands out this list directly, so callers change it in place.
        /// </summary>
        List<GeoPoint> poin = new List<GeoPoint>();
        private bool _select;
        private bool _isedit;
        private string _name = string.Empty;
        public List<GeoPoint> GetPoints()
        {
            return poin;
        }

        public void RemovePoint(int index)
        {
            poin.RemoveAt(index);
        }

        public void SetPoint(GeoPoint point, int index)
        {
            poin[index] = point;
        }

        public void Set(IEnumerable<GeoPoint> items)
        {
            poin = new List<GeoPoint>(items);
        }

        /// <summary>
        /// Keeps the caller's own list instead of a copy; a List passed through a Road-typed
        /// reference lands here.
        /// </summary>
        public void Set(List<GeoPoint> items)
        {
            poin = items;
        }

        public void InsertPoint(GeoPoint point, int index)
        {
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // A null value leaves the current name unchanged.
                if (value != null)
                    _name = value;
            }
        }

        bool IFigure.IsSelect
        {
            get { return _select; }
            set { _select = value; }
        }
        bool IFigure.IsEditable 
        {
            get { return _isedit; }
            set { _isedit = value; }

        }

        public double Radius { get; set; }
    }
}
