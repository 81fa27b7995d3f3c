// Stand-in for the DevExpress WPF map control (no registry serves it): a closed shape through its
// points, in order. The list raises its changes as the editor expects. Nothing is drawn.
using System.Collections.ObjectModel;
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class MapPolygon : MapItem
    {
        private readonly ObservableCollection<CoordPoint> _points = new ObservableCollection<CoordPoint>();

        public ObservableCollection<CoordPoint> Points
        {
            get { return _points; }
        }
    }
}
