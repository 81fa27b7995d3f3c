using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// A button of its own type, so styles can target it alone.
    /// </summary>
    public class ButtonCustom : Button
    {
    }
}
