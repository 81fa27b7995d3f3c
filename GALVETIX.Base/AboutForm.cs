using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GALVETIX.Base
{
    /// <summary>
    /// About dialog of a program: shows the product name, version and copyright of the running
    /// program, read from its own assembly attributes, with an OK button that closes it.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
            var info = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(276, 60),
                Text = Application.ProductName + "\r\nVersion " + assembly.GetName().Version +
                       (copyright != null ? "\r\n" + copyright.Copyright : "")
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(213, 80) };

            Text = "About " + Application.ProductName;
            ClientSize = new Size(300, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = ok;
            Controls.Add(info);
            Controls.Add(ok);
        }
    }
}
