using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Forms
{
    /// <summary>
    /// Saves a calibrated image as a .tmap map (TrbomapDescriptor.Save) on a background thread,
    /// showing the progress, and closes itself when done.
    /// </summary>
    public class ProgressForm : Form
    {
        public ProgressForm(Image image, ICalibration calibration, string fileName)
        {
            var bar = new ProgressBar { Dock = DockStyle.Fill };
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) => TrbomapDescriptor.Save(image, calibration, fileName, worker.ReportProgress);
            worker.ProgressChanged += (s, e) => bar.Value = e.ProgressPercentage;
            worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            };
            Shown += (s, e) => worker.RunWorkerAsync();

            Text = "Saving map...";
            ClientSize = new Size(300, 23);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(bar);
        }
    }
}
