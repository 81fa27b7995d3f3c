// Stand-in for the DevExpress WPF map control (no registry serves it): a layer of shapes, given by
// its Data (a MapItemStorage). Nothing is drawn.
namespace DevExpress.Xpf.Map
{
    public class VectorLayer : LayerBase
    {
        public object Data { get; set; }
    }
}
