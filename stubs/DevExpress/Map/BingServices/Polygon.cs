// Stand-in for the DevExpress map library (no registry serves it): the Bing polygon shape type, which
// the map editor only compares the element under the mouse with. The stand-in creates none.
namespace DevExpress.Map.BingServices
{
    public class Polygon
    {
    }
}
