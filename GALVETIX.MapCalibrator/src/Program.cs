using System;
using System.Windows.Forms;
using GALVETIX.MapCalibrator.Forms;

namespace GALVETIX.MapCalibrator
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
