namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// A point on the map control in whole pixels. As with GeoPoint, the parameterless constructor
    /// gives an undefined point (IsDefined false).
    /// </summary>
    public class TilePointInt
    {
        public TilePointInt()
        {
        }

        public TilePointInt(int x, int y)
        {
            X = x;
            Y = y;
            IsDefined = true;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public bool IsDefined { get; set; }
    }
}
