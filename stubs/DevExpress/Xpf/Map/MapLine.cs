// Stand-in for the DevExpress WPF map control (no registry serves it): a straight line between two
// map points. Nothing is drawn.
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class MapLine : MapItem
    {
        public CoordPoint Point1 { get; set; }

        public CoordPoint Point2 { get; set; }
    }
}
