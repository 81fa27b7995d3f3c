// Stand-in for the DevExpress WPF map control (no registry serves it): the shapes a vector layer
// holds, listed in XAML as its content.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace DevExpress.Xpf.Map
{
    [ContentProperty("Items")]
    public class MapItemStorage
    {
        private readonly ObservableCollection<MapItem> _items = new ObservableCollection<MapItem>();

        public ObservableCollection<MapItem> Items
        {
            get { return _items; }
        }
    }
}
