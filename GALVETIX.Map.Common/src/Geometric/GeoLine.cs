namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// Two geographic points, such as the corners of a rectangle.
    /// </summary>
    public class GeoLine
    {
        public GeoLine(GeoPoint p0, GeoPoint p1)
        {
            P0 = p0;
            P1 = p1;
        }

        public GeoPoint P0 { get; set; }
        public GeoPoint P1 { get; set; }
    }
}
