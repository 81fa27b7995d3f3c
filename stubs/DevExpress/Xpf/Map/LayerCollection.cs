// Stand-in for the DevExpress WPF map control (no registry serves it): the layers of a map control,
// each told which map holds it.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Map
{
    public class LayerCollection : ObservableCollection<LayerBase>
    {
        private readonly MapControl _map;

        internal LayerCollection(MapControl map)
        {
            _map = map;
        }

        protected override void InsertItem(int index, LayerBase item)
        {
            item.Map = _map;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, LayerBase item)
        {
            item.Map = _map;
            base.SetItem(index, item);
        }
    }
}
