/*
 * Shows a pre-tiled map described by a TrbomapDescriptor and loads each tile as a PNG from a
 * folder per scale beside the descriptor's file. Scales halve from MinScale down to MaxScale, and
 * m_scaleToZoom maps each scale to a zoom level starting at 1; Zoom and MaxZoom read that table.
 * Mouse presses go first to MapMouseDown handlers, and only unhandled ones reach the base
 * handling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    /// <summary>
    /// Used as a container for ralrenex maps.
    /// </summary>
    public partial class MapPaintControl : BasePaintControl
    {
        public MapPaintControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.Selectable, true);
        }

        private readonly Dictionary<double, int> m_scaleToZoom = new Dictionary<double, int>();

        public void LoadTRBOmap(TrbomapDescriptor descr)
        {
            clearCache();
            m_ralnenexDescriptor = descr;
            m_scaleToZoom.Clear();
            // The level count is the number of halvings plus one: MinScale 8 and MaxScale 1 give
            // log2(8) = 3, so 4 levels mapping 8→1, 4→2, 2→3, 1→4. Convert.ToInt32 rounds, so a
            // ratio that is not a power of two still gives a whole count.
            int levels = 1 + Convert.ToInt32(Math.Log(m_ralnenexDescriptor.MinScale / m_ralnenexDescriptor.MaxScale, 2));
            var scale = m_ralnenexDescriptor.MinScale;
            for (var i = 1; i <= levels; i++)
            {
                // The keys are exact doubles produced by repeated halving, so Zoom's getter finds
                // m_scale only when it equals one of these values.
                m_scaleToZoom[scale] = i;
                scale /= 2;
            }
            m_isLoaded = true;
            Overview();
        }

        private Bitmap m_errorBmp;

        private Bitmap getErrorBmp()
        {
            // Built once and then returned for every missing tile.
            if (m_errorBmp == null)
            {
                m_errorBmp = new Bitmap(ImageHelper.C_TILE_SIZE, ImageHelper.C_TILE_SIZE);
                using (var g = Graphics.FromImage(m_errorBmp))
                {
                    g.Clear(Color.Black);
                    TextRenderer.DrawText(g, "Image not found", SystemFonts.StatusFont,
                        new Rectangle(0, 0, m_errorBmp.Width, m_errorBmp.Height), Color.White,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            return m_errorBmp;
        }

        private TrbomapDescriptor m_ralnenexDescriptor;

        public virtual void SetCenter(GeoPoint geo)
        {
            var p = m_ralnenexDescriptor.Calibration.ConvertFromGeo(geo.Latitude, geo.Longitude);
            // The geo point becomes full-resolution image pixels and is divided down to the
            // current scale; e.g. pixel X 1000 at scale 2 gives 500, and in an 800-wide control
            // the top-left X becomes 400 − 500 = −100, centring the point.
            p.X = (int)(p.X / m_scale);
            p.Y = (int)(p.Y / m_scale);
            Point middle = new Point(Width / 2, Height / 2);

            m_topLeftPoint.X = middle.X - p.X;
            m_topLeftPoint.Y = middle.Y - p.Y;
            makeNewImage();
        }

        public virtual void ZoomToMax(GeoPoint geo)
        {
            // MaxScale is the most detailed level; ZoomIn stops there.
            m_scale = m_ralnenexDescriptor.MaxScale;
            SetCenter(geo);
        }

        public override void Overview()
        {
            if (!m_isLoaded)
                return;
            m_scale = m_ralnenexDescriptor.MinScale;
            m_topLeftPoint = Point.Empty;
            makeNewImage();
        }

        /// <summary>
        /// Gets or sets scale property.
        /// </summary>
        public override double Scale
        {
            get
            {
                return base.Scale;
            }
            set
            {
                if (base.Scale == value)
                    return;
                // Nothing changes until a descriptor has been loaded.
                if (m_ralnenexDescriptor == null)
                    return;
                if (m_ralnenexDescriptor.MinScale < value)
                    m_scale = m_ralnenexDescriptor.MinScale;
                base.Scale = value;
            }
        }

        /// <summary>
        /// Gets minimum zoom level
        /// </summary>
        public int MinZoom
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets maximum zoom level
        /// </summary>
        public int MaxZoom
        {
            get { return m_scaleToZoom.Max(v => v.Value); }
        }

        /// <summary>
        /// Gets or sets current zoom level
        /// </summary>
        public int Zoom
        {
            get
            {
                return m_scaleToZoom[m_scale];
            }

            set
            {
                // First throws InvalidOperationException when no level has that number, e.g. a
                // value outside 1..MaxZoom.
                var scaleKey = m_scaleToZoom.First(kv => kv.Value == value);
                Scale = scaleKey.Key;
            }
        }

        public override void ZoomIn(Point point)
        {
            if (!m_isLoaded)
                return;
            if (m_scale == m_ralnenexDescriptor.MaxScale)
                return;
            base.ZoomIn(point);
        }

        public override void ZoomOut(Point point)
        {
            if (!m_isLoaded)
                return;
            if (m_scale == m_ralnenexDescriptor.MinScale)
                return;
            base.ZoomOut(point);
        }

        protected override Bitmap getTile(int x, int y)
        {
            // Tiles live at descriptor folder/scale/x/y.png; commas in the scale text become dots,
            // so a culture with a decimal comma still finds folders named like 0.5.
            var fullPath = Path.Combine(Path.GetDirectoryName(m_ralnenexDescriptor.Filename),
                m_scale.ToString().Replace(',', '.'),
                x.ToString(),
                y.ToString() + ".png");
            if (!File.Exists(fullPath))
            {
                return getErrorBmp();
            }

            return new Bitmap(fullPath);
        }

        protected override void calculateTilesCount()
        {
            // Rounding up keeps the partial tiles at the right and bottom edges.
            m_xTilesCount = (int)Math.Ceiling(m_ralnenexDescriptor.ImageSize.Width / (double)ImageHelper.C_TILE_SIZE / m_scale);
            m_yTilesCount = (int)Math.Ceiling(m_ralnenexDescriptor.ImageSize.Height / (double)ImageHelper.C_TILE_SIZE / m_scale);
        }

        public event EventHandler<MapMouseEventArgs> MapMouseDown;

        private void OnMapMouseDown(MapMouseEventArgs e) { MapMouseDown?.Invoke(this, e); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Both positions are recorded for every press, even ones a MapMouseDown handler marks
            // as handled.
            m_prevPoint = e.Location;
            m_downPoint = e.Location;
            var args = new MapMouseEventArgs(e);
            OnMapMouseDown(args);
            if (!args.Handled)
                base.OnMouseDown(e);
        }

        public override ICalibration Calibration { get { return m_ralnenexDescriptor.Calibration; } }

        public Rectangle PaintBounds
        {
            get
            {
                // The size is the full image divided by the scale, giving the map's on-screen
                // extent from the current top-left offset.
                return new Rectangle
                {
                    Location = m_topLeftPoint,
                    Size = new Size((int)(m_ralnenexDescriptor.ImageSize.Width / Scale), (int)(m_ralnenexDescriptor.ImageSize.Height / Scale))
                };
            }
        }
    }
}
