using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// A text block of its own type, so styles can target it alone.
    /// </summary>
    public class TextBlockCustom : TextBlock
    {
    }
}
