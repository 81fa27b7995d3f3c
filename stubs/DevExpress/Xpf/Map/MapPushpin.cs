// Stand-in for the DevExpress WPF map control (no registry serves it): a pin with a text at one place
// on the map. Nothing is drawn.
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class MapPushpin : MapItem
    {
        public CoordPoint Location { get; set; }

        public string Text { get; set; }
    }
}
