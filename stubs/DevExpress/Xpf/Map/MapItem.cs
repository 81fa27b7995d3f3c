// Stand-in for the DevExpress WPF map control (no registry serves it): the base of the shapes a map
// layer holds. It draws nothing, so nothing raises its mouse events; the shape keeps its colours,
// visibility, tag and selection.
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Map
{
    public abstract class MapItem : DependencyObject
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public object Tag { get; set; }

        public bool Visible { get; set; } = true;

        public bool IsSelected { get; private set; }

        protected void SetIsSelected(bool value)
        {
            IsSelected = value;
        }

        // Never raised: nothing is drawn, so nothing is clicked.
#pragma warning disable CS0067
        public event MouseButtonEventHandler MouseLeftButtonDown;

        public event MouseButtonEventHandler MouseLeftButtonUp;

        public event MouseButtonEventHandler MouseRightButtonDown;

        public event MouseEventHandler MouseMove;
#pragma warning restore CS0067
    }
}
