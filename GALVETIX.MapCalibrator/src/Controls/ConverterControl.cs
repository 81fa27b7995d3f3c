/*
 * Hosts a decimal-degree editor and a degree-minute-second editor at the same spot and shows one
 * at a time. The visible editor decides which format DefaultGeo reports and which editor GetResult
 * reads. SetValue fills both editors, so switching the format keeps the point already entered.
 */
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    /// <summary>
    /// Editor control
    /// </summary>
    internal partial class ConverterControl : UserControl, IConvert
    {
        public ConverterControl()
        {
            InitializeComponent();
        }

        public DefaultGeo DefaultGeo
        {
            get
            {
                if (ConverterDD.Visible)
                    return DefaultGeo.DD;
                return DefaultGeo.DMS;
            }
            set
            {
                if (value == DefaultGeo.DD)
                {
                    ConverterDD.Visible = true;
                    ConverterDMS.Visible = false;
                    BringToFront();
                }
                else
                {
                    ConverterDD.Visible = false;
                    ConverterDMS.Visible = true;
                    BringToFront();
                }
            }
        }

        public GeoPoint GetResult()
        {
            // Only the visible editor is read, so whatever the hidden editor holds has no effect
            // on the result.
            return ConverterDD.Visible ? ConverterDD.GetResult() : ConverterDMS.GetResult();
        }

        public void SetValue(GeoPoint geo)
        {
            ConverterDD.SetValue(geo);
            ConverterDMS.SetValue(geo);
        }
    }
}
