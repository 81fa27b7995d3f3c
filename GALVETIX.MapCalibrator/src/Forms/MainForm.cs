/*
 * Main window with an image tab and a map tab; menu and toolbar commands go to the control on the
 * selected tab. Opening an image or a .tmap map loads it into the matching control, hooks that
 * control's MouseMoveCustom event to one shared status-bar handler, and switches to its tab. The
 * "Show Points Form" option, the pin button and the selected tab together decide whether the image
 * control's points form is shown and whether pin mode is on. Events from the image control clear
 * those checks again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GALVETIX.MapCalibrator.Controls;
using GALVETIX.Base;
using System.IO;

namespace GALVETIX.MapCalibrator.Forms
{
    /// <summary>
    /// Главная форма
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Subscribes to image control events only after InitializeComponent, because that is where
        /// the control fields are created.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            m_imgPaintControl.PointsFormClosed += ipc_PointsFormClosed;
            m_imgPaintControl.SaveCompleted += m_imgPaintControl_SaveCompleted;
        }

        /// <summary>
        /// When a save completes, unchecking the pin button also runs m_barChkPin_CheckedChanged,
        /// which turns pin mode off in the image control.
        /// </summary>
        void m_imgPaintControl_SaveCompleted(object sender, EventArgs e)
        {
            m_barChkPin.Checked = false;
        }

        /// <summary>
        /// Keeps the menu check in step with the closed form; unchecking it also fires
        /// m_barChkShowPointsForm_CheckedChanged, which hides the form again.
        /// </summary>
        void ipc_PointsFormClosed(object sender, FormClosedEventArgs e)
        {
            m_barChkShowPointsForm.Checked = false;
        }

        /// <summary>
        /// Writes the cursor position to the status bar. If the active tab's control has a
        /// calibration, the pixel is converted to latitude and longitude and then back to a pixel,
        /// so the Y and X shown are the round-tripped point. Without a calibration, the raw mouse
        /// coordinates are shown. Any tab other than the image tab uses the map control's
        /// calibration.
        /// </summary>
        private void m_leftImg_MouseMoveCustom(object sender, MouseEventArgs e)
        {
            ICalibration calibration = null;
            if (m_tabControl.SelectedTab == m_tabImage)
            {
                calibration = m_imgPaintControl.Calibration;
            }
            else
            {
                calibration = m_mapControl.Calibration;
            }

            if (calibration != null)
            {
                double Lat, Lon;
                calibration.ConvertFromPoint(e.Location, out Lat, out Lon);
                Point geoP = calibration.ConvertFromGeo(Lat, Lon);
                m_lblStatus.Text = "Latitude: " + Lat + "; Longitude: " +
                                   Lon + "\t; Y: " + geoP.Y + "; X: " + geoP.X;
            }
            else m_lblStatus.Text = "Y: " + e.Y + "; X: " + e.X;
        }
        
        private void m_btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void m_openImg_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = @"All Formats|*.bmp;*.png;*.jpg;*.gif;*.tiff;*.tif|" +
                            "*.bmp|*.bmp|*.jpg|*.jpg|" +
                            "*.png|*.png|*.gif|*.gif|*.tiff|*.tiff;*.tif";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Image img = null;
                    var fstream = new FileStream(dlg.FileName, FileMode.Open,
                                                 FileAccess.Read,FileShare.Read);
                    // If the first decode throws OutOfMemoryException or OverflowException, the
                    // same stream is decoded again with embedded color management and image data
                    // validation turned off; any other exception propagates.
                    try
                    {
                        img = Image.FromStream(fstream);
                    }
                    catch (OutOfMemoryException)
                    {
                        img = Image.FromStream(fstream,false,false);
                    }
                    catch (OverflowException)
                    {
                        img = Image.FromStream(fstream, false,false);
                    }

                    m_imgPaintControl.SetImage(img);
                    // Removing the handler before adding it keeps a single subscription when
                    // images are opened repeatedly.
                    m_imgPaintControl.MouseMoveCustom -= m_leftImg_MouseMoveCustom;
                    m_imgPaintControl.MouseMoveCustom += m_leftImg_MouseMoveCustom;
                    if (m_tabControl.SelectedTab == m_tabMap)
                        m_tabControl.SelectedTab = m_tabImage;
                }
            }
        }

        private void m_btnOpenMap_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = @"*.tmap|*.tmap";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (var f = File.OpenRead(dlg.FileName))
                    {
                        var descr = new TrbomapDescriptor(dlg.FileName);
                        m_mapControl.LoadTRBOmap(descr);
                        m_mapControl.MouseMoveCustom -= m_leftImg_MouseMoveCustom;
                        m_mapControl.MouseMoveCustom += m_leftImg_MouseMoveCustom;
                    }

                    if (m_tabControl.SelectedTab == m_tabImage)
                        m_tabControl.SelectedTab = m_tabMap;
                }
            }
        }

        /// <summary>
        /// The points form is shown only while the option is checked and the image tab is selected,
        /// so moving to the map hides it without clearing the option. Returning to the image tab
        /// shows it again.
        /// </summary>
        private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var showPointsFormHardness = m_barChkShowPointsForm.Checked &&
                                         m_tabControl.SelectedTab == m_tabImage;
            m_imgPaintControl.SetPointsFormVisible(showPointsFormHardness);
            
            // кнопка Pin должна быть атакже disable на мапе 
            m_barChkPin.Enabled = m_tabControl.SelectedTab != m_tabMap;
        }

        private void m_barChkShowPointsForm_CheckedChanged(object sender, EventArgs e)
        {
            var showPointsFormHardness = m_barChkShowPointsForm.Checked &&
                                         m_tabControl.SelectedTab == m_tabImage;
            m_imgPaintControl.SetPointsFormVisible(showPointsFormHardness);
        }

        private void m_barBtnOverview_Click(object sender, EventArgs e)
        {
            if (m_tabControl.SelectedTab == m_tabImage)
                m_imgPaintControl.Overview();
            else
                m_mapControl.Overview();
        }

        /// <summary>
        /// Zooms about the centre of the active control; for example, a 1180×592 control zooms
        /// about (590, 296).
        /// </summary>
        private void m_barBtnZoomIn_Click(object sender, EventArgs e)
        {
            if (m_tabControl.SelectedTab == m_tabImage)
                m_imgPaintControl.ZoomIn(new Point(m_imgPaintControl.Width / 2,
                                                   m_imgPaintControl.Height / 2));
            else
                m_mapControl.ZoomIn(new Point(m_mapControl.Width / 2,
                                              m_mapControl.Height / 2));
        }

        private void m_barBtnZoomOut_Click(object sender, EventArgs e)
        {
            if (m_tabControl.SelectedTab == m_tabImage)
                m_imgPaintControl.ZoomOut(new Point(m_imgPaintControl.Width / 2,
                                                   m_imgPaintControl.Height / 2));
            else
                m_mapControl.ZoomOut(new Point(m_mapControl.Width / 2,
                                              m_mapControl.Height / 2));
        }

        /// <summary>
        /// Pin mode is passed only to the image control, because the button is disabled on the map
        /// tab.
        /// </summary>
        private void m_barChkPin_CheckedChanged(object sender, EventArgs e)
        {
            m_imgPaintControl.ChkPinState = m_barChkPin.Checked;
        }

        private void m_btnMenu_Click(object sender, EventArgs e)
        {
            using (var abFrm = new AboutForm())
            {
                abFrm.ShowDialog();
            }
        }
    }
}
