// Stand-in for the DevExpress map library (no registry serves it): a point on the map, as the map
// editor reads it, X across (longitude for geographic points) and Y up (latitude).
namespace DevExpress.Map
{
    public abstract class CoordPoint
    {
        public abstract double GetX();

        public abstract double GetY();
    }
}
