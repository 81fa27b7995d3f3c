/*
 * Shows a loaded raster image through the tiled base painter and lets the user drop pins on it.
 * Each left click in pin mode asks for the geographic coordinates of the clicked image pixel. The
 * third pin builds a three-point calibration and offers to save the map as a .tmap file through
 * ProgressForm. The pin list drives repainting and the floating PointsForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GALVETIX.MapCalibrator.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    /// <summary>
    /// Used to calibrate image.
    /// </summary>
    public partial class ImagePaintControl : BasePaintControl
    {
        /// <summary>
        /// Temporary calibration.
        /// </summary>
        private ICalibration m_calibr;
        /// <summary>
        /// The pins that are pinned to the image.
        /// </summary>
        private readonly BindingList<GeoPixelAssoc> m_points = new BindingList<GeoPixelAssoc>();

        private PointsForm m_pointsForm;
        private bool m_chkPinState;
        protected Image m_img;
        private bool m_formVisible;

        public ImagePaintControl()
        {
            InitializeComponent();
            m_noImageText = "No Image";
            // Any add, remove or clear of pins repaints, so the pin markers always match the list.
            m_points.ListChanged += m_points_ListChanged;
        }

        private void m_points_ListChanged(object sender, ListChangedEventArgs e)
        {
            Invalidate();
        }

        public override ICalibration Calibration { get { return m_calibr; } }

        public PointsForm PointsForm
        {
            get
            {
                if (m_pointsForm == null || m_pointsForm.IsDisposed)
                {
                    // Owner ties the floating list to this control's form so it stays above it;
                    // Opacity 0.8 leaves the image partly visible behind it.
                    m_pointsForm = new PointsForm { Opacity = 0.8, Owner = FindForm() };
                    m_pointsForm.FormClosed += m_pointsForm_FormClosed;
                }
                return m_pointsForm;
            }
        }

        public event EventHandler<FormClosedEventArgs> PointsFormClosed;

        private void m_pointsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The handler is detached because the next PointsForm access builds a new form once
            // this one is disposed.
            m_pointsForm.FormClosed -= m_pointsForm_FormClosed;
            if (PointsFormClosed != null)
                PointsFormClosed(sender, e);
        }

        public bool ChkPinState
        {
            get { return m_chkPinState; }
            set { m_chkPinState = value; }
        }

        public Image Image { get { return m_img; } }

        public void SetImage(Image img)
        {
            // Cached tiles and pins belong to the previous image, and the calibration is dropped,
            // so Calibration returns null until three new pins are placed.
            clearCache();
            m_points.Clear();
            m_calibr = null;
            m_img = img;
            if (m_img != null)
            {
                lock (m_img)
                {
                    var tilescount = ImageHelper.GetTilesCount(m_img.Size, m_scale);
                    m_xTilesCount = tilescount.Width;
                    m_yTilesCount = tilescount.Height;
                }
                m_isLoaded = true;
                Overview();
            }
        }

        public void SetPointsFormVisible(bool value)
        {
            m_formVisible = value;
            PointsForm.Visible = value;
        }

        protected override Bitmap getTile(int x, int y)
        {
            Bitmap tile = new Bitmap(ImageHelper.C_TILE_SIZE, ImageHelper.C_TILE_SIZE);
            using (Graphics g = Graphics.FromImage(tile))
            {
                // The source rectangle is the tile scaled by m_scale. With tile size T and scale
                // 2, tile (1,0) copies the image span from 2T to 4T into a T-pixel bitmap, so
                // larger scales show more image per tile.
                lock (m_img)
                    g.DrawImage(m_img,
                        new Rectangle(0, 0, ImageHelper.C_TILE_SIZE, ImageHelper.C_TILE_SIZE),
                        new Rectangle((int)(x * ImageHelper.C_TILE_SIZE * m_scale), (int)(y * ImageHelper.C_TILE_SIZE * m_scale),
                            (int)(ImageHelper.C_TILE_SIZE * m_scale), (int)(ImageHelper.C_TILE_SIZE * m_scale)), GraphicsUnit.Pixel);
            }
            return tile;
        }

        protected override void calculateTilesCount()
        {
            lock (m_img)
            {
                // The counts round up so partial tiles at the right and bottom edges are kept;
                // e.g. an image 2.5 tiles wide at scale 1 needs 3 columns.
                m_xTilesCount = (int)Math.Ceiling(m_img.Width / (double)ImageHelper.C_TILE_SIZE / m_scale);
                m_yTilesCount = (int)Math.Ceiling(m_img.Height / (double)ImageHelper.C_TILE_SIZE / m_scale);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nearest-neighbour sampling keeps scaled image pixels blocky while the base draws
            // tiles; high-quality smoothing is then turned on for the pin icons.
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            foreach (var point in m_points)
            {
                Point p = GetPixelOnScreen(new Point(point.Pixel.X, point.Pixel.Y));
                // The 64×64 icon is shifted 32 left and 58 up, so the point 58 pixels down and
                // centred in the icon lands on the pinned pixel.
                e.Graphics.DrawImage(Properties.Images.Pin, new Rectangle(p.X - 32, p.Y - 58, 64, 64));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_isLoaded && ChkPinState && e.Button == MouseButtons.Left)
            {
                using (var convertForm = new EnterCoordinatesForm())
                {
                    // The click is stored in image pixels, not screen pixels, so pins stay on the
                    // same spot across zoom and pan.
                    convertForm.CalibrationPoint = GetMapPixelFromScreen(e.Location);
                    if (convertForm.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            m_points.Add(new GeoPixelAssoc(convertForm.CalibrationPoint, convertForm.GeoPoint));
                            PointsForm.Points = m_points;
                            Invalidate();
                            // Only the third pin triggers saving; saveMap clears the list
                            // afterward, so the next pin starts a new set.
                            if (m_points.Count == 3)
                            {
                                saveMap();
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure while building or saving a full set discards every pin; a
                            // failure with fewer pins keeps them.
                            if (m_points.Count >= 3)
                            {
                                m_points.Clear();
                            }
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        public override void Overview()
        {
            m_topLeftPoint = Point.Empty;
            m_scale = 1;
            makeNewImage();
        }

        public event EventHandler SaveCompleted;

        private void saveMap()
        {
            var pixgeo = m_points.ToArray();
            // Pins are used in the order they were placed.
            m_calibr = new _3PointsCalibration(pixgeo[0].Pixel, pixgeo[1].Pixel, pixgeo[2].Pixel,
                pixgeo[0].GeoPoint, pixgeo[1].GeoPoint, pixgeo[2].GeoPoint);
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                dlgSave.Filter = "*.tmap|*.tmap";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    ProgressForm pf = new ProgressForm(Image, m_calibr, dlgSave.FileName);
                    pf.ShowDialog();

                    SaveCompleted?.Invoke(this, EventArgs.Empty);
                }
                // Pins are cleared even when the save dialog is cancelled, while m_calibr keeps
                // the calibration just built.
                m_points.Clear();
            }
        }
    }
}
