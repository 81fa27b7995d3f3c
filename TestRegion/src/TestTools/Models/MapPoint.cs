namespace TestTools.Models
{
    /// <summary>
    /// A map point as two numbers; Region.SetDouble reads X as latitude and Y as longitude.
    /// </summary>
    public class MapPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
