/*
 * Keeps a region outline as an ordered GeoPoint list that callers edit by index. Selection,
 * editability and radius are explicit IFigure members, so code reaches them only through an
 * IFigure reference.
 */
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Map.Common.Geometric;
using TestTools.Models;

namespace TestRegion.Figures
{
    public class Region : IFigure
    {
        /// <summary>
        /// GetPoints returns this list itself, so any edits a caller makes to it change the region.
        /// </summary>
        private List<GeoPoint> poin = new List<GeoPoint>();
        private bool _select;
        private bool _isedit;
        private string _name = string.Empty;
        private double _radius = 0;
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

        public void RemovePoint(int index)
        {
            poin.RemoveAt(index);
        }

        public List<GeoPoint> GetPoints()
        {
            return poin;
        }

        /// <summary>
        /// Replaces the outline, putting X into Latitude and Y into Longitude; for example, X=55.7,
        /// Y=37.6 gives Latitude 55.7, Longitude 37.6.
        /// </summary>
        public void SetDouble(IEnumerable<MapPoint> items)
        {
            poin 
                = new List<GeoPoint>(items.Select(x => new GeoPoint()
                {
                    Latitude =  x.X,
                    Longitude = x.Y
                }));
        }


        public void Set(IEnumerable<GeoPoint> items)
        {
            poin = new List<GeoPoint>(items);
        }

        public void SetPoint(GeoPoint point, int index)
        {
            poin[index] = point;
        }

        /// <summary>
        /// The index may equal the point count, which appends the point; a larger index throws.
        /// </summary>
        public void InsertPoint(GeoPoint point, int index)
        {
            poin.Insert(index, point);
        }

        /// <summary>
        /// A List argument binds to this overload rather than the IEnumerable one, so the caller's
        /// list is shared, not copied. Calls made through IFigure use the copying overload.
        /// </summary>
        public void Set(List<GeoPoint> items)
        {
            poin = items;
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value != null)
                    _name = value;
            }
        }
        double IFigure.Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
            }
        }
    }
}
