using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls
{
    /// <summary>
    /// A caption of its own type, so styles can target it alone.
    /// </summary>
    public class SimpleLabel : TextBlock
    {
    }
}
