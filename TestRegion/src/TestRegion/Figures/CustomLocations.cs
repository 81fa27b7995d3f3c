/*
 * Keeps a set of map routes and two point streams as WPF map overlay content, and repaints them on
 * every Draw call by projecting each latitude/longitude with MapRender.GeoToPoint, so the drawing
 * follows panning and zooming. Routes come in through AddFigure, or through AddPoint followed by
 * Create, and are held in three parallel places: m_fugires, the name-keyed figurePoints and the
 * per-frame geometry, all addressed by the figure index picked with Select. When DrawPoints is
 * set, sent points are drawn as circles. Otherwise received points are drawn as a line and, from
 * zoom 14, also as named Ellipse children of the canvas. Start turns the first selected route into
 * a timed path animation for a small dot, StartAnim runs it, and on completion Stop runs and
 * endAnimation is raised. Draw must run first, because it captures the canvas and renderer that
 * Start, CheckSetPoint and the point methods use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using GALVETIX.Map.Common;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf.Engine;
using TestRegion.Models;
using TestTools.Properties;

namespace TestRegion.Figures {
    /// <summary>
    /// Map overlay that the map engine calls through IMapCustomContent; it holds all route, point
    /// and animation state for one map.
    /// </summary>
    public class CustomLocations : IMapCustomContent {
        /// <summary>
        /// Outer dashed 40 px ring. The gotoPoint storyboard spins it and fades it out, and
        /// GotoPoint_Completed removes it from the canvas.
        /// </summary>
        private Ellipse ellipseFi = new Ellipse();

        /// <summary>
        /// Inner dashed 32 px ring, spun by gotoPoint in the direction opposite to ellipseFi.
        /// </summary>
        private Ellipse ellipseSe = new Ellipse();

        /// <summary>
        /// Storyboard that spins both rings and then fades them. Because its FillBehavior is Stop,
        /// the animated values fall back when it ends, which is why the completion handler takes
        /// the rings off the canvas.
        /// </summary>
        private Storyboard gotoPoint;

        /// <summary>
        /// Geo point of the first drag position. BeforMouseMove fills it only while both of its
        /// coordinates are still zero.
        /// </summary>
        private GeoPoint startPointMoveRegion = new GeoPoint(0, 0);

        /// <summary>
        /// Renderer captured on the first Draw together with root. CheckSetPoint, the zoom checks
        /// and AfterMouseMove read it, so calling them before any Draw fails on null.
        /// </summary>
        private MapRender m_mapRender = null;

        private readonly List<GeoPoint> temp_point = new List<GeoPoint>();

        /// <summary>
        /// Points of the route currently being built with AddPoint. Create copies them into a Road
        /// and then empties this list.
        /// </summary>
        private List<GeoPoint> m_points = new List<GeoPoint>();

        /// <summary>
        /// Screen-space polylines rebuilt from scratch on every Draw: saved routes first, then the
        /// route in progress. Select and Clear(index) check their index against its figure count.
        /// </summary>
        private PathGeometry geometry = new PathGeometry();

        /// <summary>
        /// Ellipse geometries drawn in the current frame. Draw empties the list at its start, and
        /// Edit toggles the radii of the ones that are not frozen.
        /// </summary>
        private readonly List<EllipseGeometry> ellipes = new List<EllipseGeometry>();

        private bool move;

        /// <summary>
        /// Set once ellipseByAnim has been added to the canvas and registered under "TestCar" in
        /// Start, so that happens only once per instance.
        /// </summary>
        private bool firstStart;

        /// <summary>
        /// Saved routes. The index of each one is the figure index used by Select, Start, GetPoint,
        /// GetFigurePoints and Clear(index).
        /// </summary>
        private List<IFigure> m_fugires = new List<IFigure>();

        /// <summary>
        /// Reused PathFigure for the route in progress. Draw refills its start point and segments
        /// each frame.
        /// </summary>
        private PathFigure figure = new PathFigure();

        /// <summary>
        /// 10 px black dot named "Car" that the path animations move. The Top and Left properties
        /// read and write its Canvas position.
        /// </summary>
        private Ellipse ellipseByAnim;

        /// <summary>
        /// Drives Canvas.Left along the X values of the route path. Start replaces its duration,
        /// ratios and path.
        /// </summary>
        private DoubleAnimationUsingPath pathAnimX = new DoubleAnimationUsingPath();

        /// <summary>
        /// Twin of pathAnimX for Canvas.Top. It always gets the same duration and ratios, so both
        /// axes finish together.
        /// </summary>
        private DoubleAnimationUsingPath pathAnimY = new DoubleAnimationUsingPath();

        /// <summary>
        /// Route points keyed by figure name. Start and ResultDistance pick an entry by the
        /// position of its key, which is expected to match the figure index in m_fugires.
        /// </summary>
        private Dictionary<string, List<GeoPoint>> figurePoints = new Dictionary<string, List<GeoPoint>>();

        /// <summary>
        /// Both gradient stops use the same color, so the route pen paints one uniform translucent
        /// color.
        /// </summary>
        private readonly LinearGradientBrush gradientBrush = new LinearGradientBrush(Color.FromArgb(150, 250, 70, 250),
            Color.FromArgb(150, 250, 70, 250), new Point(0.5, 0.0), new Point(0.5, 1.0));

        /// <summary>
        /// Canvas captured on the first Draw. Named Ellipse children for received points, the
        /// notice bubble and the animated dot all live on it.
        /// </summary>
        private Canvas root;

        /// <summary>
        /// Thin translucent blue outline shared by every point circle drawn through the
        /// DrawingContext.
        /// </summary>
        private Pen m_zoomPen;

        /// <summary>
        /// Toggled by Edit. While it is true, Draw skips the circles on the points of the route in
        /// progress.
        /// </summary>
        private bool edit;

        /// <summary>
        /// 8 px pen for saved routes and for the route in progress.
        /// </summary>
        private Pen penDrawing;

        /// <summary>
        /// True from the first AddPoint until a Create that has at least two points; exposed as
        /// IsEdit.
        /// </summary>
        private bool editMode;

        /// <summary>
        /// Selected figure indices, kept free of duplicates by Select. Start and ResultDistance use
        /// only its first entry.
        /// </summary>
        private List<int> select = new List<int>();

        /// <summary>
        /// 5 px DarkGreen pen for the received-point line. createBitmap uses it as well.
        /// </summary>
        private Pen m_redPen;

        /// <summary>
        /// Index of the highlighted point, or -1 for none. GetPointAnim sets it and
        /// CleaerSelectPoint resets it.
        /// </summary>
        private int IndexSelectPoint = -1;

        /// <summary>
        /// Chooses which stream Draw shows: true draws sent points as circles, false draws received
        /// points as a line with ellipses.
        /// </summary>
        private bool DrawPoints;

        /// <summary>
        /// Set back to true when the gotoPoint storyboard completes.
        /// </summary>
        private bool animStop = true;

        /// <summary>
        /// True between BeforMouseMove and AfterMouseMove. While it is set, Draw neither creates
        /// nor moves canvas ellipses for received points.
        /// </summary>
        private bool mouseMove;

        private List<GeoPoint[]> pathPoints = new List<GeoPoint[]>();

        /// <summary>
        /// Sent points, in order. GetSpeed reads the last two, and GetPointAnim returns them by
        /// index.
        /// </summary>
        private List<GeoPoint> PointsSend = new List<GeoPoint>();

        /// <summary>
        /// Received points. Each one is named with its list position at the time it was added, and
        /// that name becomes part of its canvas Ellipse name.
        /// </summary>
        private List<PointReceive> PointsReceave = new List<PointReceive>();

        /// <summary>
        /// Horizontal offset stored by SetPositionCanvas and returned by GetScale, together with
        /// resTranslateY.
        /// </summary>
        private double resTranslateX;

        private double resTranslateY;

        /// <summary>
        /// Raised after the route animation has completed and Stop has hidden and reset the dot.
        /// </summary>
        public event EventHandler<EventArgs> endAnimation;

        /// <summary>
        /// Builds the two target rings and their storyboard, the pens, the path animations and the
        /// hidden dot. Nothing is placed on a canvas yet, because the canvas only becomes known in
        /// Draw.
        /// </summary>
        public CustomLocations() {
            ellipseFi = new Ellipse {
                Width = 40,
                Height = 40,
                Visibility = Visibility.Visible,
                Name = "FirstEl",
                Fill = Brushes.Transparent,
                Stroke = Brushes.Black,
                StrokeThickness = 1.5,
                RenderTransformOrigin = new Point(0.5, 0.5),
                StrokeDashArray = new DoubleCollection() {10, 6},
                StrokeDashOffset = 0
            };
            // ellipseFi's group holds the scale first and the rotation second. The storyboard path
            // "Children[1]" depends on that order, so inserting another transform before the
            // rotation would retarget the animation.
            var transformCarsScaleFi = new ScaleTransform() {ScaleY = 1, ScaleX = 1};
            var transformCarsRotateFi = new RotateTransform() {Angle = 0};
            var transCar = new TransformGroup();
            transCar.Children.Add(transformCarsScaleFi);
            transCar.Children.Add(transformCarsRotateFi);
            ellipseFi.RenderTransform = transCar;
            ellipseSe = new Ellipse {
                Width = 32,
                Visibility = Visibility.Visible,
                Height = 32,
                Name = "SecondEl",
                Fill = Brushes.Transparent,
                Stroke = Brushes.Black,
                StrokeThickness = 1.5,
                RenderTransformOrigin = new Point(0.5, 0.5),
                StrokeDashArray = new DoubleCollection() {6, 4}
            };

            var transformCarsRotateSe = new RotateTransform();
            // Sets the starting angle of ellipseFi's rotation. The keyframes below start at 0
            // anyway, so while the storyboard runs that keyframe value is what shows.
            transformCarsRotateFi.Angle = 90;
            var transCarSe = new TransformGroup();

            transCar.Children.Add(transformCarsRotateSe);
            // ellipseSe gets a bare RotateTransform, so its animation can address the angle
            // directly through "(RenderTransform).(RotateTransform.Angle)".
            ellipseSe.RenderTransform = transformCarsRotateSe;

            /* Place 2 dots around target place */
            gotoPoint = new Storyboard {
                AutoReverse = false,
                SpeedRatio = 1.2,
                FillBehavior = FillBehavior.Stop,
            };
            // ellipseFi turns a full 0 to 360 degrees in the first second. With the storyboard's
            // SpeedRatio of 1.2 that takes about 0.83 s of real time.
            var doubleAnimationUsingKeyFramesFi = new DoubleAnimationUsingKeyFrames() {BeginTime = new TimeSpan?(TimeSpan.FromSeconds(0.0))};
            Storyboard.SetTarget(doubleAnimationUsingKeyFramesFi, ellipseFi);
            Storyboard.SetTargetProperty(doubleAnimationUsingKeyFramesFi, new PropertyPath("RenderTransform.Children[1].Angle"));
            var doubleKeyFrame1Fi = new SplineDoubleKeyFrame() {KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.0)), Value = 0.0 };
            var doubleKeyFrame2Fi = new SplineDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(1.0)), Value = 360 };
            doubleAnimationUsingKeyFramesFi.KeyFrames.Add(doubleKeyFrame1Fi);
            doubleAnimationUsingKeyFramesFi.KeyFrames.Add(doubleKeyFrame2Fi);
            // The fade starts at 0.9 s and its keyframe time counts from that start, so opacity
            // reaches 0 at 1.9 s of storyboard time, about 1.58 s of real time.
            var doubleAnimationOpaFi = new DoubleAnimationUsingKeyFrames() { BeginTime = new TimeSpan?(TimeSpan.FromSeconds(0.9)) };
            Storyboard.SetTarget(doubleAnimationOpaFi, ellipseFi);
            Storyboard.SetTargetProperty(doubleAnimationOpaFi, new PropertyPath((Object)Ellipse.OpacityProperty));

            var doubleKeyFrameOpaFi = new LinearDoubleKeyFrame() {KeyTime = TimeSpan.FromSeconds(1.0), Value = 0.0};

            doubleAnimationOpaFi.KeyFrames.Add(doubleKeyFrameOpaFi);

            // ellipseSe sweeps from 90 to -90 degrees, half a turn against ellipseFi's direction,
            // in the same one second.
            var doubleAnimationUsingKeyFramesSe = new DoubleAnimationUsingKeyFrames() {BeginTime = new TimeSpan?(TimeSpan.FromSeconds(0.0))};
            Storyboard.SetTarget(doubleAnimationUsingKeyFramesSe, ellipseSe);
            Storyboard.SetTargetProperty(doubleAnimationUsingKeyFramesSe, new PropertyPath("(RenderTransform).(RotateTransform.Angle)"));
            var doubleKeyFrame1Se = new SplineDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.0)), Value = 90.0 };
            var doubleKeyFrame2Se = new SplineDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(1.0)), Value = -90.0  };
            doubleAnimationUsingKeyFramesSe.KeyFrames.Add(doubleKeyFrame1Se);
            doubleAnimationUsingKeyFramesSe.KeyFrames.Add(doubleKeyFrame2Se);
            var doubleAnimationOpaSe = new DoubleAnimationUsingKeyFrames() { BeginTime = new TimeSpan?(TimeSpan.FromSeconds(0.9)) };
            Storyboard.SetTarget(doubleAnimationOpaSe, ellipseSe);
            Storyboard.SetTargetProperty(doubleAnimationOpaSe, new PropertyPath((Object)Ellipse.OpacityProperty));

            var doubleKeyFrameOpaSe = new LinearDoubleKeyFrame() { KeyTime = TimeSpan.FromSeconds(1.0), Value = 0.0 };

            doubleAnimationOpaSe.KeyFrames.Add(doubleKeyFrameOpaSe);

            gotoPoint.Children.Add(doubleAnimationUsingKeyFramesFi);
            gotoPoint.Children.Add(doubleAnimationUsingKeyFramesSe);
            gotoPoint.Children.Add(doubleAnimationOpaFi);
            gotoPoint.Children.Add(doubleAnimationOpaSe);

            // Completion is handled once for the whole storyboard, after the later of the two
            // fades.
            gotoPoint.Completed += GotoPoint_Completed;

            /* Pen use when draw route */
            m_zoomPen = new Pen(new SolidColorBrush(Color.FromArgb(100, 0, 0, 255)), 1);
            // Frozen pens cannot be changed afterwards, and WPF can share them without tracking
            // changes. The same applies to the two pens below.
            m_zoomPen.Freeze();

            m_redPen = new Pen(Brushes.DarkGreen, 5);
            m_redPen.Freeze();

            penDrawing = new Pen(gradientBrush, 8);
            penDrawing.Freeze();

            /* location animation (routing) */
            pathAnimX = new DoubleAnimationUsingPath {
                Duration = TimeSpan.FromSeconds(10),
                FillBehavior = FillBehavior.HoldEnd,
                AutoReverse = false,
                Source = PathAnimationSource.X,
                DecelerationRatio = 0.2
            };

            pathAnimY = new DoubleAnimationUsingPath {
                Duration = TimeSpan.FromSeconds(10),
                FillBehavior = FillBehavior.HoldEnd,
                AutoReverse = false,
                Source = PathAnimationSource.Y,
                DecelerationRatio = 0.2
            };

            // Starts hidden and off any canvas. Start places it, and SelectPointsOnMap or Stop
            // change whether it is visible.
            ellipseByAnim = new Ellipse {
                Width = 10,
                Height = 10,
                Fill = Brushes.Black,
                Visibility = Visibility.Hidden,
                Name = "Car"
            };
        }

        /// <summary>
        /// Takes both rings off the canvas; without this the FillBehavior.Stop reset would leave
        /// them fully opaque. Then it marks the storyboard as stopped.
        /// </summary>
        private void GotoPoint_Completed(object sender, EventArgs e) {
            if (root != null) {
                root.Children.Remove(ellipseFi);
                root.Children.Remove(ellipseSe);
            }

            animStop = true;
        }

        public void StartRendering() {
        }

        private void RenderFrame(object sender, EventArgs e) {
        }

        /// <summary>
        /// Accepts only an index that has a figure in the most recently drawn geometry. Since
        /// geometry is rebuilt in Draw, the valid range is whatever the last frame produced.
        /// </summary>
        public void Select(int index)
        {
            if (geometry != Geometry.Empty && geometry.Figures.Count() > index && !select.Any(x => x == index))
            {
                select.Add(index);
            }
        }

        /// <summary>
        /// Removes every copy of the index, but only while that index is still within the drawn
        /// figure count.
        /// </summary>
        public void SelectDelete(int index)
        {
            if (geometry != Geometry.Empty && geometry.Figures.Count() > index && select.Any(x => x == index))
            {
                select.RemoveAll(x => x == index);
            }
        }

       /// <summary>
       /// Raises endAnimation with empty arguments when a handler is attached.
       /// </summary>
       private void EndAnim()
        {
            endAnimation?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Returns the length of the first selected route in the units MapCentre.MetersToKilometers
        /// gives, and arms the path animations. It returns 0 when nothing is selected, there are no
        /// figures, or the remaining time is not positive. Root must already be set by Draw.
        /// </summary>
        public double Start(double speedMin, double speedMax, int turnCount, MapRender mapRender, double distanc) {
            if (!geometry.Figures.Any() || select.Count <= 0) {
                return 0;
            }

            /* Get animation speed ratio */
            double AccelerationRatio = 0;
            // Only one of these two locals is assigned on any path. The animations themselves
            // receive the ratio pair.
            double DecelerationRatio = 0;
            double midSpeed = (speedMax + speedMin) / 2;
            if (speedMax > speedMin) {
                // Ratio of the two speeds minus one sets how much of the run is spent speeding up;
                // e.g. 30 to 60 gives 60/30 - 1 = 1, so the whole run accelerates and deceleration
                // becomes 0. WPF requires both ratios in 0..1 with their sum at most 1, so the
                // ratio is capped at 1 for speed pairs beyond a factor of two.
                AccelerationRatio = Math.Min((speedMax / speedMin) - 1, 1);
                pathAnimX.AccelerationRatio = AccelerationRatio;
                pathAnimY.AccelerationRatio = AccelerationRatio;

                pathAnimX.DecelerationRatio = 1 - AccelerationRatio;
                pathAnimY.DecelerationRatio = 1 - AccelerationRatio;
            }
            else if (speedMax < speedMin) {
                // Mirror of the accelerating case; e.g. 60 down to 40 gives 60/40 - 1 = 0.5
                // decelerating and 0.5 accelerating. Here too the ratio is capped at 1.
                DecelerationRatio = Math.Min((speedMin / speedMax) - 1, 1);
                pathAnimX.DecelerationRatio = DecelerationRatio;
                pathAnimY.DecelerationRatio = DecelerationRatio;

                pathAnimX.AccelerationRatio = 1 - DecelerationRatio;
                pathAnimY.AccelerationRatio = 1 - DecelerationRatio;
            }
            else {
                // Equal speeds mean a constant speed over the whole run, with no easing.
                pathAnimX.DecelerationRatio = 0;
                pathAnimY.DecelerationRatio = 0;

                pathAnimX.AccelerationRatio = 0;
                pathAnimY.AccelerationRatio = 0;
            }

            // Summed over consecutive points of the figurePoints entry at the first selected
            // position.
            double distFull = 0;

            /* Get lenght route */
            var item = figurePoints[figurePoints.Keys.ToArray()[select.First()]];
            // With fewer than two points the sum stays 0, which later makes the duration 0 and
            // Start return 0.
            for (int i = 1; i < item.Count; i++) {
                var p1 = item[i - 1];
                var p2 = item[i];
                distFull += TilesCalculator.CalculateDistance(p1.Latitude, p1.Longitude, p2.Latitude, p2.Longitude);
            }

            // The converted length is divided by the mean speed and the result is read as hours.
            // For example, 12 km at speeds 40 and 60 gives 12 / 50 = 0.24 h.
            distFull = MapCentre.MetersToKilometers(distFull);
            double timeLenght;
            // A positive distanc is taken off the route as distance already covered. Example: 12
            // km with 2 covered at mean 50 gives 10 / 50 = 0.2 h, which is 12 minutes.
            if (distanc > 0) {
                timeLenght = (distFull - distanc) / midSpeed;
            }
            else {
                timeLenght = distFull / midSpeed;
            }

            // Covered distance that reaches or passes the route length ends up here, as does an
            // empty route.
            if (timeLenght <= 0) {
                return 0;
            }

            // Both axes share one duration so the dot's X and Y arrive together. A mean speed of
            // zero yields an infinite or NaN time, which TimeSpan.FromHours rejects with an
            // exception.
            pathAnimX.Duration = TimeSpan.FromHours(timeLenght);
            pathAnimY.Duration = TimeSpan.FromHours(timeLenght);

            /* left value is location of selected point */
            var point = Left != 0 ? Left : geometry.Figures[select.First()].StartPoint.X;
            /* top value is location of selected point */
            var top = Top != 0 ? Top : geometry.Figures[select.First()].StartPoint.Y;

            // The path starts at the dot's current position. When that position is 0, it starts at
            // the first selected figure's start point from the last Draw instead.
            var animGeometry = new PathGeometry();
            var figure = new PathFigure();
            // One shared figure is built from the first selected index, the same route used
            // for the distance above.
            foreach (var selectFigure in select.Take(1)) {
                var value = new PointCollection();
                var points = m_fugires[selectFigure].GetPoints();
                // Index turnCount + 1 is the first point after the start point. With turnCount 0,
                // point 0 is skipped because the start point stands in for it; with turnCount 2
                // the path resumes at point 3. If that index reaches past the end, the segment is
                // empty.
                for (var i = turnCount + 1; i < points.Count; i++) {
                    // Points are projected with the renderer passed in, so the path matches that
                    // renderer's current view and not a later pan or zoom.
                    value.Add(new Point() {
                        X = mapRender.GeoToPoint(points[i].Latitude, points[i].Longitude).X,
                        Y = mapRender.GeoToPoint(points[i].Latitude, points[i].Longitude).Y
                    });
                }

                figure.IsFilled = false;
                figure.IsClosed = false;
                figure.StartPoint = new Point(point, top);
                figure.Segments.Clear();
                figure.Segments.Add(new PolyLineSegment() { Points = value });
            }

            animGeometry.Figures.Add(figure);
            // Each animation gets its own PathGeometry created from animGeometry.
            pathAnimX.PathGeometry = PathGeometry.CreateFromGeometry(animGeometry);
            pathAnimY.PathGeometry = PathGeometry.CreateFromGeometry(animGeometry);

            // Needs root, so Draw must have run. The flag keeps the dot from being added or
            // registered twice.
            if (!firstStart) {
                root.Children.Add(this.ellipseByAnim);
                root.RegisterName("TestCar", this.ellipseByAnim);
                firstStart = true;
            }

            // Writing the start position back places the dot where the path begins before
            // StartAnim runs.
            Top = top;

            Left = point;

            return distFull;
        }

        /// <summary>
        /// Both axis animations start here. The X animation's completion alone triggers Stop and
        /// endAnimation, because the two share one duration.
        /// </summary>
        public void StartAnim() {
            move = false;

            // Handler is removed first, so repeated starts attach it once.
            this.pathAnimX.Completed -= this.PathAnimX_Completed;
            this.pathAnimX.Completed += this.PathAnimX_Completed;
            this.ellipseByAnim.BeginAnimation(Canvas.LeftProperty, this.pathAnimX);
            this.ellipseByAnim.BeginAnimation(Canvas.TopProperty, this.pathAnimY);
        }

        /// <summary>
        /// Resets the dot first, so endAnimation handlers see it already hidden at 0,0.
        /// </summary>
        private void PathAnimX_Completed(object sender, EventArgs e) {
            this.Stop();
            EndAnim();
        }

        /// <summary>
        /// Hides the dot and sets its local position to 0,0, then removes both animations so that
        /// local value shows. After this, Left and Top read 0, so the next Start begins at the
        /// figure's start point.
        /// </summary>
        public void Stop() {
            ellipseByAnim.Visibility = Visibility.Hidden;

            Canvas.SetLeft(ellipseByAnim, 0);
            Canvas.SetTop(ellipseByAnim, 0);
            ellipseByAnim.BeginAnimation(Canvas.LeftProperty, null);
            ellipseByAnim.BeginAnimation(Canvas.TopProperty, null);
        }

        /// <summary>
        /// Left and Top return the animated position at this moment. Writing them back as local
        /// values and then removing the animations freezes the dot in place, and a later Start
        /// resumes from there.
        /// </summary>
        public void Pause()
        {
            Canvas.SetLeft(ellipseByAnim, Left);
            Canvas.SetTop(ellipseByAnim, Top);
            this.ellipseByAnim.BeginAnimation(Canvas.LeftProperty, null);
            this.ellipseByAnim.BeginAnimation(Canvas.TopProperty, null);
        }

        /// <summary>
        /// True while a route is being built with AddPoint and has not yet been turned into a route
        /// by Create.
        /// </summary>
        public bool IsEdit => editMode;

        /// <summary>
        /// Nothing here is captured by a point, as in the map's own overlays.
        /// </summary>
        public EllipseGeometry Capture(TilePointInt grPoint) => null;

        /// <summary>
        /// Canvas.GetTop returns NaN for a dot that was never positioned, and the getter reports
        /// that as 0. Start treats 0 as "no position".
        /// </summary>
        public double Top {
            get =>
                Double.IsNaN(Canvas.GetTop(ellipseByAnim)) ? 0 : Canvas.GetTop(ellipseByAnim);
            set {
                if (value != Double.NaN) {
                    Canvas.SetTop(ellipseByAnim, value);
                }
            }
        }

        /// <summary>
        /// Same NaN-to-0 rule as Top, for the horizontal position.
        /// </summary>
        public double Left {
            get => Double.IsNaN(Canvas.GetLeft(ellipseByAnim)) ? 0 : Canvas.GetLeft(ellipseByAnim);
            set {
                if (value != Double.NaN) {
                    Canvas.SetLeft(ellipseByAnim, value);
                }
            }
        }

        /// <summary>
        /// Appends a point to the route in progress and switches to edit mode.
        /// </summary>
        public void AddPoint(GeoPoint point) {
            temp_point.Clear();
            m_points.Add(point);
            editMode = true;
        }

        /// <summary>
        /// Returns the point at indexCurrentPoint of the first selected route marked as defined, or
        /// an undefined point past the end. An empty selection makes select.First() throw
        /// InvalidOperationException.
        /// </summary>
        public GeoPoint ResultDistance(int indexCurrentPoint) {
            var result = figurePoints[figurePoints.Keys.ToArray()[select.First()]];
            if (result.Count > indexCurrentPoint) {
                var geoPoint = result[indexCurrentPoint];
                geoPoint.IsDefined = true;
                return geoPoint;
            }

            return new GeoPoint() { IsDefined = false };
        }

        /// <summary>
        /// Clears the highlighted point index so neither draw branch highlights a point.
        /// </summary>
        public void CleaerSelectPoint()
        {
            IndexSelectPoint = -1;
        }

        public bool CheckSetPoint(GeoPoint res) {
            // Both coordinates are converted to global tile positions at the current zoom, so the
            // offsets below are measured in tiles.
            var posX = TilesCalculator.GetTilePosX(res.Longitude, m_mapRender.Centre.Zoom);
            var posY = TilesCalculator.GetTilePosY(res.Latitude, m_mapRender.Centre.Zoom);
            var offsetX = posX - m_mapRender.Centre.GlobalTilePosX;

            var offsetY = posY - m_mapRender.Centre.GlobalTilePosY;
            // True when the point lies more than 1.5 tiles up or down or 3 tiles left or right of
            // the map centre at the current zoom. Needs m_mapRender, which is set only on the first Draw.
            return Math.Abs(offsetY) > 1.5 || Math.Abs(offsetX) > 3.0;
        }

        /// <summary>
        /// Returns a point of a saved route by position, or an undefined point for a negative route
        /// index or a point index past the end. A route index past the end of m_fugires throws.
        /// </summary>
        public GeoPoint GetPoint(int index, int indexFigure) {
            if (indexFigure >= 0) {
                var points = m_fugires[indexFigure].GetPoints();
                if (points.Count() - 1 >= index) {
                    return points[index];
                }
            }

            return new GeoPoint() { IsDefined = false };
        }

        /// <summary>
        /// The index refers to both streams. Canvas ellipses belong to received points, named
        /// "Ellipse" plus their list position, while the returned point comes from PointsSend.
        /// </summary>
        public GeoPoint GetPointAnim(int index) {
            // Index may be valid for either list; PointsSend is indexed only when it holds that
            // index.
            if (PointsSend.Count() - 1 >= index || PointsReceave.Count() - 1 >= index) {
                IndexSelectPoint = index;
                // Canvas ellipses only exist at zoom 14 and above, so restyling is skipped below
                // that level.
                if (m_mapRender != null && m_mapRender.Zoom >= 14)
                {
                    foreach (var child in root.Children.OfType<Ellipse>())
                    {
                        // The matching ellipse grows to 13 px and turns blue. Every other point
                        // ellipse goes back to its base look: 12 px white when tagged "Event",
                        // otherwise 10 px orange. The "Car" dot is left alone.
                        if (child.Name == "Ellipse" + index)
                        {
                            var leftel = Canvas.GetLeft(child);
                            var topel = Canvas.GetTop(child);
                            child.Width = 13;
                            child.Height = 13;
                            child.Fill = Brushes.Blue;
                        }                          
                        else if (child.Name != "Car")
                        {
                            if (child.Tag != null && child.Tag.ToString().Trim() == "Event")
                            {
                                child.Width = 12;
                                child.Height = 12;
                                child.Fill = Brushes.White;
                            }
                            else
                            {
                                child.Width = 10;
                                child.Height = 10;
                                child.Fill = Brushes.DarkOrange;

                            }
                        }
                    }
                }

                // When the index is valid only for received points, the method still restyles the
                // ellipses but returns an undefined point.
                if (PointsSend.Count() > index) {
                    var p = PointsSend[index];
                    p.IsDefined = true;
                    return p;
                }
            }

            return new GeoPoint() { IsDefined = false };
        }

        /// <summary>
        /// Distance between the last two sent points, as returned by
        /// TilesCalculator.CalculateDistance, the same function Start sums before its unit
        /// conversion. Returns 0 with fewer than two points.
        /// </summary>
        public double GetSpeed(MapRender render)
        {
            if (PointsSend.Count >= 2)
            {
                int i = PointsSend.Count;
                return TilesCalculator.CalculateDistance(PointsSend[i - 2].Latitude, PointsSend[i - 2].Longitude, PointsSend[i - 1].Latitude, PointsSend[i - 1].Longitude);
            }
            return 0;
        }

        /// <summary>
        /// Empties only the drawn geometry. The next Draw rebuilds it from m_fugires, so the routes
        /// come back.
        /// </summary>
        public void Clear() {
            if (geometry != Geometry.Empty)
                geometry.Figures.Clear();
        }

        /// <summary>
        /// Removes the route at this position from the geometry, m_fugires and figurePoints. The
        /// index is checked only against the drawn figure count.
        /// </summary>
        public void Clear(int index) {
            if (geometry != Geometry.Empty && geometry.Figures.Count() > index) {
                geometry.Figures.Remove(geometry.Figures[index]);
                // Figure and geometry lists are removed by the same index so they stay in step;
                // figurePoints is rebuilt without the entry at the same position, so a later add
                // still lands last.
                m_fugires.Remove(m_fugires[index]);
                figurePoints = figurePoints.Where((x, i) => i != index).ToDictionary(x => x.Key, x => x.Value);
            }
        }

        /// <summary>
        /// Needs at least two points; otherwise nothing changes and edit mode stays on. The points
        /// are copied, so clearing m_points leaves the new route intact.
        /// </summary>
        public void Create(string name) {
            if (m_points.Count > 1) {
                Road road = new Road();
                // Display name from the current count; the third route added becomes "NewRoute 2".
                road.Name = "NewRoute " + m_fugires.Count;
                var points = new List<GeoPoint>();
                foreach (var point in m_points)
                {
                    points.Add(point);
                }
                // When the name already exists, the Road is still added to m_fugires, but
                // figurePoints keeps the earlier list under that name.
                if (!figurePoints.ContainsKey(name)) {
                    figurePoints.Add(name, points);
                }
                road.Set(points);
                m_fugires.Add(road);
                m_points.Clear();
                editMode = false;
            }
        }

        /// <summary>
        /// Toggles the radius of this frame's unfrozen point circles between 0 and 6. Frozen
        /// circles, which are the received points, are skipped. With no circles in the list the
        /// edit flag does not change.
        /// </summary>
        public void Edit() {
            if (ellipes != null && ellipes.Any()) {
                if (!edit) {
                    /* Hide all points */
                    foreach (var ellipe in this.ellipes) {
                        if (ellipe.IsFrozen) continue;
                        ellipe.RadiusX = 0;
                        ellipe.RadiusY = 0;
                    }

                    edit = true;
                }
                else {
                    /* Show all points */
                    foreach (var ellipe in this.ellipes) {
                        if (ellipe.IsFrozen) continue;
                        ellipe.RadiusX = 6;
                        ellipe.RadiusY = 6;
                    }

                    edit = false;
                }
            }
        }

          /// <summary>
          /// Adds a ready-made route. A duplicate name behaves as in Create: the figure is added,
          /// but figurePoints keeps the first list for that name.
          /// </summary>
          public void AddFigure(IFigure point)
        {
            m_fugires.Add(point);
            if (!figurePoints.ContainsKey(point.Name))
            {
                figurePoints.Add(point.Name, point.GetPoints());
            }
        }

        /// <summary>
        /// Returns the route at a position, or null when the index is past the end. A negative
        /// index throws.
        /// </summary>
        public IFigure GetFigurePoints(int index)
        {
            if (m_fugires != null && m_fugires.Count() > index)
            {
                return m_fugires[index];
            }

            return null;
        }

        /// <summary>
        /// Switches Draw to the sent-point view. Turning it on removes the first "Ellipse…" child
        /// and every child after it, then shows the dot; turning it off hides the dot.
        /// </summary>
        public void SelectPointsOnMap(bool sel)
        {
            DrawPoints = sel;
            if (sel)
            {
                int index = 0;
                foreach (UIElement child in root.Children) if (child is Ellipse el  && el.Name.StartsWith("Ellipse")) break; else index++;
                // With no point ellipse found index equals the count and nothing is removed.
                root.Children.RemoveRange(index, root.Children.Count - index);
                ellipseByAnim.Visibility = Visibility.Visible;
            }
            else
            {
                ellipseByAnim.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Hides the notice bubble and removes the received-point ellipses from the canvas. With
        /// stop the list itself is emptied; otherwise the points stay and move is set.
        /// </summary>
        public void ClearPointsReceave(bool stop)
        {
            if (root != null)
            {             
                foreach (var child in root.Children)
                {
                    if (child is EventNoticeBubble el && el.Name == "PointAnim")
                    {                        
                        el.Visibility = Visibility.Hidden;
                        break;
                    }
                }

                int index = 0;
                // Every child before the first point ellipse is counted, so RemoveRange starts at
                // that ellipse's full child index.
                foreach (UIElement child in root.Children) if (child is Ellipse el && el.Name.StartsWith("Ellipse")) break; else index++;
                root.Children.RemoveRange(index, root.Children.Count - index);
                if (stop)
                    PointsReceave.Clear();
                else move = true;
                           
            }
        }

        /// <summary>
        /// Appends a received point. When even is set, the sent-point view is off and a canvas
        /// exists, it also moves the pulsing bubble onto the point and marks the point defined.
        /// When even is not set, or the sent-point view is on, the point is marked undefined.
        /// </summary>
        public void AddPointsReceave(GeoPoint Point, TilePointInt grPoint, bool even)
        {
            if (even && !DrawPoints)
            {
                EventNoticeBubble bubble = null;
                if (root != null)
                {
                    foreach (var child in root.Children)
                    {
                        if (child is EventNoticeBubble el && el.Name == "PointAnim")
                        {
                            bubble = el;
                            break;
                        }
                    }

                    if (bubble == null)
                    {
                        // Created once, hidden, and found again by its "PointAnim" name. Clearing
                        // the canvas at low zoom removes it, and the next call creates a new one.
                        bubble = new EventNoticeBubble() { DropWavesDiameter = 86, DropWavesInterval = 20, DropWavesAmount = 4, DropWavesAnimTime = 900, Width = 14, HorizontalAlignment=HorizontalAlignment.Center, VerticalAlignment= VerticalAlignment.Center, Name = "PointAnim", Visibility = Visibility.Hidden };
                           root.Children.Add(bubble);
                    }


                    if (PointsReceave.Any())
                    {
                        var lastPoint = PointsReceave.Last();
                        // Same 5 px nudge that Draw applies to this point's ellipse, comparing
                        // with the previous point. A point on the same latitude moves up, one on
                        // the same longitude moves left, any other moves both ways, so the bubble
                        // lines up with the ellipse.
                        if (Point.Latitude == lastPoint.Latitude)
                        {
                            grPoint.Y -= 5;
                        }
                        else if (Point.Longitude == lastPoint.Longitude)
                        {
                            grPoint.X -= 5;
                        }
                        else
                        {
                            grPoint.X -= 5;
                            grPoint.Y -= 5;
                        }
                    }

                    bubble.Visibility = Visibility.Visible;
                    Canvas.SetLeft(bubble, grPoint.X);
                    Canvas.SetTop(bubble, grPoint.Y);
                    bubble.Animate();
                    Point.IsDefined = true;
                 }

            }
            else
                Point.IsDefined = false;

            // The name is the point's list position, such as "3" for the fourth point. That holds
            // because points are removed only from the end or all at once.
            PointsReceave.Add(new PointReceive(Point) { Name = PointsReceave.Count.ToString() });
        }

        /// <summary>
        /// Drops the newest received point. On an empty list Last() throws.
        /// </summary>
        public void DeletePointsReceave()
        {
            PointsReceave.Remove(PointsReceave.Last());
        }

        /// <summary>
        /// Empties the sent points; the next Draw in sent-point view draws none.
        /// </summary>
        public void ClearPointsSend()
        {
            PointsSend.Clear();
        }

        /// <summary>
        /// Appends a sent point; the next Draw in sent-point view shows it.
        /// </summary>
        public void AddPointSend(GeoPoint point)
        {
            this.PointsSend.Add(point);
        }

        /// <summary>
        /// Drops the newest sent point. On an empty list Last() throws.
        /// </summary>
        public void DeletePointSend()
        {
            PointsSend.Remove(PointsSend.Last());
        }

        /// <summary>
        /// Repaints everything in this order: saved routes, the route in progress, its point
        /// circles, then either sent points or received points. Inside this method root refers to
        /// the canvas passed in, while the zoom checks read the captured renderer.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root) {

            // Canvas and renderer are captured only on the first call, or on the first call after
            // Exit.
            if (this.root == null) {
                this.root = root;
                m_mapRender = mapRender;
            }

            // Starting empty each frame means every position is reprojected for the current pan
            // and zoom.
            this.geometry.Figures.Clear();
            this.ellipes.Clear();

            // A route with no points adds no figure, and from then on geometry indices trail
            // m_fugires indices by one.
            if (this.m_fugires.Any()) {
                foreach (var figure in this.m_fugires) {
                    var value = new PointCollection();
                    foreach (var figurePoint in figure.GetPoints()) {
                        var loc = mapRender.GeoToPoint(figurePoint.Latitude, figurePoint.Longitude);
                        value.Add(new Point(loc.X, loc.Y));
                    }

                    if (value.Any()) {
                        var figureRoad = new PathFigure();
                        figureRoad.IsFilled = false;
                        figureRoad.IsClosed = false;
                        figureRoad.StartPoint = value.First();

                        // The first point has become the start point, so it is taken out of the
                        // segment list.
                        value.Remove(value.First());
                        figureRoad.Segments.Add(new PolyLineSegment() { Points = value });
                        geometry.Figures.Add(figureRoad);
                    }
                }

                if (this.geometry != Geometry.Empty) {
                    drawingContext.DrawGeometry(Brushes.Transparent, penDrawing, this.geometry);
                }
            }

            // The route in progress is drawn only once it has two points, and it is appended after
            // the saved routes, so its geometry index is the last one.
            if (m_points.Count > 1) {
                this.figure.IsFilled = false;
                this.figure.IsClosed = false;

                var value = new PointCollection();
                foreach (var point in m_points) {
                    var loc = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                    value.Add(new Point(loc.X, loc.Y));
                }
                this.figure.StartPoint = value.First();
                value.Remove(value.First());

                this.figure.Segments.Clear();
                this.figure.Segments.Add(new PolyLineSegment() { Points = value });
                this.geometry.Figures.Add(this.figure);
                if (this.geometry != Geometry.Empty) {
                    drawingContext.DrawGeometry(Brushes.Transparent, penDrawing, this.geometry);
                }
            }
            
            /* Place points on edits route */
            if (!edit) {
                // Each point of the route in progress gets a 6 px white circle. Edit can later
                // shrink these to zero.
                foreach (var point in m_points) {
                    var ellipse = new EllipseGeometry();
                    var graphPoint = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                    ellipse.Center = new Point(graphPoint.X, graphPoint.Y);
                    ellipse.RadiusX = 6;
                    ellipse.RadiusY = 6;
                    // The list is emptied at the start of each draw, so it holds only this
                    // frame's geometries.
                    this.ellipes.Add(ellipse);

                    RadialGradientBrush radialBrush = new RadialGradientBrush() {
                        GradientOrigin = new Point(0.25, 0.35),
                        Center = new Point(0.45, 0.35),
                        RadiusX = 0.8,
                        RadiusY = 0.8,
                        Opacity= 1
                    };
                    GradientStop stop1 = new GradientStop();
                    stop1.Color = Color.FromArgb(255, 255, 255, 255); stop1.Offset = 0.0;
                    radialBrush.GradientStops.Add(stop1);
                    GradientStop stop2 = new GradientStop();
                    stop2.Color = Color.FromArgb(255, 200, 200, 255); stop2.Offset = 0.25;
                    radialBrush.GradientStops.Add(stop2);
                    GradientStop stop3 = new GradientStop();
                    stop2.Color = Color.FromArgb(255, 189, 189, 200); stop2.Offset = 0.65;
                    radialBrush.GradientStops.Add(stop3);

                    if (ellipse != Geometry.Empty) {
                        drawingContext.DrawGeometry(Brushes.White, m_zoomPen, ellipse);
                    }
                }
            }

            // Sent-point view: the bubble is hidden, and each sent point is drawn directly with no
            // canvas children. The highlighted index is 6 px blue; the others are 5 px orange.
            if(DrawPoints)
            {
                foreach (var child in root.Children)
                {
                    if (child is EventNoticeBubble el && el.Name == "PointAnim")
                    {
                        el.Visibility = Visibility.Hidden;
                        break;
                    }
                }

                    if (PointsSend.Any()) {

                    int i = 0;
                    foreach (var point in PointsSend) {
                        var ellipse = new EllipseGeometry();
                        var graphPoint = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                        ellipse.Center = new Point(graphPoint.X, graphPoint.Y);

                        if (IndexSelectPoint == i)
                        {
                            ellipse.RadiusX = 6;
                            ellipse.RadiusY = 6;
                            this.ellipes.Add(ellipse);
                            if (ellipse != Geometry.Empty)
                            {
                                drawingContext.DrawGeometry(Brushes.Blue, m_zoomPen, ellipse);
                            }
                        }
                        else
                        {
                            ellipse.RadiusX = 5;
                            ellipse.RadiusY = 5;
                            this.ellipes.Add(ellipse);
                            if (ellipse != Geometry.Empty)
                            {
                                drawingContext.DrawGeometry(Brushes.DarkOrange, m_zoomPen, ellipse);
                            }
                        }

                        i++;
                    }
                }
            }
            else
            {
                
                // Received-point view needs at least two points to form a line.
                if (PointsReceave.Count > 1) {
                    int i = 0;
                    var myPathGeometry = new PathGeometry();
                    var myPathFigure = new PathFigure();
                    myPathGeometry.Figures.Clear();
                    myPathFigure.IsFilled = false;
                    myPathFigure.IsClosed = false;
                    var val = new PointCollection();

                    // Below zoom 14 only the line is drawn and all other canvas children are cleared, so
                    // point ellipses exist only when zoomed in.
                    if (m_mapRender.Zoom >= 14) {
                        foreach (var point in PointsReceave) {
                            var graphPoint = mapRender.GeoToPoint(point.Latitude, point.Longitude);

                            var res = new TilePointInt() { X = graphPoint.X, Y = graphPoint.Y,IsDefined = graphPoint.IsDefined };
                            // During a drag these canvas ellipses are hidden and left in place.
                            // AfterMouseMove triggers the redraw that moves them.
                            if (!this.mouseMove)
                            {
                                // The name "Ellipse" plus the point's position is the key that
                                // GetPointAnim, SelectPointsOnMap and ClearPointsReceave use.
                                var nameEllip = "Ellipse" + point.Name;
                                var existing = Contains(nameEllip);
                                if (existing == null)
                                {
                                    var eg = new Ellipse();
                                    eg.Name = nameEllip;

                                    // The tooltip gets the time this ellipse was created, not the
                                    // time the point arrived.
                                    eg.ToolTip = "Point №" + point.Name + Environment.NewLine + DateTime.Now.ToString("mm:ss.ff");
                                    eg.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));

                                    // Neighbour for the nudge: the last point compares with the
                                    // previous one, a middle point with the next one, and point 0
                                    // with itself. So point 0 always has equal latitude and only
                                    // moves up.
                                    var otherPointGeo = PointsReceave.Count == i + 1 ? PointsReceave[i - 1] : PointsReceave[i == 0 ? 0 : i + 1];
                                    /* тест графики*/
                                    if (point.Latitude == otherPointGeo.Latitude)
                                    {
                                        graphPoint.Y -= 5;
                                    }
                                    else if (point.Longitude == otherPointGeo.Longitude)
                                    {
                                        graphPoint.X -= 5;
                                    }
                                    else
                                    {
                                        graphPoint.X -= 5;
                                        graphPoint.Y -= 5;
                                    }

                                    // Event points are tagged "Event"; GetPointAnim reads that tag
                                    // to restore their 12 px white look.
                                    if (point.HasEvent)
                                    {
                                        eg.Tag = "Event";
                                        eg.Width = 12;
                                        eg.Height = 12;
                                        eg.Fill = Brushes.White;
                                    }
                                    else
                                    {
                                        eg.Width = 10;
                                        eg.Height = 10;
                                        eg.Fill = Brushes.DarkOrange;
                                    }
                                    
                                    Canvas.SetTop(eg, graphPoint.Y);
                                    Canvas.SetLeft(eg, graphPoint.X);

                                    root.Children.Add(eg);
                                    eg.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    // Existing ellipses are moved with the same neighbour rule so
                                    // they keep following the map.
                                    var otherPointGeo = PointsReceave.Count == i + 1 ? PointsReceave[i - 1] : PointsReceave[i == 0 ? 0 : i + 1];
                                    if (point.Latitude == otherPointGeo.Latitude)
                                    {
                                        graphPoint.Y -= 5;
                                    }
                                    else if (point.Longitude == otherPointGeo.Longitude)
                                    {
                                        graphPoint.X -= 5;
                                    }
                                    else
                                    {
                                        graphPoint.X -= 5;
                                        graphPoint.Y -= 5;
                                    }

                                    Canvas.SetTop(existing, graphPoint.Y);
                                    Canvas.SetLeft(existing, graphPoint.X);
                                    // The highlighted point gets a larger size and a thicker
                                    // orange outline.
                                    if (IndexSelectPoint == i)
                                    {
                                        existing.Width = 12;
                                        existing.Height = 12;
                                        existing.Stroke = new SolidColorBrush(Color.FromArgb(255, 196, 127, 3));
                                        existing.StrokeThickness = 2;
                                    }
                                    existing.Visibility = Visibility.Visible;
                                }
                            }

                            // res was copied before the nudge, so this circle sits on the exact
                            // projected point while the canvas ellipse is offset.
                            var ellipse = new EllipseGeometry();
                            ellipse.Center = new Point(res.X, res.Y);
                            if (point.HasEvent)
                            {
                                ellipse.RadiusX = 5;
                                ellipse.RadiusY = 5;
                                // Frozen, so Edit leaves these circles alone.
                                ellipse.Freeze();
                                this.ellipes.Add(ellipse);
                                if (ellipse != Geometry.Empty)
                                {
                                    drawingContext.DrawGeometry(Brushes.White, m_zoomPen, ellipse);
                                }
                            }
                            else
                            {
                                ellipse.RadiusX = 4.2;
                                ellipse.RadiusY = 4.2;
                                ellipse.Freeze();
                                this.ellipes.Add(ellipse);
                                if (ellipse != Geometry.Empty)
                                {
                                    drawingContext.DrawGeometry(Brushes.DarkOrange, m_zoomPen, ellipse);
                                }
                            }

                            // The line runs through the nudged positions, or through the exact
                            // positions while dragging, because the nudge is skipped then.
                            val.Add(new Point(graphPoint.X, graphPoint.Y));

                            i++;
                        }
                    }
                    else {
                        /* render path*/
                        foreach (var point in PointsReceave) {
                            var loc = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                            val.Add(new Point(loc.X, loc.Y));
                        }

                        root.Children.Clear();
                        if (firstStart && ellipseByAnim.Parent == null) root.Children.Add(this.ellipseByAnim);
                    }

                    // val holds at least two points here, so taking the first is safe.
                    myPathFigure.StartPoint = val.First();
                    val.Remove(val.First());
                    myPathFigure.Segments.Clear();
                    myPathFigure.Segments.Add(new PolyLineSegment() { Points = val });
                    myPathGeometry.Figures.Add(myPathFigure);

                    // Frozen because it is rebuilt every frame and never changed after drawing.
                    if (myPathGeometry.CanFreeze) {
                        myPathGeometry.Freeze();
                    }

                    if (myPathGeometry != Geometry.Empty) {
                        /* Place points on reveale route */
                        drawingContext.DrawGeometry(Brushes.Transparent, m_redPen, myPathGeometry);
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of the canvas for an Ellipse with this name; returns null when there is
        /// none.
        /// </summary>
        private Ellipse Find(string name) {
            foreach (var child in root.Children.OfType<Ellipse>()) {
                if (child.Name== name) {
                    return child;
                }
            }
           
            return null;
        }

        /// <summary>
        /// Same name lookup; Draw uses it to decide between creating and moving a point ellipse.
        /// </summary>
        private Ellipse Contains(string name) {
            foreach (var child in root.Children.OfType<Ellipse>()) {
                if (child.Name == name) {
                    return child;
                }
            }

            return null;
        }

        /// <summary>
        /// Display name of this overlay, taken from the resource strings.
        /// </summary>
        public virtual string GetName() {
            return Resources.Routes;
        }

        /// <summary>
        /// Renders a tiny red dot with the green pen into a frozen 5 by 5 bitmap. The DPI comes
        /// from non-public SystemParameters properties, read through reflection.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource createBitmap() {
            var drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            drawingContext.DrawEllipse(Brushes.Red, m_redPen, new Point(2, 2), 1, 1);
            drawingContext.Close();

            // get DPI settings
            var dpiXProperty = typeof(SystemParameters).GetProperty("DpiX", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var dpiYProperty = typeof(SystemParameters).GetProperty("Dpi", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var dpiX = (int)dpiXProperty.GetValue(null, null);
            var dpiY = (int)dpiYProperty.GetValue(null, null);

            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(5, 5, dpiX, dpiY, PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);
            bitmap.Freeze();
            return bitmap;
        }

        /// <summary>
        /// Starts a drag: hides all point ellipses and sets mouseMove so Draw stops moving them.
        /// The drag start is recorded only while the stored point is still 0,0.
        /// </summary>
        public void BeforMouseMove(GeoPoint geoPoint) {
            if (this.root != null) {
                this.mouseMove = true;
                foreach (var child in this.root.Children.OfType<Ellipse>()) {
                    if (child.Name.StartsWith("Ellipse"))
                        child.Visibility = Visibility.Hidden;
                }

                if (this.startPointMoveRegion.Latitude == 0 && this.startPointMoveRegion.Longitude == 0) {
                    this.startPointMoveRegion.Latitude = geoPoint.Latitude;
                    this.startPointMoveRegion.Longitude = geoPoint.Longitude;
                }
            }
        }

        /// <summary>
        /// Ends a drag and invalidates the renderer, so the next Draw repositions and shows the
        /// ellipses. Without a matching BeforMouseMove it does nothing.
        /// </summary>
        public void AfterMouseMove(GeoPoint geoPoint) {
            if (this.mouseMove) {
                this.mouseMove = false;
                this.m_mapRender.Invalidate();
            }
        }

        /// <summary>
        /// Needs a canvas and a valid PointsSend index. It computes the same 5 px nudge on x and y
        /// that Draw uses for received points.
        /// </summary>
        public void AddPointEllipsToRoot(double x, double y, int index) {
            Ellipse ellipse = null;
            foreach (var child in this.root.Children.OfType<Ellipse>()) {
                if (child.Name== "Point") {
                    ellipse = child;
                    break;
                }
            }
            // Neighbour choice matches Draw; index 0 of a one-point list compares the point with
            // itself.
            var otherPointGeo = PointsSend.Count() - 1 == index ? PointsSend[index == 0 ? 0 : index - 1] : PointsSend[index + 1];
            var pointGeo = PointsSend[index];
            /* тест графики*/
            if (pointGeo.Latitude == otherPointGeo.Latitude)
            {
                y -= 5;
            }
            else if (pointGeo.Longitude == otherPointGeo.Longitude)
            {
                x -= 5;
            }
            else
            {
                x -= 5;
                y -= 5;
            }
        }

        /// <summary>
        /// Returns the offset stored by the last SetPositionCanvas, X first.
        /// </summary>
        public Double[] GetScale() {
            return new[] { resTranslateX, resTranslateY };
        }

        /// <summary>
        /// Stores start minus finish; start (100, 50) and finish (80, 70) give (20, -20). Reads
        /// root, so it needs a prior Draw.
        /// </summary>
        public void SetPositionCanvas(Point start, Point finish) {
            this.resTranslateX = start.X - finish.X;
            this.resTranslateY = start.Y - finish.Y;

            var lenght = root.Children.Count;
        }

        /// <summary>
        /// Drops all routes, points and the captured canvas and renderer, so the next Draw captures
        /// them again. firstStart stays set, so Start does not add or register the dot again.
        /// </summary>
        public void Exit() {
            PointsSend.Clear();
            PointsReceave.Clear();
            this.figurePoints.Clear();
            this.m_points.Clear();
            this.m_fugires.Clear();
            this.geometry.Clear();
            root = null;
            this.m_mapRender = null;
            this.temp_point.Clear();
            figure = null;
        }
    }
}
