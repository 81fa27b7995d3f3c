// Stand-in for the DevExpress WPF map control (no registry serves it): the outline of a map dot.
namespace DevExpress.Xpf.Map
{
    public enum MapDotShapeKind
    {
        Rectangle,
        Circle
    }
}
