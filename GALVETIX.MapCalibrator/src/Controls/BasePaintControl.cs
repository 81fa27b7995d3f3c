using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    /// <summary>
    /// Shared base of the image and map views. The picture is drawn in tiles of
    /// ImageHelper.C_TILE_SIZE screen pixels, each covering C_TILE_SIZE * m_scale picture pixels,
    /// with the picture's origin at m_topLeftPoint on screen. Dragging with the left button pans;
    /// zooming halves or doubles the scale around a screen point. Tiles are cached by ImageKey.
    /// </summary>
    public abstract class BasePaintControl : UserControl
    {
        private readonly Dictionary<ImageKey, Bitmap> m_cache = new Dictionary<ImageKey, Bitmap>();

        protected string m_noImageText = "No Map";
        protected bool m_isLoaded;
        /// <summary>
        /// Picture pixels per screen pixel: 1 is full size, 2 half size.
        /// </summary>
        protected double m_scale = 1;
        protected int m_xTilesCount;
        protected int m_yTilesCount;
        protected Point m_topLeftPoint;
        protected Point m_prevPoint;
        protected Point m_downPoint;

        protected BasePaintControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// Converts between picture pixels and latitude and longitude; null while there is none.
        /// </summary>
        public abstract ICalibration Calibration { get; }

        /// <summary>
        /// Raised on every mouse move with the location given as the picture pixel under the cursor.
        /// </summary>
        public event MouseEventHandler MouseMoveCustom;

        /// <summary>
        /// Screen position of the picture's top-left corner.
        /// </summary>
        public Point Point
        {
            get { return m_topLeftPoint; }
            set
            {
                m_topLeftPoint = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the scale; setting it keeps the picture pixel at the control's centre in place.
        /// </summary>
        public virtual double Scale
        {
            get { return m_scale; }
            set { zoomAt(new Point(Width / 2, Height / 2), value); }
        }

        public abstract void Overview();

        public virtual void ZoomIn(Point point)
        {
            zoomAt(point, m_scale / 2);
        }

        public virtual void ZoomOut(Point point)
        {
            zoomAt(point, m_scale * 2);
        }

        private void zoomAt(Point screen, double scale)
        {
            var pixel = GetMapPixelFromScreen(screen);
            m_scale = scale;
            m_topLeftPoint = new Point(screen.X - (int)(pixel.X / m_scale), screen.Y - (int)(pixel.Y / m_scale));
            makeNewImage();
        }

        public Point GetMapPixelFromScreen(Point screen)
        {
            return new Point((int)((screen.X - m_topLeftPoint.X) * m_scale), (int)((screen.Y - m_topLeftPoint.Y) * m_scale));
        }

        public Point GetPixelOnScreen(Point pixel)
        {
            return new Point((int)(pixel.X / m_scale) + m_topLeftPoint.X, (int)(pixel.Y / m_scale) + m_topLeftPoint.Y);
        }

        protected abstract Bitmap getTile(int x, int y);

        protected abstract void calculateTilesCount();

        protected void clearCache()
        {
            m_cache.Clear();
        }

        /// <summary>
        /// Recounts the tiles for the current scale and repaints.
        /// </summary>
        protected void makeNewImage()
        {
            if (!m_isLoaded)
                return;
            calculateTilesCount();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_isLoaded)
            {
                TextRenderer.DrawText(e.Graphics, m_noImageText, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }

            int size = ImageHelper.C_TILE_SIZE;
            int lastX = Math.Min(m_xTilesCount - 1, (Width - m_topLeftPoint.X) / size);
            int lastY = Math.Min(m_yTilesCount - 1, (Height - m_topLeftPoint.Y) / size);
            for (int y = Math.Max(0, -m_topLeftPoint.Y / size); y <= lastY; y++)
                for (int x = Math.Max(0, -m_topLeftPoint.X / size); x <= lastX; x++)
                {
                    var key = new ImageKey(x, y, m_scale);
                    Bitmap tile;
                    if (!m_cache.TryGetValue(key, out tile))
                        m_cache[key] = tile = getTile(x, y);
                    e.Graphics.DrawImage(tile, m_topLeftPoint.X + x * size, m_topLeftPoint.Y + y * size, size, size);
                }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_prevPoint = e.Location;
            m_downPoint = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_isLoaded && e.Button == MouseButtons.Left)
            {
                m_topLeftPoint.Offset(e.X - m_prevPoint.X, e.Y - m_prevPoint.Y);
                m_prevPoint = e.Location;
                Invalidate();
            }
            var pixel = GetMapPixelFromScreen(e.Location);
            MouseMoveCustom?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, pixel.X, pixel.Y, e.Delta));
        }
    }
}
