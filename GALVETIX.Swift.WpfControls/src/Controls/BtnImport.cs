using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// The import button of the region map; a button of its own type, so styles can target it
    /// alone.
    /// </summary>
    public class BtnImport : Button
    {
    }
}
