/*
 * Hosts one paint control under a toolbar and forwards the toolbar's actions to it: overview, zoom
 * about the panel centre, and a pin toggle that only an ImagePaintControl receives. Adding a
 * control disposes whatever the panel held before.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    public partial class MenuPaintControl : UserControl
    {
        BasePaintControl m_paintControl;
        private ToolStrip m_menu;

        public MenuPaintControl()
        {
            InitializeComponent();
        }

        public BasePaintControl PaintControl
        {
            set { AddPaintControl(value); }
            get { return m_paintControl; }
        }

        public void AddPaintControl(BasePaintControl control)
        {
            // A null argument is ignored, and the current control stays in place.
            if (control == null)
                return;

            if (m_panel.HasChildren)
                foreach (Control c in new ArrayList(m_panel.Controls))
                {
                    m_panel.Controls.Remove(c);
                    c.Dispose();
                }
            m_panel.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            control.Show();
            m_paintControl = control;
        }

        private void m_barBtnOverview_Click(object sender, EventArgs e)
        {
            // Needs a control to have been added first, because m_paintControl starts out null.
            m_paintControl.Overview();
        }

        private void m_barBtnZoomIn_Click(object sender, EventArgs e)
        {
            // The zoom centre is the panel's midpoint. A 686x407 panel gives (343, 203) through
            // integer division.
            m_paintControl.ZoomIn(new Point(m_panel.Width / 2, m_panel.Height / 2));
        }

        private void m_barBtnZoomOut_Click(object sender, EventArgs e)
        {
            m_paintControl.ZoomOut(new Point(m_panel.Width / 2, m_panel.Height / 2));
        }

        private void m_barChkPin_CheckedChanged(object sender, EventArgs e)
        {
            // Any other paint control type ignores the toggle.
            if (m_paintControl is ImagePaintControl)
                (m_paintControl as ImagePaintControl).ChkPinState = m_barChkPin.Checked;
        }
    }
}
