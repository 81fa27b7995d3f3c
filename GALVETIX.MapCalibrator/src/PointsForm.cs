/*
 * Shows calibration points, each pairing a pixel with a geographic point, and lets the user edit
 * one by double-clicking it. The points are kept in a static BindingList bound to the list box, so
 * additions through AddPoint show up in the list box. Every PointsForm instance shares that list.
 * Points must be assigned before AddPoint is called.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace GALVETIX.MapCalibrator
{
    public class PointsForm : Form
    {
        /// <summary>
        /// Static, so a list assigned through Points on one form is the list a later form's
        /// constructor binds to.
        /// </summary>
        private static BindingList<GeoPixelAssoc> m_points;
        private IContainer components = null;
        private ListBox m_lbPoints;

        public PointsForm()
        {
            InitializeComponent();
            m_lbPoints.DataSource = m_points;
        }
        private void m_lbPoints_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GeoPixelAssoc geoPixelAssoc = (GeoPixelAssoc)m_lbPoints.SelectedItem;
            if (geoPixelAssoc == null)
            {
                return;
            }

            using (EnterCoordinatesForm pointForm = new EnterCoordinatesForm())
            {
                pointForm.GeoPoint = geoPixelAssoc.GeoPoint;
                pointForm.CalibrationPoint = geoPixelAssoc.Pixel;
                if (pointForm.ShowDialog() == DialogResult.OK)
                {
                    // Swaps in a new pair built from the dialog's values at the selected position;
                    // a cancelled dialog leaves the entry unchanged.
                    m_points[m_lbPoints.SelectedIndex] = new GeoPixelAssoc(pointForm.CalibrationPoint, pointForm.GeoPoint);
                    m_lbPoints.Refresh();
                }
            }
        }
        public BindingList<GeoPixelAssoc> Points
        {
            get
            {
                return m_points;
            }
            set
            {
                m_points = value;
                m_lbPoints.DataSource = m_points;
            }
        }
        public void AddPoint(Point pixel, GeoPoint geo)
        {
            GeoPixelAssoc pointsAssoc = new GeoPixelAssoc(pixel, geo);
            m_points.Add(pointsAssoc);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_lbPoints = new ListBox();
            this.SuspendLayout();
            // 
            // m_lbPoints
            // 
            this.m_lbPoints.Dock = DockStyle.Fill;
            this.m_lbPoints.FormattingEnabled = true;
            this.m_lbPoints.Location = new Point(0, 0);
            this.m_lbPoints.Name = "m_lbPoints";
            this.m_lbPoints.Size = new Size(287, 101);
            this.m_lbPoints.TabIndex = 0;
            this.m_lbPoints.MouseDoubleClick += new MouseEventHandler(this.m_lbPoints_MouseDoubleClick);
            // 
            // PointsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(287, 101);
            this.Controls.Add(this.m_lbPoints);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Points";
            this.ResumeLayout(false);
        }
    }
}
