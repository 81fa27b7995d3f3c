// Stand-in for the WPFFolderBrowser library (no registry serves it): a plain folder picker that hands
// the work to the Windows Forms FolderBrowserDialog. FileName is the chosen folder, Title the text
// shown above the folder tree.
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace WPFFolderBrowser
{
    public class WPFFolderBrowserDialog : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public WPFFolderBrowserDialog()
        {
        }

        public WPFFolderBrowserDialog(string title)
        {
            Title = title;
        }

        public string FileName
        {
            get { return _dialog.SelectedPath; }
            set { _dialog.SelectedPath = value; }
        }

        public string Title
        {
            get { return _dialog.Description; }
            set { _dialog.Description = value; }
        }

        public bool? ShowDialog()
        {
            return _dialog.ShowDialog() == DialogResult.OK;
        }

        public bool? ShowDialog(Window owner)
        {
            var handle = new WindowInteropHelper(owner).Handle;
            return _dialog.ShowDialog(new OwnerHandle(handle)) == DialogResult.OK;
        }

        public void Dispose()
        {
            _dialog.Dispose();
        }

        private sealed class OwnerHandle : System.Windows.Forms.IWin32Window
        {
            public OwnerHandle(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
