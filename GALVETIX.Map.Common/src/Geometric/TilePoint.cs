namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// A point on the map control in pixels, with fractions.
    /// </summary>
    public class TilePoint
    {
        public TilePoint(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}
