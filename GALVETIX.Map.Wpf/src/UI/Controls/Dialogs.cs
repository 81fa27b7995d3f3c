/*
 * Shows a folder picker. selectedPath is preselected only when it has non-whitespace text. The
 * method returns the chosen path on OK, or an empty string on any other result, and disposes the
 * dialog before returning.
 */
using System.Windows.Forms;

namespace GALVETIX.Map.Wpf.UI.Controls
{
    public class Dialogs
    {
        public static string FolderBrowserDialog(string selectedPath, string description)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                if (!string.IsNullOrWhiteSpace(selectedPath))
                {
                    dialog.SelectedPath = selectedPath;
                }
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.SelectedPath;
                }
            }
            return string.Empty;
        }
    }
}
