// Stand-in for the DevExpress WPF map control (no registry serves it): a dot of a given size at one
// place on the map. Nothing is drawn.
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class MapDot : MapItem
    {
        public CoordPoint Location { get; set; }

        public double Size { get; set; }

        public MapDotShapeKind ShapeKind { get; set; }
    }
}
