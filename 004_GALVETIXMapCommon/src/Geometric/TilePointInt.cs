namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// A point on the map control in whole pixels.
    /// </summary>
    public class TilePointInt
    {
        public TilePointInt(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }
}
