using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    /// <summary>
    /// Mouse arguments of the map view; a handler sets Handled to stop the view's own handling.
    /// </summary>
    public class MapMouseEventArgs : MouseEventArgs
    {
        public MapMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }

        public bool Handled { get; set; }
    }
}
