using System.Windows;
using Microsoft.Win32;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// The save file dialog of the controls: the system's dialog, shown over the given window.
    /// </summary>
    public class SaveFileDialogCustom
    {
        private readonly SaveFileDialog m_dialog = new SaveFileDialog();

        public string FileName
        {
            get { return m_dialog.FileName; }
            set { m_dialog.FileName = value; }
        }

        public string InitialDirectory
        {
            get { return m_dialog.InitialDirectory; }
            set { m_dialog.InitialDirectory = value; }
        }

        public string Filter
        {
            get { return m_dialog.Filter; }
            set { m_dialog.Filter = value; }
        }

        public string Title
        {
            get { return m_dialog.Title; }
            set { m_dialog.Title = value; }
        }

        public bool CheckFileExists
        {
            get { return m_dialog.CheckFileExists; }
            set { m_dialog.CheckFileExists = value; }
        }

        public bool CheckPathExists
        {
            get { return m_dialog.CheckPathExists; }
            set { m_dialog.CheckPathExists = value; }
        }

        /// <summary>
        /// Shows the dialog over the window (without owner when it is null).
        /// </summary>
        public bool? ShowDialog(Window owner)
        {
            return owner == null ? m_dialog.ShowDialog() : m_dialog.ShowDialog(owner);
        }
    }
}
