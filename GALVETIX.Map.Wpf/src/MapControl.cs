/*
 * Hosts an interactive map inside a WPF control whose template supplies a Canvas named "root".
 * Drawing goes through MapRender.RenderMap on every render pass. Mouse input is turned into
 * panning, box zoom, wheel zoom, odometer points and cursor coordinate text, all driven by one
 * mode field that also sets the cursor. A print request only raises a flag. The next render clears
 * it and then queues a dialog that captures the control's screen pixels and prints them rotated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GALVETIX.Map.Wpf.Engine;
using System.Windows.Media.Imaging;
using GALVETIX.Map.Common.Geometric;
using System.Runtime.InteropServices;

namespace GALVETIX.Map.Wpf
{
    /// <summary>
    /// Drawing is delegated to MapRender. Mouse input becomes panning, box zoom and odometer
    /// points. Printing is only requested through SetPrint and is carried out after the next
    /// render.
    /// </summary>
    public class MapControl : Control
    {
        /// <summary>
        /// Template part found in OnApplyTemplate; passed to RenderMap and moved by
        /// SetPositionCanvas.
        /// </summary>
        private Canvas root;
        public MapRender Map { get; private set; }
        /// <summary>
        /// Set by SetPrint and read and cleared in OnRender, so each request yields at most one
        /// dialog.
        /// </summary>
        private bool print = false;
        /// <summary>
        /// Held in screen coordinates: the pan anchor in Move mode and the box corner in Select
        /// mode.
        /// </summary>
        private Point m_moveStartPoint = new Point(0, 0);
        private bool m_isOdometerSetPoint = false;
        private MouseMoveMode m_moveMode = MouseMoveMode.None;
        private int indexZoom = 1;
        /// <summary>
        /// Running sum of every finish minus start offset passed to SetPositionCanvas; returned by
        /// GetCoefTranslate.
        /// </summary>
        private double resTranslateX;
        private double resTranslateY;
        private Point StartPoint;

        private enum MouseMoveMode : int
        {
            None = 0,
            Move = 1,
            Select = 2
        }

        static MapControl()
        {
            // Makes the control take its template from the default style keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MapControl), new FrameworkPropertyMetadata(typeof(MapControl)));
        }

        public MapControl()
        {
            MinHeight = 100;
            MinWidth = 100;
            ClipToBounds = true;
            UseLayoutRounding = true;

            // The renderer keeps a reference to this control.
            Map = new MapRender(this);

            AllowMouseToMoveMap = true;

            // Null turns off the cursor coordinate text in setGeoPoinLocationText.
            CursorLocationControl = null;
        }

        public object CursorLocationControl { get; set; }

        public override void OnApplyTemplate()
        {
            root = Template.FindName("root", this) as Canvas;
        }

        public void SetPrint()
        {
            print = true;
        }

        [DllImport("gdi32.dll", EntryPoint = "SelectObject", SetLastError = true, ExactSpelling = true)]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", SetLastError = true)]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "CreateBitmap")]
        private static extern IntPtr CreateBitmap(int nWidth, int nHeight, uint cPlanes, uint cBitsPerPel, IntPtr lpvBits);

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Raster operation codes for BitBlt; only SRCCOPY is passed in this class.
        /// </summary>
        private enum TernaryRasterOperations : uint
        {
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            SRCERASE = 0x00440328,
            NOTSRCCOPY = 0x00330008,
            NOTSRCERASE = 0x001100A6,
            MERGECOPY = 0x00C000CA,
            MERGEPAINT = 0x00BB0226,
            PATCOPY = 0x00F00021,
            PATPAINT = 0x00FB0A09,
            PATINVERT = 0x005A0049,
            DSTINVERT = 0x00550009,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062
        }

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);

        /// <summary>
        /// Copies a region of the desktop into a WPF bitmap through GDI. A memory DC is given a
        /// virtual-screen-sized bitmap, BitBlt copies area.Width by area.Height pixels from area.X,
        /// area.Y into its top-left corner, and the old object is selected back before the bitmap
        /// is converted. The GDI bitmap, desktop DC and memory DC are then freed.
        /// </summary>
        private BitmapSource Capture(Rect area)
        {
            // Get Sources
            var hDesktop = GetDC(IntPtr.Zero);
            var hource = CreateCompatibleDC(hDesktop);
            // The bitmap spans the whole virtual screen, so the converted image keeps that size;
            // only its top-left area.Width by area.Height block holds copied pixels.
            var hbitmap = CreateCompatibleBitmap(hDesktop, (int)SystemParameters.VirtualScreenWidth, (int)SystemParameters.VirtualScreenHeight);
            var hOld = SelectObject(hource, hbitmap);
            BitBlt(hource, 0, 0, (int)area.Width, (int)area.Height, hDesktop, (int)area.X, (int)area.Y, TernaryRasterOperations.SRCCOPY);
            SelectObject(hource, hOld);

            BitmapSource newScreen = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(hbitmap);
            ReleaseDC(IntPtr.Zero, hDesktop);
            DeleteDC(hource);
            return newScreen;
        }

        /// <summary>
        /// Yields startPoint (width, 0) and endPoint (width, height). Only startPoint is used, as
        /// the shift that puts the 90-degree rotated image back onto the page.
        /// </summary>
        private void CalculateStartAndEndPoint(out Point startPoint, out Point endPoint, double width, double height)
        {
            startPoint = new Point();
            endPoint = new Point();
            endPoint.Y = height;
            startPoint.X = width;
            endPoint.X = width;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                if (Map != null)
                {
                    Map.RenderMap(drawingContext, root);
                }

                if (print == true)
                {
                    // Cleared before the dialog, whether it is later confirmed or cancelled.
                    print = false;
                    // The modal dialog is shown after the render pass.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                    try
                    {
                    PrintDialog dialog = new PrintDialog();
                    var dialogResult = dialog.ShowDialog();
                    if (dialogResult.HasValue && dialogResult.Value)
                    {
                        DrawingVisual drawingVisual = new DrawingVisual();
                        Point startPoint, endPoint;
                        using (var printContext = drawingVisual.RenderOpen())
                        {                           
                            // The rectangle runs from the control's top-left to bottom-right
                            // corner in screen pixels, so the copy shows what is on screen over
                            // the control, including any window covering it.
                            var screen = Capture(new Rect(PointToScreen(new Point(0, 0)), PointToScreen(new Point(ActualWidth, ActualHeight))));
                            CalculateStartAndEndPoint(out startPoint, out endPoint, dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
                            
                            printContext.PushTransform(new TranslateTransform(startPoint.X, startPoint.Y));
                            // Pushed after the translate, so it applies first: an image point (x,
                            // y) lands at (PrintableAreaWidth - y, x). With a printable width of
                            // 800, the image origin goes to (800, 0) and the image runs down the
                            // page.
                            printContext.PushTransform(new RotateTransform(90));
                            
                            printContext.DrawImage(screen, new Rect { Width = screen.Width, Height = screen.Height });
                        }
                        dialog.PrintVisual(drawingVisual, "My Image");
                    }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            Map.OnException(ex);
                        }
                        catch { }
                    }
                    }));
                }
            }
            catch(Exception e)
            {
                try
                {
                    // Render errors go to the map's handler; a failure inside that handler is
                    // swallowed so rendering does not throw.
                    Map.OnException(e);
                }
                catch { }
            }
        }


        /// <summary>
        /// Allows a left-button drag to pan; it is set to true in the constructor.
        /// </summary>
        public bool AllowMouseToMoveMap { get; set; }

        /// <summary>
        /// Whether the right button (alone or with the left one) draws a box to zoom into; on by
        /// default.
        /// </summary>
        public bool AllowMouseToSelect { get; set; } = true;

        /// <summary>
        /// Raised before and after each zoom, so overlays can drop and rebuild what they placed at
        /// the old scale.
        /// </summary>
        public event EventHandler ZoomHappened;

        /// <summary>
        /// Raised through OnZoomEnded, which only classes in this assembly can call.
        /// </summary>
        public event EventHandler ZoomEnded;

        internal void OnZoomHappened()
        {
            ZoomHappened?.Invoke(this, EventArgs.Empty);
        }

        internal void OnZoomEnded()
        {
            ZoomEnded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shifts the root canvas by finish minus start and adds that shift to the running offset.
        /// All four branches reduce to resTranslateX += finish.X - start.X and the same for Y. For
        /// example, start (10, 10) and finish (30, 5) add 20 and -5. Nothing happens, and nothing
        /// accumulates, while root has no children.
        /// </summary>
        public void SetPositionCanvas(Point start, Point finish)
        {
            if (root.Children.Count > 0)
            {
                TransformGroup transformGroup = new TransformGroup();
                if (start.X > finish.X)
                {
                    resTranslateX -= (start.X - finish.X);
                    if (start.Y > finish.Y)
                    {
                        resTranslateY -= (start.Y - finish.Y);
                        transformGroup.Children.Add(new TranslateTransform((resTranslateX), (resTranslateY)));
                    }
                    else
                    {
                        resTranslateY += (finish.Y - start.Y);
                        transformGroup.Children.Add(new TranslateTransform((resTranslateX), (resTranslateY)));
                    }
                }
                else
                {
                    resTranslateX += (finish.X - start.X);
                    if (start.Y > finish.Y)
                    {
                        resTranslateY -= (start.Y - finish.Y);
                        transformGroup.Children.Add(new TranslateTransform((resTranslateX), (resTranslateY)));
                    }
                    else
                    {
                        resTranslateY += (finish.Y - start.Y);
                        transformGroup.Children.Add(new TranslateTransform((resTranslateX), (resTranslateY)));
                    }
                }
                // A new group with one translate replaces any RenderTransform root had before.
                root.RenderTransform = transformGroup;
            }
        }


        /// <summary>
        /// Left press with the right button already held starts a box zoom; otherwise it starts a
        /// pan if allowed. The anchor is saved in screen coordinates so later moves can be measured
        /// from it.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (!e.Handled)
            {
                StartPoint = e.GetPosition(this);

                if (checkSelectModeKey(e))
                {
                    startSelectMode(e);
                }
                else if (AllowMouseToMoveMap == true)
                {
                    m_moveStartPoint = this.PointToScreen(e.GetPosition(this));
                    setMouseMode(MouseMoveMode.Move);
                }

                m_isOdometerSetPoint = true;
            }
            base.OnMouseLeftButtonDown(e);
        }


        /// <summary>
        /// True only when box zoom is allowed and the right button is down. It also keeps Select
        /// mode alive in OnMouseMove, so a box lasts only while the right button is held.
        /// </summary>
        private bool checkSelectModeKey(MouseEventArgs e)
        {
            if (AllowMouseToSelect && e.RightButton == MouseButtonState.Pressed)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a new two-element array: accumulated X offset, then Y offset.
        /// </summary>
        public double[] GetCoefTranslate()
        {
            return new double[2] { resTranslateX, resTranslateY };
        }

        /// <summary>
        /// Release while a box is open finishes the zoom. Any other release adds the release
        /// position, converted to geographic coordinates, to the odometer and clears the pan state.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (!e.Handled)
            {
                if (m_moveMode == MouseMoveMode.Select)
                {
                    endSelectMode(e);
                }
                else
                {

                    var mouseMovePoint = e.GetPosition(this);

                    Map.Odometer.AddPoint(Map.PointToGeo(mouseMovePoint.X, mouseMovePoint.Y));

                    setMouseMode(MouseMoveMode.None);
                    m_moveStartPoint = new Point(0, 0);
                }
            }
            base.OnMouseLeftButtonUp(e);
        }

        /// <summary>
        /// A right press starts a box zoom when allowed. In odometer mode it also removes the last
        /// odometer point, whether or not a box was started.
        /// </summary>
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            if (!e.Handled && AllowMouseToSelect)
            {
                startSelectMode(e);
            }

            if (Map.IsOdometerMode)
            {
                Map.Odometer.RemoveLastPoint();
            }

            base.OnMouseRightButtonDown(e);
        }

        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            if (!e.Handled && m_moveMode == MouseMoveMode.Select)
            {
                endSelectMode(e);
            }
            base.OnMouseRightButtonUp(e);
        }

        private void startSelectMode(MouseButtonEventArgs e)
        {
            m_moveStartPoint = this.PointToScreen(e.GetPosition(this));
            setMouseMode(MouseMoveMode.Select);
        }

        /// <summary>
        /// Zooms to the dragged box only if it spans more than 20 screen pixels on at least one
        /// axis. The zoom step is log2 of the smaller ratio of control size to box size, truncated
        /// when added to the zoom. A 800x600 control and a 200x100 box give ratios 4 and 6, so
        /// log2(4) = 2 and the map zooms in two steps, centred on the box centre.
        /// </summary>
        private void endSelectMode(MouseButtonEventArgs e)
        {
            var pEndInScreen = e.GetPosition(this);
            var pEnd = this.PointToScreen(pEndInScreen);
            if (Math.Abs(m_moveStartPoint.X - pEnd.X) > 20 || Math.Abs(m_moveStartPoint.Y - pEnd.Y) > 20)
            {
                Rect rect = new Rect(
                    this.PointFromScreen(new Point(Math.Min(m_moveStartPoint.X, pEnd.X), Math.Min(m_moveStartPoint.Y, pEnd.Y))),
                    new Size(Math.Abs(m_moveStartPoint.X - pEnd.X), Math.Abs(m_moveStartPoint.Y - pEnd.Y)));

                var lon = rect.X + rect.Width / 2.0;
                var lat = rect.Y + rect.Height / 2.0;

                var p = Map.PointToGeo(lon, lat);
                if (p.IsDefined)
                {
                    var deltaZoom = Math.Log(Math.Min(
                        ActualWidth / rect.Width,
                        ActualHeight / rect.Height), 2);
                    Map.SetPosition((int)(Map.Zoom + deltaZoom), p.Latitude, p.Longitude);
                }
            }

            // The box outline is cleared and redrawn away even when the drag was too small or the
            // centre had no geographic point.
            Map.ZoomRect = new Rect();
            InvalidateVisual();
        }

        /// <summary>
        /// Ends a pan or box selection that the mouse started, so the caller can take over the
        /// drag.
        /// </summary>
        public void SetNormalMouseMode()
        {
            setMouseMode(MouseMoveMode.None);
            m_moveStartPoint = new Point(0, 0);
        }

        /// <summary>
        /// Keeps the cursor in step with the mode: ScrollAll for panning, a cross for box
        /// selection, and null for the inherited cursor.
        /// </summary>
        private void setMouseMode(MouseMoveMode mode)
        {
            switch (mode)
            {
                case MouseMoveMode.None:
                    this.Cursor = null;
                    break;
                case MouseMoveMode.Move:
                    this.Cursor = Cursors.ScrollAll;
                    break;
                case MouseMoveMode.Select:
                    this.Cursor = Cursors.Cross;
                    break;
            }
            m_moveMode = mode;
        }

        /// <summary>
        /// Drops a stale mode first: a pan whose left button is up, or a box whose right button is
        /// up. A pan then moves the map by the screen-pixel change since the last event, truncated
        /// to integers. A box has its outline rebuilt from the stored corner to the pointer. Any
        /// error resets the mode without touching the cursor and is passed to the map's handler.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            var mouseMovePoint = e.GetPosition(this);
            try
            {
                m_isOdometerSetPoint = false;
                bool isLeftButtonDone = e.LeftButton == MouseButtonState.Pressed;

                if (m_moveMode == MouseMoveMode.Move && !isLeftButtonDone)
                {
                    setMouseMode(MouseMoveMode.None);
                }

                if (m_moveMode == MouseMoveMode.Select && checkSelectModeKey(e) == false)
                {
                    setMouseMode(MouseMoveMode.None);
                }

                if (m_moveMode == MouseMoveMode.Move)
                {
                    var pLocalInScreen = this.PointToScreen(mouseMovePoint);
                    Map.MoveMap((int)(pLocalInScreen.X - m_moveStartPoint.X), (int)(pLocalInScreen.Y - m_moveStartPoint.Y));
                    // The anchor moves to the current point, so each MoveMap call gets only the
                    // step since the previous event.
                    m_moveStartPoint = pLocalInScreen;
                }
                else
                {
                    if (m_moveMode == MouseMoveMode.Select)
                    {
                        // Rect(Point, Point) orders the corners, so dragging up or to the left
                        // still gives a positive width and height.
                        Map.ZoomRect = new Rect(
                            this.PointFromScreen(m_moveStartPoint),
                            mouseMovePoint);
                        InvalidateVisual();
                    }
                    else
                    {
                        base.OnMouseMove(e);
                    }
                }

                setGeoPoinLocationText((int)mouseMovePoint.X, (int)mouseMovePoint.Y);
            }
            catch (Exception ex)
            {
                m_moveMode = MouseMoveMode.None;
                Map.OnException(ex);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // Each wheel event changes the zoom by exactly one step, in or out, centred on the
            // pointer, whatever the size of Delta.
            var amplitude = e.Delta >= 0 ? 1 : -1;
            var centerPoint = e.GetPosition(this);
            Map.ZoomToXY(Map.Zoom + amplitude, (int)centerPoint.X, (int)centerPoint.Y);

            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Shows the pointer's geographic position in CursorLocationControl, formatted by
        /// CoordinatesBuilder. Only ContentControl and TextBlock targets are written; any other
        /// type is silently skipped.
        /// </summary>
        protected void setGeoPoinLocationText(int x, int y)
        {
            if (CursorLocationControl == null)
            {
                return;
            }

            var geoPoint = Map.PointToGeo(x, y);

            var controlText = CursorLocationControl as ContentControl;
            if (controlText != null)
            {
                controlText.Content = Map.CoordinatesBuilder.GetText(geoPoint.Latitude, geoPoint.Longitude);
                return;
            }

            var textBlock = CursorLocationControl as TextBlock;
            if (textBlock != null)
            {
                textBlock.Text = Map.CoordinatesBuilder.GetText(geoPoint.Latitude, geoPoint.Longitude);
                return;
            }
        }

        public void RemoveChild()
        {
            try
            {
                if(Map != null)
                {
                }
            }
            catch(Exception e)
            {
                try
                {
                    Map.OnException(e);
                }
                catch { }
            }
        }
    }
}
