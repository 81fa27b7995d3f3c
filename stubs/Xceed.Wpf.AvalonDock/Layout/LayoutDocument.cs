// Stand-in for Xceed's AvalonDock (no registry serves it): the docked document type that a 017 view
// keeps a reference to. The program creates no docking layout, so nothing more is needed.
namespace Xceed.Wpf.AvalonDock.Layout
{
    public class LayoutDocument
    {
    }
}
