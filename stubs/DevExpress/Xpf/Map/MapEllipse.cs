// Stand-in for the DevExpress WPF map control (no registry serves it): an ellipse placed at Location,
// its Width and Height in kilometres. Nothing is drawn.
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class MapEllipse : MapItem
    {
        public CoordPoint Location { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
