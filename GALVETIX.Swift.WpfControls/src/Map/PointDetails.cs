using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// A point of a figure being moved and its pixel position on the map when the move began.
    /// </summary>
    public class PointDetails
    {
        public PointDetails(GeoPoint point, TilePointInt tilePoint)
        {
            Point = point;
            TilePoint = tilePoint;
        }

        public GeoPoint Point { get; private set; }

        public TilePointInt TilePoint { get; private set; }
    }
}
