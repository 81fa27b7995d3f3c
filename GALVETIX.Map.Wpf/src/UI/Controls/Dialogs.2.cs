/*
 * Shows the Windows Forms folder picker modally and returns the chosen path, or an empty string
 * when the user does not confirm with OK.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Geometric.Arrows;
using GALVETIX.Map.Common.Geometric.Geometry;
using GALVETIX.Map.Common.Geometric.Interfaces;
using GALVETIX.Map.Common.Geometric.Polygons;
using GALVETIX.Map.Common.Geometric.Polylines;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Converter;
using Rectangle = System.Windows.Shapes.Rectangle;
namespace GALVETIX.Map.Wpf.UI.Controls
{
    public class Dialogs
    {
        public static string FolderBrowserDialog(string selectedPath, string description)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.Description = description;
                // A null, empty or whitespace start path leaves the dialog's own default selection
                // in place.
                if (!string.IsNullOrWhiteSpace(selectedPath))
                    dialog.SelectedPath = selectedPath;
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return dialog.SelectedPath;
            }
            // Reached on cancel or any result other than OK, after the using block has disposed
            // the dialog.
            return string.Empty;
        }
    }
}
