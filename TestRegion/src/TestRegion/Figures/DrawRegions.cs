/*
 * Keeps two lists of map figures, polygon regions and radial regions, and draws them as an overlay
 * each time the map renders, turning their stored geographic points into screen positions through
 * the MapRender passed to Draw. Polygons are drafted with AddPoint and Create, and radials with
 * AddCenterPoint, AddRadius and Create; Exit writes both lists back by name into a configuration.
 * Editing and moving use small WPF Ellipse handles added to the root Canvas: vertex handles named
 * "Ellipse" plus an index, midpoint handles named "Middle_i_j" and a move handle named "Select",
 * whose names and Tag values carry the positions the mouse handlers act on. Root_MouseMove follows
 * each drag and its release, writes the result into the figure and invalidates the map, so the
 * next Draw paints the changed shape. Several methods find the first handle of a kind in the
 * Canvas children and remove it with everything after it, so the handles must sit at the end of
 * the children, vertex handles before middle handles.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using GALVETIX.Map.Common;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using Point = System.Windows.Point;
using System.Windows.Controls;

namespace TestRegion.Figures
{
    public class DrawRegions : IMapCustomContent
    {
        /// <summary>
        /// Draw replaces this on every call. InRegion, GetFigureRadialRadius, the handle builders
        /// and the mouse handlers all convert coordinates through it, so they need a Draw call to
        /// have run first.
        /// </summary>
        private MapRender m_mapRender;
        /// <summary>
        /// Vertices of the polygon being drafted. AddPoint appends to it, Draw shows it as an open
        /// line once it has two points, Create copies it into a new Region and empties it, and
        /// Cancel drops the last vertex but never the first.
        /// </summary>
        private List<GeoPoint> m_points = new List<GeoPoint>();
        /// <summary>
        /// Centre of the radial being drafted. It stays the same object for the life of the
        /// instance, and only its coordinates change.
        /// </summary>
        private GeoPoint CenterPoint = new GeoPoint { IsDefined = false };
        /// <summary>
        /// The vertex, middle or rim handle currently pressed. It is set on left button down and
        /// cleared by Root_MouseMove on the first move after the button is up. While it is set, the
        /// hover handlers leave all handles alone and Draw paints a preview of the drag.
        /// </summary>
        private Ellipse capture;
        /// <summary>
        /// The move handle currently pressed. Its Tag string, "Region" or "Radial", tells Draw and
        /// Root_MouseMove which list holds the selected figure to shift.
        /// </summary>
        private Ellipse captureSelect;
        private readonly Pen penDrawing = new Pen(new SolidColorBrush(Color.FromArgb(140, 0, 0, 255)), 1);
        /// <summary>
        /// Polygon regions. A figure's position in this list is the index used by GetFigurePoints,
        /// Clear(int) and Unvisible, and its Name is the key used by ChoseRegion, SeletRegion and
        /// Exit.
        /// </summary>
        private List<IFigure> m_fugires = new List<IFigure>();
        /// <summary>
        /// Radial regions. Each holds two points, centre first and rim point last, plus Radius in
        /// kilometres. Draw measures the circle on screen from those two points, so the circle
        /// scales with zoom.
        /// </summary>
        private List<IFigure> m_fugiresEllipse = new List<IFigure>();
        /// <summary>
        /// Indices toggled by Unvisible and UnvisibleRadial. Draw keeps a running index over each
        /// list it walks and skips any figure whose index appears here.
        /// </summary>
        private List<int> unvisibleFugires = new List<int>();
        private List<int> unvisibleFugiresRadial = new List<int>();
        /// <summary>
        /// Collects the plain polygon outlines for one frame, which are painted with a single
        /// DrawGeometry near the end of Draw. Draw empties it at the start, so it never carries
        /// shapes from an earlier frame.
        /// </summary>
        private PathGeometry geometry = new PathGeometry();
        /// <summary>
        /// Holds the highlighted and editable polygons. Draw paints these at once with their own
        /// outline colours instead of adding them to geometry.
        /// </summary>
        private PathGeometry geometryMove = new PathGeometry();
        private Canvas root;
        private readonly Pen m_zoomPen;
        /// <summary>
        /// True while a polygon or radial is being drafted or a handle is being dragged. Draw reads
        /// it through IsEdit to decide which figures to leave out and which preview to draw.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// True from AddCenterPoint until Create stores the radial. While it is set, further
        /// AddCenterPoint calls keep the first centre.
        /// </summary>
        private bool editModeRadial;
        /// <summary>
        /// Set by ClearBeforMove when it removed edit or move handles. Until endzoom is also set,
        /// Draw paints plain white dots on the editable polygon's vertices in place of the handles.
        /// </summary>
        private bool move;
        private bool selectMove;
        /// <summary>
        /// Set by AddedPoints. The next Draw that sees both move and endzoom clears both flags and
        /// recreates the handles at the current screen positions.
        /// </summary>
        private bool endzoom;
        /// <summary>
        /// Rim point of the radial being drafted. AddRadius replaces it only while the distance is
        /// under 65 km, so the drawn circle stays at the last rim inside that limit.
        /// </summary>
        private GeoPoint CenterPoint2;
        /// <summary>
        /// Kilometres. During a draft it holds the radius of the radial being drawn; during a rim
        /// drag it holds the current centre-to-cursor distance. Draw shows it in the km label.
        /// </summary>
        private double radius;
        /// <summary>
        /// Screen position where a move drag began. (0, 0) means no drag has started.
        /// Root_MouseMove records the first position after a press and sets it back to (0, 0) on
        /// release.
        /// </summary>
        private Point startPointMoveRegion = new Point(0, 0);
        /// <summary>
        /// Polygon Name to highlight in the next Draw. Draw empties it after painting the match, so
        /// one call highlights for one frame.
        /// </summary>
        private string indexChoseRegion = "";
        private string name = TestTools.Properties.Resources.Regions;

        public DrawRegions()
        {
            // Both pens are frozen, which makes them read-only so they can be reused on every
            // frame without change tracking.
            m_zoomPen = new Pen(new SolidColorBrush(Color.FromArgb(100, 0, 0, 255)), 1);
            penDrawing.Freeze();
            m_zoomPen.Freeze();
        }

        public void AddCenterPoint(GeoPoint point)
        {
            // Only the first centre of a draft is taken. Both mode flags are set so Draw shows the
            // draft circle, which appears once AddRadius gives a positive radius.
            if (!editModeRadial)
            {
                CenterPoint.Latitude = point.Latitude;
                CenterPoint.Longitude = point.Longitude;
                editMode = true;
                editModeRadial = true;
            }
        }

        public void AddRadius(GeoPoint point)
        {
            // CalculateDistance returns metres, and MetersToKilometers turns them into kilometres.
            // The radius is stored even above the limit; only the rim point is held back. For
            // example, a point 80 km away stores radius 80 but keeps the previous rim, and Create
            // later caps the stored Radius at 65.
            radius = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(CenterPoint.Latitude, CenterPoint.Longitude, point.Latitude, point.Longitude));
            if (radius < 65)
            {
                CenterPoint2 = point;
            }
        }

        public void ChoseRegion(string _index)
        {
            // The value is matched against polygon Name in Draw, not used as a list position.
            indexChoseRegion = _index;
        }
        public bool AnyFiguresEdit()
        {
            // True when either list has a figure with edit handles open, which is the state Check
            // and the handle drags work in.
            if (m_fugires.Any(x => x.IsEditable))
            {
                return true;
            }
            if (m_fugiresEllipse.Any(x => x.IsEditable))
            {
                return true;
            }
            return false;
        }

        public void Edit()
        {
            editMode = true;
        }

        public void Create(string name)
        {
            // A draft with two or more vertices becomes a polygon; otherwise a positive radius
            // becomes a radial. With one vertex and no radius, nothing is created and both modes
            // stay as they are.
            if (m_points.Count > 1)
            {
                Region fig = new Region();
                // The name is built from the count before the add, so with three polygons stored
                // the new one is "NewRoute 3". These names are the keys SeletRegion, ChoseRegion
                // and Exit use later.
                fig.Name = "NewRoute " + m_fugires.Count;
                // The vertices go into a new list because m_points is cleared right after.
                var points = new List<GeoPoint>();
                foreach (var p in m_points)
                {
                    points.Add(p);
                }
                fig.Set(points);
                m_fugires.Add(fig);
                m_points.Clear();
                editMode = false;
            }
            else
            {
                if (radius > 0)
                {
                    Region fig = new Region();
                    ((IFigure)fig).Radius = radius > 65 ? 65 : radius;
                    fig.Name = "NewRadial " + m_fugiresEllipse.Count;
                    List<GeoPoint> points = new List<GeoPoint>();
                    // A copy: AddCenterPoint changes the CenterPoint field in place.
                    points.Add(new GeoPoint { Latitude = CenterPoint.Latitude, Longitude = CenterPoint.Longitude });
                    // The rim point goes after the centre. Draw, CloneRadial and Exit read the
                    // centre with First and the rim with Last, and rim edits write it with
                    // SetPoint at index 1.
                    points.Add(CenterPoint2);
                    fig.Set(points);
                    m_fugiresEllipse.Add(fig);
                    // Resetting radius and both flags ends the radial draft, so the next
                    // AddCenterPoint starts a new one.
                    radius = 0;
                    editMode = false;
                    editModeRadial = false;
                }
            }
        }

        public void AddPoint(GeoPoint point)
        {
            // IsDefined false marks a real vertex; Draw, the handle builders and Exit skip points
            // whose IsDefined is true. The caller's point object is itself changed and stored.
            point.IsDefined = false;
            m_points.Add(point);
            editMode = true;

        }

        public IFigure GetFigurePoints(int index)
        {
            if (m_fugires != null)
            {
                // An index at or past the end returns null.
                if (m_fugires.Count() > index)
                {
                    return m_fugires[index];
                }
            }
            return null;
        }

        public IFigure GetLastRegion()
        {
            if (m_fugires != null)
            {
                if (m_fugires.Any())
                {
                    return m_fugires.Last();
                }
            }
            return null;
        }

        public bool CloneRadial(int index)
        {
            if (m_fugiresEllipse != null)
            {
                if (m_fugiresEllipse.Count() > index)
                {
                    // The clone gets new GeoPoint objects for centre and rim, so moving one figure
                    // later does not move the other. Its name is built from the count before the
                    // add, for example "NewRadial 2" when two radials exist.
                    var find = m_fugiresEllipse[index];
                    Region fig = new Region();
                    ((IFigure)fig).Radius = find.Radius;
                    fig.Name = "NewRadial " + m_fugiresEllipse.Count;
                    List<GeoPoint> points = new List<GeoPoint>();
                    points.Add(new GeoPoint { Latitude = find.GetPoints().First().Latitude, Longitude = find.GetPoints().First().Longitude });
                    points.Add(new GeoPoint { Latitude = find.GetPoints().Last().Latitude, Longitude = find.GetPoints().Last().Longitude });
                    fig.Set(points);
                    m_fugiresEllipse.Add(fig);
                    return true;
                }
            }
            return false;
        }
        public IFigure GetFigureRadial(int index)
        {
            if (m_fugiresEllipse != null)
            {
                if (m_fugiresEllipse.Count() > index)
                {
                    return m_fugiresEllipse[index];
                }
            }
            return null;
        }

        public IFigure GetLastRadial()
        {
            if (m_fugiresEllipse != null)
            {
                if (m_fugiresEllipse.Any())
                {
                    return m_fugiresEllipse.Last();
                }
            }
            return null;
        }

        /// <summary>
        /// Despite the Get prefix, this sets a new radius. The rim point is moved along the
        /// centre-to-rim line in screen space by the ratio new/old. For example, old 10 km and new
        /// 5 km give ratio = 0.5, which puts the rim halfway between centre and old rim. Needs m_mapRender
        /// to be set by an earlier Draw call, and needs a non-zero current radius.
        /// </summary>
        public void GetFigureRadialRadius(int index, double rad)
        {
            if (m_fugiresEllipse != null)
            {
                if (m_fugiresEllipse.Count() > index)
                {
                    // Nothing changes when the new radius equals the stored one or is 65 km or
                    // more.
                    if (!m_fugiresEllipse[index].Radius.Equals(rad))
                    {
                        if (rad < 65)
                        {
                            var ratio = (float)(rad / m_fugiresEllipse[index].Radius);
                            var first = m_mapRender.GeoToPoint(m_fugiresEllipse[index].GetPoints().First().Latitude, m_fugiresEllipse[index].GetPoints().First().Longitude);
                            var second = m_mapRender.GeoToPoint(m_fugiresEllipse[index].GetPoints().Last().Latitude, m_fugiresEllipse[index].GetPoints().Last().Longitude);
                            // Screen X is carried in Latitude and screen Y in Longitude only until
                            // the next line converts the point back to geographic coordinates.
                            // With centre (100, 100), rim (140, 130) and ratio 0.5, the new rim
                            // lands at (120, 115).
                            var newvalue = new GeoPoint()
                            {
                                Latitude = first.X + (second.X - first.X) * ratio,
                                Longitude = first.Y + (second.Y - first.Y) * ratio
                            };
                            m_fugiresEllipse[index].SetPoint(m_mapRender.PointToGeo(new System.Windows.Point(newvalue.Latitude, newvalue.Longitude)), 1);
                            m_fugiresEllipse[index].Radius = rad;
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            // Only the cached path is emptied. Both figure lists are kept, and Draw refills the
            // path on the next render.
            if (geometry != Geometry.Empty)
            {
                geometry.Figures.Clear();
            }
        }

        public void ClearAll(string param)
        {
            if (geometry != Geometry.Empty)
            {
                geometry.Figures.Clear();
            }
            // param must match exactly, case included: "Regions" empties the polygons, "Radial
            // Regions" empties the radials, and any other value empties only the cached path.
            // Hidden indices and open handles are left as they are.
            if (param.Equals("Regions"))
            {
                if (m_fugires != null)
                {
                    m_fugires.Clear();
                }
            }
            else
            {
                if (param.Equals("Radial Regions"))
                {
                    if (m_fugiresEllipse != null)
                    {
                        m_fugiresEllipse.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// index addresses m_fugires. The cached polygon path is cleared here and rebuilt on the
        /// next Draw.
        /// </summary>
        public void Clear(int index)
        {
            if (geometry != Geometry.Empty)
            {
                if (m_fugires.Count() > index)
                {
                    geometry.Figures.Clear();
                    var remove = m_fugires[index];
                    // Open edit or move handles are removed first, so none stays on the Canvas for
                    // a figure that is gone.
                    if (remove.IsSelect || remove.IsEditable)
                    {
                        ClearAllSelectedRegions();
                    }
                    m_fugires.Remove(remove);
                }
            }
        }

        public void ClearRadial(int index)
        {
            if (m_fugiresEllipse != null)
            {
                if (m_fugiresEllipse.Count() > index)
                {
                    var remove = m_fugiresEllipse[index];
                    if (remove.IsSelect || remove.IsEditable)
                    {
                        ClearAllSelectedRegions();
                    }
                    m_fugiresEllipse.Remove(remove);
                }
            }
        }

        public void Select(int index)
        {
        }

        /// <summary>
        /// Returns the resource string loaded by the field initializer.
        /// </summary>
        public virtual string GetName()
        {
            return name;
        }

        public void AddFigure(IFigure point)
        {
            // The figure is stored as given, not copied. Its Name must match a configuration entry
            // for Exit to write it back.
            m_fugires.Add(point);
        }

        public void AddFigureRadial(IFigure point)
        {
            m_fugiresEllipse.Add(point);
        }


        public void Unvisible(int index)
        {
            // Works as a toggle: the first call for an index hides that figure, and a second call
            // shows it again.
            if (unvisibleFugires.Any(x => x == index))
            {
                unvisibleFugires.Remove(index);
            }
            else
            {
                unvisibleFugires.Add(index);
            }
        }

        public void UnvisibleRadial(int index)
        {
            if (unvisibleFugiresRadial.Any(x => x == index))
            {
                unvisibleFugiresRadial.Remove(index);
            }
            else
            {
                unvisibleFugiresRadial.Add(index);
            }
        }

        /// <summary>
        /// Called on every map render. It rebuilds all paths from geo coordinates, so pan and zoom
        /// are followed. The root handler is hooked only once, on the first call, and mapRender is
        /// kept in m_mapRender for the mouse handlers and the conversions.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root)
        {
            // Only the first Canvas passed in is kept and hooked. Later calls reuse it even if a
            // different Canvas is passed.
            if (this.root == null)
            {
                this.root = root;
                this.root.MouseMove += Root_MouseMove;
            }
            m_mapRender = mapRender;
            // Both paths are reused across frames, so clearing them here keeps shapes from earlier
            // frames out.
            geometry.Figures.Clear();
            geometryMove.Figures.Clear();

            // Radials fall into three cases. During a move drag the selected radial is left out,
            // because it is drawn at the drag position further down. In edit mode the editable
            // radial is left out, because the rim-drag preview draws it. Otherwise every visible
            // radial is drawn.
            if (m_fugiresEllipse.Any())
            {
                if (!IsEdit)
                {
                    if (selectMove)
                    {
                        // index counts the figures this loop yields and is compared with
                        // unvisibleFugiresRadial.
                        int index = 0;
                        foreach (var f in m_fugiresEllipse.Where(x => !x.IsSelect))
                        {
                            if (!unvisibleFugiresRadial.Any(x => x == index))
                            {
                                var point = mapRender.GeoToPoint(f.GetPoints().First().Latitude, f.GetPoints().First().Longitude);
                                var rimPoint = mapRender.GeoToPoint(f.GetPoints().Last().Latitude, f.GetPoints().Last().Longitude);
                                LineGeometry myLineG = new LineGeometry();
                                myLineG.StartPoint = new Point(point.X, point.Y);
                                myLineG.EndPoint = new Point(rimPoint.X, rimPoint.Y);
                                // The on-screen radius is the length of the centre-to-rim line,
                                // taken from the sides of its bounding box. With the rim 30 px
                                // right of and 40 px below the centre, sqrt(900 + 1600) gives a
                                // circle of 50 px.
                                var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                                var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                                var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                                EllipseGeometry ellipse = new EllipseGeometry();
                                ellipse.Center = new Point(point.X, point.Y);
                                ellipse.RadiusX = screenRadius;
                                ellipse.RadiusY = screenRadius;
                                ellipse.Freeze();
                                drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                            }
                            index++;
                        }
                    }
                    else
                    {
                        int index = 0;
                        foreach (var f in m_fugiresEllipse)
                        {
                            if (!unvisibleFugiresRadial.Any(x => x == index))
                            {
                                var point = mapRender.GeoToPoint(f.GetPoints().First().Latitude, f.GetPoints().First().Longitude);
                                var rimPoint = mapRender.GeoToPoint(f.GetPoints().Last().Latitude, f.GetPoints().Last().Longitude);
                                LineGeometry myLineG = new LineGeometry();
                                myLineG.StartPoint = new Point(point.X, point.Y);
                                myLineG.EndPoint = new Point(rimPoint.X, rimPoint.Y);
                                var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                                var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                                var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                                EllipseGeometry ellipse = new EllipseGeometry();
                                ellipse.Center = new Point(point.X, point.Y);
                                ellipse.RadiusX = screenRadius;
                                ellipse.RadiusY = screenRadius;
                                ellipse.Freeze();
                                drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    int index = 0;
                    foreach (var f in m_fugiresEllipse.Where(x => !x.IsEditable))
                    {
                        if (!unvisibleFugiresRadial.Any(x => x == index))
                        {
                            var point = mapRender.GeoToPoint(f.GetPoints().First().Latitude, f.GetPoints().First().Longitude);
                            var rimPoint = mapRender.GeoToPoint(f.GetPoints().Last().Latitude, f.GetPoints().Last().Longitude);
                            LineGeometry myLineG = new LineGeometry();
                            myLineG.StartPoint = new Point(point.X, point.Y);
                            myLineG.EndPoint = new Point(rimPoint.X, rimPoint.Y);
                            var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                            var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                            var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                            EllipseGeometry ellipse = new EllipseGeometry();
                            ellipse.Center = new Point(point.X, point.Y);
                            ellipse.RadiusX = screenRadius;
                            ellipse.RadiusY = screenRadius;
                            ellipse.Freeze();
                            drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                        }
                        index++;
                    }
                }
            }

            // Polygons follow the same three cases. During a move drag the selected polygon is
            // skipped. In edit mode the editable polygon is skipped unless a middle handle is
            // held. Otherwise every visible polygon is drawn, with the chosen and editable ones
            // highlighted.
            if (m_fugires.Any())
            {
                if (!IsEdit)
                {
                    if (selectMove)
                    {
                        int index = 0;
                        foreach (var polygon in m_fugires)
                        {
                            if (!unvisibleFugires.Any(x => x == index))
                            {
                                if (!polygon.IsSelect)
                                {
                                    var points = new PointCollection();
                                    // Points flagged IsDefined are left out of the outline.
                                    foreach (var point in polygon.GetPoints().Where(x => !x.IsDefined))
                                    {
                                        var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                                        points.Add(new Point(pointA.X, pointA.Y));
                                    }
                                    var myPathFigure = new PathFigure();
                                    myPathFigure.IsClosed = true;
                                    // The first screen point starts the figure, the rest form one
                                    // PolyLineSegment, and IsClosed joins the last point back to
                                    // the first. points.First() throws on an empty collection, so
                                    // each polygon needs at least one point with IsDefined false.
                                    myPathFigure.StartPoint = points.First();
                                    points.Remove(points.First());
                                    myPathFigure.Segments.Add(new PolyLineSegment { Points = points });
                                    geometry.Figures.Add(myPathFigure);
                                }
                            }
                            index++;
                        }
                    }
                    else
                    {
                        var index = 0;
                        foreach (var polygon in m_fugires)
                        {
                            if (!unvisibleFugires.Any(x => x == index))
                            {
                                var points = new PointCollection();
                                foreach (var point in polygon.GetPoints().Where(x => !x.IsDefined))
                                {
                                    var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                                    points.Add(new Point(pointA.X, pointA.Y));
                                }
                                {
                                    var myPathFigure = new PathFigure();
                                    myPathFigure.IsClosed = true;
                                    myPathFigure.StartPoint = points.First();
                                    points.Remove(points.First());
                                    myPathFigure.Segments.Add(new PolyLineSegment { Points = points });
                                    // A polygon whose Name matches indexChoseRegion is painted at
                                    // once with a white outline, and the name is then cleared, so
                                    // the highlight lasts one frame.
                                    if (!string.IsNullOrEmpty(indexChoseRegion))
                                    {
                                        if (polygon.Name.Equals(indexChoseRegion))
                                        {
                                            geometryMove.Figures.Add(myPathFigure);
                                            drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(50, 0, 0, 255)), new Pen(new SolidColorBrush(Colors.White), 1), geometryMove);
                                            indexChoseRegion = "";
                                        }
                                    }
                                    // An editable polygon is painted at once with a magenta
                                    // outline through geometryMove. All other polygons go into
                                    // geometry for the shared fill at the end.
                                    if (polygon.IsEditable)
                                    {
                                        geometryMove.Figures.Add(myPathFigure);
                                        drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(50, 0, 0, 255)), new Pen(new SolidColorBrush(Color.FromArgb(100, 236, 0, 140)), 1), geometryMove);
                                    }
                                    else
                                    {
                                        geometry.Figures.Add(myPathFigure);
                                    }
                                }
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    int index = 0;
                    // While a middle handle is dragged, the editable polygon keeps its stored
                    // shape in the fill and the two preview lines are drawn over it. While a
                    // vertex is dragged, the editable polygon is left out here because the
                    // vertex-drag block below redraws it with the moved vertex.
                    foreach (var polygon in capture != null && capture.Name.Contains("Middle") ? m_fugires : m_fugires.Where(x => !x.IsEditable))
                    {
                        if (!unvisibleFugires.Any(x => x == index))
                        {
                            var points = new PointCollection();
                            foreach (var point in polygon.GetPoints().Where(x => !x.IsDefined))
                            {
                                var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                                points.Add(new Point(pointA.X, pointA.Y));
                            }
                            {
                                var myPathFigure = new PathFigure();
                                myPathFigure.IsClosed = true;
                                myPathFigure.StartPoint = points.First();
                                points.Remove(points.First());
                                myPathFigure.Segments.Add(new PolyLineSegment { Points = points });
                                geometry.Figures.Add(myPathFigure);
                            }
                        }
                        index++;
                    }
                }
            }


            // The draft is drawn as an open line and needs at least two vertices.
            if (IsEdit)
            {
                if (m_points.Count > 1)
                {
                    var points = new PointCollection();
                    foreach (var point in m_points)
                    {
                        var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                        points.Add(new Point(pointA.X, pointA.Y));
                    }
                    var myPathFigure = new PathFigure();
                    myPathFigure.IsClosed = false;
                    myPathFigure.StartPoint = points.First();
                    points.Remove(points.First());
                    myPathFigure.Segments.Add(new PolyLineSegment { Points = points });
                    geometry.Figures.Add(myPathFigure);
                }
                else if (capture != null)
                {
                    // A handle without a Tag is the rim handle of a radial, which
                    // AddedPointForEdit creates with no Tag. Vertex and middle handles always
                    // carry one.
                    if (capture.Tag != null)
                    {
                        // A middle handle's name "Middle_i_j" holds the two vertex positions it
                        // lies between. The preview draws lines from vertex i to the cursor and on
                        // to vertex j, plus a dot at the cursor.
                        if (capture.Name.Contains("Middle"))
                        {
                            var names = capture.Name.Split('_');
                            if (names.Length == 3)
                            {
                                var find = m_fugires.FirstOrDefault(x => x.IsEditable);
                                if (find != null)
                                {
                                    var point = mapRender.GeoToPoint(find.GetPoints()[int.Parse(names[1])].Latitude, find.GetPoints()[int.Parse(names[1])].Longitude);
                                    var point2 = mapRender.GeoToPoint(find.GetPoints()[int.Parse(names[2])].Latitude, find.GetPoints()[int.Parse(names[2])].Longitude);
                                    // The handle's Canvas corner is shifted by -5 in X and +5 in
                                    // Y, the same offset the vertex preview below uses.
                                    var capt = new TilePointInt((int)Canvas.GetLeft(capture) - 5, (int)Canvas.GetTop(capture) + 5);
                                    LineGeometry myLineG = new LineGeometry();
                                    myLineG.StartPoint = new Point(point.X, point.Y);
                                    myLineG.EndPoint = new Point(capt.X, capt.Y);
                                    LineGeometry myLineG2 = new LineGeometry();
                                    myLineG2.StartPoint = new Point(capt.X, capt.Y);
                                    myLineG2.EndPoint = new Point(point2.X, point2.Y);
                                    drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, myLineG);
                                    drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, myLineG2);
                                    EllipseGeometry ellipse = new EllipseGeometry();
                                    ellipse.Center = new Point(capt.X, capt.Y);
                                    ellipse.RadiusX = 4;
                                    ellipse.RadiusY = 4;
                                    ellipse.Freeze();
                                    drawingContext.DrawGeometry(new SolidColorBrush(Colors.White), m_zoomPen, ellipse);
                                }
                            }
                        }
                        else
                        {
                            // In a vertex drag, capture.Tag is the dragged vertex's position in
                            // the full point list, IsDefined points included. So the screen list
                            // is first built from every point, then the dragged point is replaced
                            // by the handle position, and then the IsDefined points are removed.
                            var find = m_fugires.FirstOrDefault(x => x.IsEditable);
                            int pointIndex = (int)capture.Tag;
                            if (find != null)
                            {
                                var points = new PointCollection();
                                var list = new List<int>();
                                foreach (var point in find.GetPoints())
                                {
                                    var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                                    if (point.IsDefined)
                                    {
                                        // Records the screen-list position of each IsDefined point
                                        // so it can be removed afterwards.
                                        list.Add(points.Count);
                                    }
                                    points.Add(new Point(pointA.X, pointA.Y));
                                }
                                if (points.Count > pointIndex)
                                {
                                    points[pointIndex] = new Point(Canvas.GetLeft(capture) - 5, Canvas.GetTop(capture) + 5);
                                    // Removal runs from the highest position down so the earlier
                                    // positions stay valid. With list [1, 3], position 3 is
                                    // removed first, then 1.
                                    for (var i = list.Count; i > 0; i--)
                                    {
                                        points.RemoveAt(list[i - 1]);
                                    }
                                    var myPathFigure = new PathFigure();
                                    myPathFigure.IsClosed = true;
                                    myPathFigure.StartPoint = points.First();
                                    points.Remove(points.First());
                                    myPathFigure.Segments.Add(new PolyLineSegment { Points = points });
                                    geometry.Figures.Add(myPathFigure);
                                }

                            }

                        }
                    }
                    else
                    {
                        // Rim drag of a radial: draws a circle around the stored centre through
                        // the handle, a line from the centre to the handle, and a km label showing
                        // the radius Root_MouseMove computed.
                        var find = m_fugiresEllipse.FirstOrDefault(x => x.IsEditable);
                        if (find != null)
                        {
                            var point = mapRender.GeoToPoint(find.GetPoints().First().Latitude, find.GetPoints().First().Longitude);
                            var capt = new TilePointInt((int)Canvas.GetLeft(capture) - 5, (int)Canvas.GetTop(capture) + 5);
                            LineGeometry myLineG = new LineGeometry();
                            myLineG.StartPoint = new Point(point.X, point.Y);
                            myLineG.EndPoint = new Point(capt.X, capt.Y);
                            var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                            var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                            var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                            EllipseGeometry ellipse = new EllipseGeometry();
                            ellipse.Center = new Point(point.X, point.Y);
                            ellipse.RadiusX = screenRadius;
                            ellipse.RadiusY = screenRadius;
                            ellipse.Freeze();
                            drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                            drawingContext.DrawGeometry(Brushes.Black, m_zoomPen, myLineG);
                            // radius is formatted with three decimals in the current culture, for
                            // example "12.345 km", or "12,345 km" where a comma is the decimal
                            // separator.
                            var label = new FormattedText(radius.ToString("0.000") + " km", System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Brushes.Black);
                            var labelOrigin = new Point(capt.X - 5, capt.Y - 6 - label.Height);
                            drawingContext.DrawText(label, labelOrigin);
                        }
                    }
                }
            }
            // The radial draft is drawn only after AddRadius has given a positive radius. Its
            // label sits above the rim point.
            if (IsEdtiRadial)
            {
                if (radius > 0)
                {
                    var point = mapRender.GeoToPoint(CenterPoint.Latitude, CenterPoint.Longitude);
                    var rimPoint = mapRender.GeoToPoint(CenterPoint2.Latitude, CenterPoint2.Longitude);
                    LineGeometry myLineG = new LineGeometry();
                    myLineG.StartPoint = new Point(point.X, point.Y);
                    myLineG.EndPoint = new Point(rimPoint.X, rimPoint.Y);
                    var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                    var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                    var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                    EllipseGeometry ellipse = new EllipseGeometry();
                    ellipse.Center = new Point(point.X, point.Y);
                    ellipse.RadiusX = screenRadius;
                    ellipse.RadiusY = screenRadius;
                    drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                    drawingContext.DrawGeometry(Brushes.Black, m_zoomPen, myLineG);
                    var label = new FormattedText(radius.ToString("0.000") + " km", System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Brushes.Black);
                    var labelOrigin = new Point(rimPoint.X - 5, rimPoint.Y - 6 - label.Height);
                    drawingContext.DrawText(label, labelOrigin);
                }
            }
            else
            {
                // The move-drag preview runs while no radial is being drafted and a move handle is
                // held.
                if (captureSelect != null)
                {
                    if (captureSelect.Tag != null)
                    {
                        // A radial keeps its on-screen radius and is drawn around the handle's
                        // position.
                        if (captureSelect.Tag.ToString().Equals("Radial"))
                        {
                            var find = m_fugiresEllipse.Where(x => x.IsSelect).FirstOrDefault();
                            if (find != null)
                            {
                                var capt = new TilePointInt((int)Canvas.GetLeft(captureSelect) - 5, (int)Canvas.GetTop(captureSelect) + 5);
                                var point = mapRender.GeoToPoint(find.GetPoints().First().Latitude, find.GetPoints().First().Longitude);
                                var rimPoint = mapRender.GeoToPoint(find.GetPoints().Last().Latitude, find.GetPoints().Last().Longitude);
                                LineGeometry myLineG = new LineGeometry();
                                myLineG.StartPoint = new Point(point.X, point.Y);
                                myLineG.EndPoint = new Point(rimPoint.X, rimPoint.Y);
                                var heightSquared = myLineG.Bounds.Size.Height * myLineG.Bounds.Size.Height;
                                var widthSquared = myLineG.Bounds.Size.Width * myLineG.Bounds.Size.Width;
                                var screenRadius = Math.Sqrt(heightSquared + widthSquared);
                                EllipseGeometry ellipse = new EllipseGeometry();
                                ellipse.Center = new Point(capt.X, capt.Y);
                                ellipse.RadiusX = screenRadius;
                                ellipse.RadiusY = screenRadius;
                                ellipse.Freeze();
                                drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), m_zoomPen, ellipse);
                            }
                        }
                        else
                            if (captureSelect.Tag.ToString().Equals("Region"))
                        {
                            // A polygon is shifted by the geographic difference between the drag
                            // start and the handle. If the drag began at latitude 50.0 and the
                            // handle is now at 50.2, lat is -0.2, so a vertex at 49.9 is drawn at
                            // 50.1.
                            var find = m_fugires.Where(x => x.IsSelect).FirstOrDefault();
                            if (find != null)
                            {
                                var points = new PointCollection();
                                var capt = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(captureSelect) - 5, Canvas.GetTop(captureSelect) + 5));
                                var freezeCapt = m_mapRender.PointToGeo(new Point(startPointMoveRegion.X - 5, startPointMoveRegion.Y + 5));
                                var lat = freezeCapt.Latitude - capt.Latitude;
                                var log = freezeCapt.Longitude - capt.Longitude;
                                foreach (var point in find.GetPoints().Where(x => !x.IsDefined))
                                {
                                    var pointA = mapRender.GeoToPoint(point.Latitude - lat, point.Longitude - log);
                                    points.Add(new Point(pointA.X, pointA.Y));
                                }
                                var myPathFigure = new PathFigure();
                                myPathFigure.IsClosed = true;
                                myPathFigure.StartPoint = points.First();
                                points.Remove(points.First());
                                myPathFigure.Segments.Add(new PolyLineSegment { Points = points });

                                geometry.Figures.Add(myPathFigure);
                            }
                        }
                    }
                }
            }


            // All outlines collected in geometry share one fill and penDrawing.
            if (geometry != Geometry.Empty)
            {
                drawingContext.DrawGeometry(new SolidColorBrush(Color.FromArgb(20, 0, 0, 255)), penDrawing, geometry);
            }

            // After ClearBeforMove sets move, each frame paints white dots on the editable
            // polygon's vertices until AddedPoints sets endzoom. The next Draw then clears both
            // flags and rebuilds the real handles at the current screen positions.
            if (move)
            {
                if (endzoom)
                {
                    move = false;
                    endzoom = false;
                    var find = m_fugires.Where(x => x.IsEditable).FirstOrDefault();
                    if (find != null)
                    {
                        AddedPointForEdit(find.GetPoints(), true);
                    }
                    else
                    {
                        var circle = m_fugiresEllipse.Where(x => x.IsEditable).FirstOrDefault();
                        if (circle != null)
                        {
                            AddedPointForEdit(circle.GetPoints(), false);
                        }
                    }
                }
                else
                {
                    var find = m_fugires.Where(x => x.IsEditable).FirstOrDefault();
                    if (find != null)
                    {
                        foreach (var point in find.GetPoints().Where(x => !x.IsDefined))
                        {
                            var pointA = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                            EllipseGeometry ellipse = new EllipseGeometry();
                            ellipse.Center = new Point(pointA.X, pointA.Y);
                            ellipse.RadiusX = 6;
                            ellipse.RadiusY = 6;
                            if (ellipse != Geometry.Empty)
                            {
                                drawingContext.DrawGeometry(Brushes.White, m_zoomPen, ellipse);
                            }
                        }
                    }
                }
            }



        }

        public bool IsEdtiRadial
        {
            get { return editModeRadial; }
        }

        /// <summary>
        /// Draw reads this. AddPoint, AddCenterPoint, Edit and a handle press set the flag; Create
        /// and a drag release clear it.
        /// </summary>
        public bool IsEdit
        {
            get { return editMode; }
        }

        /// <summary>
        /// Nothing here is captured by a point, as in the map's own overlays.
        /// </summary>
        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            return null;
        }


        public void ClearBeforMove()
        {
            // Walks the Canvas children in order to the first Ellipse named "Ellipse…" or
            // "Select…", then removes it and everything after it. If no such handle is found, the
            // index ends at the child count and nothing is removed. move is set only when handles
            // were found, so Draw rebuilds them only in that case.
            int index = 0;
            if (root != null)
            {
                foreach (UIElement child in root.Children)
                {
                    var el = child as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Ellipse") || el.Name.StartsWith("Select"))
                        {
                            move = true;
                            break;
                        }
                    }
                    index++;
                }
                root.Children.RemoveRange(index, root.Children.Count - index);
            }
        }

        public void AddedPoints()
        {
            // Draw acts on this only when ClearBeforMove has also set move.
            endzoom = true;
        }

        public void ClearAllSelectedRegions()
        {
            if (root != null)
            {
                // Edit handles take priority. If either list has an editable figure, everything
                // from the first vertex handle on is removed, middle handles included, and the
                // flag is cleared on the first editable polygon or, if there is none, the first
                // editable radial. Otherwise the same is done for the move handle and the selected
                // figure. Clearing a radial also resets radius to 0.
                if (m_fugires.Any(x => x.IsEditable) || m_fugiresEllipse.Any(x => x.IsEditable))
                {
                    int index = 0;
                    foreach (UIElement child in root.Children)
                    {
                        var el = child as Ellipse;
                        if (el != null)
                        {
                            if (el.Name.StartsWith("Ellipse"))
                            {
                                break;
                            }
                        }
                        index++;
                    }
                    root.Children.RemoveRange(index, root.Children.Count - index);
                    var find = m_fugires.FirstOrDefault(x => x.IsEditable);
                    if (find != null)
                    {
                        find.IsEditable = false;
                    }
                    else
                    {
                        var circle = m_fugiresEllipse.FirstOrDefault(x => x.IsEditable);
                        if (circle != null)
                        {
                            circle.IsEditable = false;
                            radius = 0;
                        }
                    }
                }
                else
                {
                    if (m_fugires.Any(x => x.IsSelect) || m_fugiresEllipse.Any(x => x.IsSelect))
                    {
                        int index = 0;
                        foreach (UIElement child in root.Children)
                        {
                            var el = child as Ellipse;
                            if (el != null)
                            {
                                if (el.Name.StartsWith("Select"))
                                {
                                    break;
                                }
                            }
                            index++;
                        }
                        root.Children.RemoveRange(index, root.Children.Count - index);
                        var find = m_fugires.FirstOrDefault(x => x.IsSelect);
                        if (find != null)
                        {
                            find.IsSelect = false;
                        }
                        else
                        {
                            var circle = m_fugiresEllipse.FirstOrDefault(x => x.IsSelect);
                            if (circle != null)
                            {
                                circle.IsSelect = false;
                                radius = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens edit handles for a figure's points; param true means a polygon, false a radial.
        /// Any move selection is dropped first, so selection and editing are never open together.
        /// </summary>
        private void AddedPointForEdit(List<GeoPoint> points, bool param)
        {
            if (m_fugires.Any(x => x.IsSelect) || m_fugiresEllipse.Any(x => x.IsSelect))
            {
                int index = 0;
                foreach (UIElement child in root.Children)
                {
                    var el = child as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Select"))
                        {
                            break;
                        }
                    }
                    index++;
                }
                root.Children.RemoveRange(index, root.Children.Count - index);
                var find = m_fugires.FirstOrDefault(x => x.IsSelect);
                if (find != null)
                {
                    find.IsSelect = false;
                }
                else
                {
                    var circle = m_fugiresEllipse.FirstOrDefault(x => x.IsSelect);
                    if (circle != null)
                    {
                        circle.IsSelect = false;
                        radius = 0;
                    }
                }
                captureSelect = null;
            }

            if (param)
            {

                // index runs over every point, IsDefined ones included, so each handle's Name and
                // Tag give its position in the full list, which is the position SetPoint and
                // RemovePoint receive.
                int index = 0;

                foreach (var point in points)
                {
                    if (!point.IsDefined)
                    {
                        var pointA = m_mapRender.GeoToPoint(point.Latitude, point.Longitude);
                        Ellipse el = new Ellipse();
                        el.Width = 12;
                        el.Height = 12;
                        el.Fill = Brushes.White;
                        el.Name = "Ellipse" + index;
                        el.Tag = index;
                        el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                        // pointP is a neighbouring point: the previous one for the last point, the
                        // point itself for the first, and the next one otherwise. If the handle
                        // shares a latitude with it, the handle moves up 5 px; if it shares a
                        // longitude, the handle moves left 5 px; otherwise it moves both ways. The
                        // list needs at least two points.
                        var pointP = points.Count == index + 1 ? points[index - 1] : points[index == 0 ? 0 : index + 1];
                        if (point.Latitude == pointP.Latitude)
                        {
                            pointA.Y -= 5;
                        }
                        else if (point.Longitude == pointP.Longitude)
                        {
                            pointA.X -= 5;
                        }
                        else
                        {
                            pointA.X -= 5;
                            pointA.Y -= 5;
                        }

                        Canvas.SetTop(el, pointA.Y);
                        // For the first point, pointP is the point itself, so only Y was shifted
                        // above. The extra -5 here gives it the same shift in X, so a point at
                        // screen (200, 100) gets a handle at Left 195, Top 95.
                        if (index == 0)
                        {
                            Canvas.SetLeft(el, pointA.X - 5);
                        }
                        else
                        {
                            Canvas.SetLeft(el, pointA.X);
                        }
                        el.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                        el.MouseRightButtonDown += Ellipse2_MouseRightButtonDown;
                        el.MouseEnter += Ellipse2_MouseEnter;
                        el.MouseLeave += Ellipse2_MouseLeave;
                        root.Children.Add(el);
                        el.Visibility = Visibility.Visible;
                    }
                    index++;
                }
                // Midpoint handles are added after the vertex handles. This keeps them later in
                // the Canvas children, which the searches for the first "Middle" handle depend on.
                AddMiddlePoints();
            }
            else
            {
                // A radial gets a single handle, on its rim point. The handle has no Tag, which is
                // how Draw tells a rim drag from a vertex drag, and it has no right-click or hover
                // handlers.
                var point = m_mapRender.GeoToPoint(points.Last().Latitude, points.Last().Longitude);
                {
                    Ellipse el = new Ellipse();
                    el.Width = 12;
                    el.Height = 12;
                    el.Name = "Ellipse" + 0;
                    el.Fill = Brushes.White;
                    el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                    point.X -= 5;
                    point.Y -= 5;
                    Canvas.SetTop(el, point.Y);
                    Canvas.SetLeft(el, point.X);
                    el.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                    root.Children.Add(el);
                    el.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Called after a vertex drag. Removes the first middle handle and everything after it,
        /// then rebuilds the midpoints from the vertex handles' new positions.
        /// </summary>
        private void AddPointsMiddleRealse()
        {
            int index = 0;
            if (root != null)
            {
                foreach (UIElement child in root.Children)
                {
                    var el = child as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Middle"))
                        {
                            break;
                        }
                    }
                    index++;
                }
                root.Children.RemoveRange(index, root.Children.Count - index);
            }
            AddMiddlePoints();
        }

        /// <summary>
        /// Called after a middle handle is released and a vertex has been inserted at index.
        /// Handles whose Tag is index or more get Tag + 1, and the scan stops at the first middle
        /// handle with a lower Tag; that handle and all after it are removed. A new vertex handle
        /// with Tag index is then placed where the middle handle was let go, and the midpoints are
        /// rebuilt. With vertex Tags 0 to 3 and index 2, the old 2 and 3 become 3 and 4.
        /// </summary>
        private void AddNewPointMiddle(int index, double left, double top)
        {
            int ind = 0;
            if (root != null)
            {
                foreach (UIElement child in root.Children)
                {
                    var el = child as Ellipse;
                    if (el != null)
                    {
                        var tag = int.Parse(el.Tag.ToString());
                        if (tag >= index)
                        {
                            el.Tag = tag + 1;
                        }
                        else
                        {
                            if (el.Name.StartsWith("Middle"))
                            {
                                break;
                            }
                        }
                    }
                    ind++;
                }
                root.Children.RemoveRange(ind, root.Children.Count - ind);
            }

            Ellipse vertexHandle = new Ellipse();
            vertexHandle.Width = 12;
            vertexHandle.Height = 12;
            vertexHandle.Fill = Brushes.White;
            vertexHandle.Name = "Ellipse" + index;
            vertexHandle.Tag = index;
            vertexHandle.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
            Canvas.SetLeft(vertexHandle, left);
            Canvas.SetTop(vertexHandle, top);
            vertexHandle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
            vertexHandle.MouseRightButtonDown += Ellipse2_MouseRightButtonDown;
            vertexHandle.MouseEnter += Ellipse2_MouseEnter;
            vertexHandle.MouseLeave += Ellipse2_MouseLeave;
            root.Children.Add(vertexHandle);
            vertexHandle.Visibility = Visibility.Visible;
            AddMiddlePoints();
        }

        /// <summary>
        /// The reverse of AddNewPointMiddle, run after the removed vertex's handle has been taken
        /// off the Canvas. Tags at index or above drop by one, the scan stops at the first middle
        /// handle with a lower Tag, and the middle handles from there on are removed and rebuilt.
        /// Deleting index 2 from Tags 0 to 4 leaves 0, 1, 2, 3.
        /// </summary>
        private void DeletePoint(int index)
        {
            int ind = 0;
            if (root != null)
            {
                foreach (UIElement child in root.Children)
                {
                    var el = child as Ellipse;
                    if (el != null)
                    {
                        var tag = int.Parse(el.Tag.ToString());
                        if (tag >= index)
                        {
                            el.Tag = tag - 1;
                        }
                        else
                        {
                            if (el.Name.StartsWith("Middle"))
                            {
                                break;
                            }
                        }
                    }
                    ind++;
                }
                root.Children.RemoveRange(ind, root.Children.Count - ind);
            }
            AddMiddlePoints();
        }

        /// <summary>
        /// Sorts every Ellipse on the Canvas by Tag. For each neighbouring pair whose first member
        /// is a vertex handle, it puts a 10 px handle halfway between their Canvas positions. Old
        /// middle handles must be removed before this runs, or they join the sort. No handle is
        /// placed between the last vertex and the first.
        /// </summary>
        private void AddMiddlePoints()
        {
            var list = root.Children.OfType<Ellipse>().OrderBy(x => int.Parse(x.Tag.ToString())).ToArray();

            for (int i = 0; i < list.Count(); i++)
            {
                if (list.Count() - 1 > i)
                {
                    if (list[i].Name.Contains("Ellipse"))
                    {
                        Ellipse middleHandle = new Ellipse();
                        middleHandle.Width = 10;
                        middleHandle.Height = 10;
                        middleHandle.Fill = Brushes.White;
                        middleHandle.Tag = i;
                        // The name holds two positions in the sorted array. Root_MouseMove uses
                        // the second as the insert position, and the Draw preview uses both as
                        // point positions.
                        middleHandle.Name = "Middle_" + i + "_" + (i + 1);
                        middleHandle.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                        // Vertex handles at Left 100 and 140 give a middle handle at Left 120.
                        var left = (Canvas.GetLeft(list[i]) + Canvas.GetLeft(list[i + 1])) / 2;
                        var top = (Canvas.GetTop(list[i]) + Canvas.GetTop(list[i + 1])) / 2;
                        Canvas.SetLeft(middleHandle, left);
                        Canvas.SetTop(middleHandle, top);
                        middleHandle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                        middleHandle.MouseEnter += Ellipse2_MouseEnter;
                        middleHandle.MouseLeave += Ellipse2_MouseLeave;
                        root.Children.Add(middleHandle);
                        middleHandle.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes Ellipse2_MouseEnter by shrinking the handle 2 px and moving it down and right by
        /// 1 px, which keeps its centre in place. Nothing happens while a handle is captured, so
        /// the dragged handle keeps its size.
        /// </summary>
        private void Ellipse2_MouseLeave(object sender, MouseEventArgs e)
        {
            var el = sender as Ellipse;
            if (el != null)
            {
                if (capture == null)
                {
                    el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                    if (el.Name.Contains("Middle"))
                    {
                        el.Width = 10;
                        el.Height = 10;
                        Canvas.SetTop(el, Canvas.GetTop(el) + 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) + 1);
                    }
                    else
                    {
                        el.Width = 12;
                        el.Height = 12;
                        Canvas.SetTop(el, Canvas.GetTop(el) + 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) + 1);
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Hover highlight: an orange stroke, 2 px larger, and moved up and left by 1 px to keep
        /// the centre. For example, a 12 px vertex handle at Left 100 becomes 14 px at Left 99.
        /// </summary>
        private void Ellipse2_MouseEnter(object sender, MouseEventArgs e)
        {
            var el = sender as Ellipse;
            if (el != null)
            {
                if (capture == null)
                {
                    el.Stroke = new SolidColorBrush(Color.FromArgb(255, 255, 187, 4));
                    if (el.Name.Contains("Middle"))
                    {
                        el.Width = 12;
                        el.Height = 12;
                        Canvas.SetTop(el, Canvas.GetTop(el) - 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) - 1);
                    }
                    else
                    {
                        el.Width = 14;
                        el.Height = 14;
                        Canvas.SetTop(el, Canvas.GetTop(el) - 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) - 1);
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Hit test that opens edit handles. Polygons are tested in screen pixels with point
        /// through InRegion; radials are tested in kilometres with point2. A polygon hit wins, and
        /// radials are tested only when no polygon contains the point. The last hit in list order
        /// becomes editable. Without a root Canvas, the hits are returned but nothing is flagged.
        /// </summary>
        public List<IFigure> Check(Vector point, GeoPoint point2)
        {
            var hits = new List<IFigure>();
            foreach (var polygon in m_fugires)
            {
                if (InRegion(point, polygon.GetPoints()))
                {
                    hits.Add(polygon);
                }
            }
            if (hits.Any() && root != null)
            {
                hits.Last().IsEditable = true;
                AddedPointForEdit(hits.Last().GetPoints(), true);
            }
            else
            {
                if (m_fugiresEllipse.Any())
                {
                    foreach (var polygon in m_fugiresEllipse)
                    {
                        if (InRegionRadial(point2, polygon.GetPoints().First(), polygon.Radius))
                        {
                            hits.Add(polygon);
                        }
                    }
                    if (hits.Any())
                    {
                        if (root != null)
                        {
                            hits.Last().IsEditable = true;
                            AddedPointForEdit(hits.Last().GetPoints(), false);
                        }
                    }
                }
            }
            return hits;
        }

        /// <summary>
        /// Adds the move handle. For a polygon (param true) it goes at the centre of the latitude
        /// and longitude bounding box of the points; for a radial it goes at the centre point.
        /// Latitudes 10 and 14 with longitudes 20 and 30 give a handle at (12, 25).
        /// ClearAllSelectedRegions, Draw and Root_MouseMove find the handle by the name "Select"
        /// and its Tag string.
        /// </summary>
        private void AddCenterPointForSelect(List<GeoPoint> points, bool param)
        {
            if (param)
            {
                double leftBot = points.First().Latitude;
                double upLeft = points.First().Latitude;
                double leftBotLongitude = points.First().Longitude;
                double upLeftLongitude = points.First().Longitude;
                foreach (var point in points)
                {
                    // The else-if is enough because both extremes start from the first point.
                    if (point.Latitude > upLeft)
                    {
                        upLeft = point.Latitude;
                    }
                    else if (point.Latitude < leftBot)
                    {
                        leftBot = point.Latitude;
                    }
                    if (point.Longitude > upLeftLongitude)
                    {
                        upLeftLongitude = point.Longitude;
                    }
                    else if (point.Longitude < leftBotLongitude)
                    {
                        leftBotLongitude = point.Longitude;
                    }
                }
                upLeft = leftBot + ((upLeft - leftBot) / 2);
                upLeftLongitude = leftBotLongitude + ((upLeftLongitude - leftBotLongitude) / 2);

                var center = m_mapRender.GeoToPoint(upLeft, upLeftLongitude);
                Ellipse el = new Ellipse();
                el.Width = 12;
                el.Height = 12;
                el.Fill = Brushes.White;
                el.Name = "Select";
                el.Tag = "Region";
                el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                center.X -= 5;
                center.Y -= 5;
                Canvas.SetTop(el, center.Y);
                Canvas.SetLeft(el, center.X);
                el.MouseEnter += Ellipse2_MouseEnter2;
                el.MouseLeave += Ellipse2_MouseLeave2;
                el.MouseLeftButtonDown += EllipseSelect_MouseLeftButtonDown;
                root.Children.Add(el);
                el.Visibility = Visibility.Visible;
            }
            else
            {
                var center = m_mapRender.GeoToPoint(points.First().Latitude, points.First().Longitude);
                {
                    Ellipse el = new Ellipse();
                    el.Width = 12;
                    el.Height = 12;
                    el.Name = "Select";
                    el.Tag = "Radial";
                    el.Fill = Brushes.White;
                    el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                    center.X -= 5;
                    center.Y -= 5;
                    Canvas.SetTop(el, center.Y);
                    Canvas.SetLeft(el, center.X);
                    el.MouseLeftButtonDown += EllipseSelect_MouseLeftButtonDown;
                    root.Children.Add(el);
                    el.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Undoes Ellipse2_MouseEnter2 with the same size and position steps as
        /// Ellipse2_MouseLeave.
        /// </summary>
        private void Ellipse2_MouseLeave2(object sender, MouseEventArgs e)
        {
            var el = sender as Ellipse;
            if (el != null)
            {
                if (capture == null)
                {
                    el.Stroke = new SolidColorBrush(Color.FromArgb(100, 0, 0, 255));
                    if (el.Name.Contains("Middle"))
                    {
                        el.Width = 10;
                        el.Height = 10;
                        Canvas.SetTop(el, Canvas.GetTop(el) + 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) + 1);
                    }
                    else
                    {
                        el.Width = 12;
                        el.Height = 12;
                        Canvas.SetTop(el, Canvas.GetTop(el) + 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) + 1);
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same sizing as Ellipse2_MouseEnter, but the move handle gets a magenta stroke.
        /// </summary>
        private void Ellipse2_MouseEnter2(object sender, MouseEventArgs e)
        {
            var el = sender as Ellipse;
            if (el != null)
            {
                if (capture == null)
                {
                    el.Stroke = new SolidColorBrush(Color.FromArgb(255, 234, 0, 138));
                    if (el.Name.Contains("Middle"))
                    {
                        el.Width = 12;
                        el.Height = 12;
                        Canvas.SetTop(el, Canvas.GetTop(el) - 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) - 1);
                    }
                    else
                    {
                        el.Width = 14;
                        el.Height = 14;
                        Canvas.SetTop(el, Canvas.GetTop(el) - 1);
                        Canvas.SetLeft(el, Canvas.GetLeft(el) - 1);
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Starts a move drag unless one is already running. Tag is kept as a string, the form Draw
        /// and Root_MouseMove compare with "Region" and "Radial".
        /// </summary>
        private void EllipseSelect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse el = sender as Ellipse;
            if (el != null)
            {
                if (captureSelect == null)
                {
                    if (el.Tag != null)
                    {
                        captureSelect = el;
                        captureSelect.Tag = el.Tag.ToString();
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first polygon whose Name matches exactly and adds its move handle. An
        /// unknown name does nothing.
        /// </summary>
        public void SeletRegion(string name)
        {
            var find = m_fugires.FirstOrDefault(x => x.Name.Equals(name));
            if (find != null)
            {
                find.IsSelect = true;
                AddCenterPointForSelect(find.GetPoints().Where(x => !x.IsDefined).ToList(), true);
            }
        }


        /// <summary>
        /// Works like Check but selects instead of opening edit handles. When more than one polygon
        /// contains the point, AddPointInEditRegion is called for the last of them and nothing is
        /// selected. capture is reset at the end in every case.
        /// </summary>
        public List<IFigure> CheckSelectRegion(Vector point, GeoPoint point2)
        {
            var hits = new List<IFigure>();
            foreach (var polygon in m_fugires)
            {
                if (InRegion(point, polygon.GetPoints()))
                {
                    hits.Add(polygon);
                }
            }
            if (hits.Any() && root != null)
            {
                if (hits.Count > 1)
                {
                    AddPointInEditRegion(point2, hits.Last());
                }
                else
                {
                    hits.Last().IsSelect = true;
                    AddCenterPointForSelect(hits.Last().GetPoints().Where(x => !x.IsDefined).ToList(), true);
                }
            }
            else
            {
                if (m_fugiresEllipse.Any())
                {
                    foreach (var polygon in m_fugiresEllipse)
                    {
                        if (InRegionRadial(point2, polygon.GetPoints().First(), polygon.Radius))
                        {
                            hits.Add(polygon);
                        }
                    }
                    if (hits.Any())
                    {
                        if (root != null)
                        {
                            hits.Last().IsSelect = true;
                            AddCenterPointForSelect(hits.Last().GetPoints(), false);
                        }
                    }
                }
            }
            capture = null;
            return hits;
        }
        /// <summary>
        /// Right-clicking a vertex handle removes that vertex from the editable polygon, but only
        /// while the polygon has more than three real vertices: four become three, and with three
        /// nothing changes. The handle is removed by name, and DeletePoint renumbers the rest.
        /// </summary>
        private void Ellipse2_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var o = sender as Ellipse;
            if (o != null)
            {
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    if (o.Tag != null)
                    {
                        var find = m_fugires.FirstOrDefault(x => x.IsEditable);
                        if (find != null)
                        {
                            if (find.GetPoints().Count(x => !x.IsDefined) > 3)
                            {
                                int pointIndex = (int)o.Tag;
                                find.RemovePoint(pointIndex);
                                var teg = root.Children.OfType<Ellipse>().FirstOrDefault(x => x.Name.Equals(o.Name));
                                if (teg != null)
                                {
                                    root.Children.Remove(teg);
                                }
                                DeletePoint(pointIndex);
                            }
                        }
                        m_mapRender.Invalidate();
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a handle drag. The hover enlargement is undone here directly, since MouseLeave is
        /// ignored once capture is set. editMode switches Draw to the preview. Every other Ellipse
        /// is hidden and loses its left-button handler so no second drag can start; the release
        /// branch of Root_MouseMove shows them again and re-hooks the handler.
        /// </summary>
        private void Ellipse2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse el = sender as Ellipse;
            if (el != null)
            {
                if (capture == null)
                {
                    el.Width = 12;
                    el.Height = 12;
                    Canvas.SetTop(el, Canvas.GetTop(el) + 1);
                    Canvas.SetLeft(el, Canvas.GetLeft(el) + 1);
                    capture = el;
                    editMode = true;
                    foreach (var handle in root.Children.OfType<Ellipse>())
                    {

                        if (!handle.Name.Equals(el.Name))
                        {
                            handle.Visibility = Visibility.Collapsed;
                            handle.MouseLeftButtonDown -= Ellipse2_MouseLeftButtonDown;
                        }
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Drives every drag. A handle drag and a move drag each have a pressed branch, which moves
        /// the handle to the cursor, and a release branch, which runs on the first mouse move seen
        /// with the left button up and writes the result into the figure. The map is invalidated at
        /// the end of every call, so Draw repaints each time.
        /// </summary>
        private void Root_MouseMove(object sender, MouseEventArgs e)
        {
            if (capture != null && e.LeftButton == MouseButtonState.Pressed)
            {
                // During a drag the canvas gets a white background at 0.1 opacity. The release
                // branches set it back to transparent and opacity 1.
                root.Background = Brushes.White;
                root.Opacity = 0.1;
                var point = e.GetPosition(root);
                var find = m_fugiresEllipse.FirstOrDefault(x => x.IsEditable);
                if (find != null)
                {
                    // In a radial rim drag, the distance from centre to cursor becomes radius. At
                    // 65 km or more the handle is not moved, so the rim stops at the limit.
                    var centerPoint = m_mapRender.PointToGeo(point.X - 5, point.Y + 5);
                    radius = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(find.GetPoints().First().Latitude, find.GetPoints().First().Longitude, centerPoint.Latitude, centerPoint.Longitude));
                    if (radius >= 65)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                Canvas.SetTop(capture, point.Y);
                Canvas.SetLeft(capture, point.X);

                m_mapRender.Invalidate();
                e.Handled = true;
            }
            else if (capture != null && e.LeftButton != MouseButtonState.Pressed)
            {
                root.Background = Brushes.Transparent;
                root.Opacity = 1;
                editMode = false;

                // The handle snaps to the release position unless a radial rim drag ended at 64 km
                // or more; in that case it stays at its last place below the limit.
                if (!m_fugiresEllipse.Any(x => x.IsEditable) || !(radius >= 64))
                {
                    var point = e.GetPosition(root);
                    System.Windows.Controls.Canvas.SetTop(capture, point.Y);
                    System.Windows.Controls.Canvas.SetLeft(capture, point.X - 10);
                }

                foreach (var handle in root.Children.OfType<Ellipse>())
                {
                    handle.Visibility = Visibility.Visible;
                    handle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                }
                var find = m_fugires.FirstOrDefault(x => x.IsEditable);
                if (find != null)
                {
                    // The geographic point is taken at the handle's Canvas corner plus 5 px in
                    // each direction.
                    var ptr = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(capture) + 5, Canvas.GetTop(capture) + 5));
                    ptr.IsDefined = false;
                    if (capture.Name.Contains("Middle"))
                    {
                        // A middle handle inserts a new vertex at the position given by the third
                        // part of its name, for example position 3 for "Middle_2_3". A vertex
                        // handle overwrites the vertex at its Tag.
                        var index = int.Parse(capture.Name.Split('_')[2]);
                        find.InsertPoint(ptr, index);
                        AddNewPointMiddle(index, Canvas.GetLeft(capture), Canvas.GetTop(capture));
                    }
                    else
                    {
                        var index = (int)capture.Tag;
                        find.SetPoint(ptr, index);
                        AddPointsMiddleRealse();
                    }
                }
                else
                {
                    find = m_fugiresEllipse.FirstOrDefault(x => x.IsEditable);
                    if (find != null)
                    {
                        var ptr = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(capture) + 5, Canvas.GetTop(capture) + 5));
                        ptr.IsDefined = false;
                        // A released rim handle sets both the radius and the rim point at index 1
                        // from the same release position.
                        radius = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(find.GetPoints().First().Latitude, find.GetPoints().First().Longitude, ptr.Latitude, ptr.Longitude));
                        find.Radius = radius;
                        find.SetPoint(ptr, 1);
                    }
                }
                capture = null;
                e.Handled = true;
            }
            else if (captureSelect != null && e.LeftButton == MouseButtonState.Pressed)
            {
                selectMove = true;
                root.Background = Brushes.White;
                root.Opacity = 0.1;
                var point = e.GetPosition(root);
                // (0, 0) marks that no start has been recorded, so only the first pressed move of
                // a drag sets the start.
                if (startPointMoveRegion.X == 0 && startPointMoveRegion.Y == 0)
                {
                    startPointMoveRegion.X = point.X;
                    startPointMoveRegion.Y = point.Y;
                }
                System.Windows.Controls.Canvas.SetTop(captureSelect, point.Y);
                System.Windows.Controls.Canvas.SetLeft(captureSelect, point.X);
                e.Handled = true;
            }
            else if (captureSelect != null && e.LeftButton != MouseButtonState.Pressed)
            {
                root.Background = Brushes.Transparent;
                root.Opacity = 1;
                editMode = false;

                var point = e.GetPosition(root);
                System.Windows.Controls.Canvas.SetTop(captureSelect, point.Y);
                System.Windows.Controls.Canvas.SetLeft(captureSelect, point.X - 10);
                var find = m_fugires.FirstOrDefault(x => x.IsSelect);
                if (find != null)
                {
                    // Every point, IsDefined ones included, is shifted by the geographic
                    // difference between the drag start and the handle's position. If the start
                    // converts to latitude 50.0 and the handle to 50.3, each latitude grows by
                    // 0.3.
                    var ptr = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(captureSelect) + 10, Canvas.GetTop(captureSelect)));
                    var moveStart = m_mapRender.PointToGeo(new Point(startPointMoveRegion.X, startPointMoveRegion.Y));
                    var count = 0;
                    // The loop walks a copy, so the SetPoint calls cannot change the sequence
                    // being enumerated.
                    foreach (var geo in find.GetPoints().Select(x => x).ToList())
                    {
                        var lat = geo.Latitude + (ptr.Latitude - moveStart.Latitude);
                        var log = geo.Longitude + (ptr.Longitude - moveStart.Longitude);
                        find.SetPoint(new GeoPoint(lat, log) { IsDefined = geo.IsDefined }, count);
                        count++;
                    }
                    startPointMoveRegion.X = 0;
                    startPointMoveRegion.Y = 0;
                    selectMove = false;
                }
                else
                {
                    find = m_fugiresEllipse.FirstOrDefault(x => x.IsSelect);
                    if (find != null)
                    {
                        // A radial's centre moves to the handle, and its rim moves by the same
                        // latitude and longitude difference. The stored Radius is not touched.
                        var first = find.GetPoints().First();
                        find.SetPoint(m_mapRender.PointToGeo(new Point(Canvas.GetLeft(captureSelect) + 5, Canvas.GetTop(captureSelect) + 5)), 0);
                        var lat = find.GetPoints().Last().Latitude + (find.GetPoints().First().Latitude - first.Latitude);
                        var log = find.GetPoints().Last().Longitude + (find.GetPoints().First().Longitude - first.Longitude);
                        find.SetPoint(new GeoPoint(lat, log), 1);
                        startPointMoveRegion.X = 0;
                        startPointMoveRegion.Y = 0;
                        selectMove = false;
                    }
                }
                captureSelect = null;
                e.Handled = true;
            }
            // Repaints on every mouse move over the canvas, whether or not a drag is running.
            m_mapRender.Invalidate();
        }


        /// <summary>
        /// An inclusive test in kilometres: with rad 5, a point exactly 5 km from the centre counts
        /// as inside.
        /// </summary>
        public bool InRegionRadial(GeoPoint point, GeoPoint center, double rad)
        {
            var distance = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(center.Latitude, center.Longitude, point.Latitude, point.Longitude));
            return rad >= distance;
        }
        /// <summary>
        /// An even-odd test in screen pixels: point is a screen position, and every polygon point,
        /// IsDefined ones included, is converted through m_mapRender. For each edge that crosses
        /// the horizontal line through point, the sign of a cross product decides whether it
        /// counts, and an odd count means inside. For (5, 5) in the square (0,0), (10,0), (10,10),
        /// (0,10), only the edge from (0,10) to (0,0) counts, so the count is 1 and the point is
        /// inside.
        /// </summary>
        public bool InRegion(Vector point, List<GeoPoint> polygon)
        {
            var count = 0;
            var j = polygon.Count - 1;
            var pp = m_mapRender.GeoToPoint(polygon[j].Latitude, polygon[j].Longitude);
            // yi says whether the previous vertex lies above point on screen, where Y grows
            // downward.
            var yi = pp.Y < point.Y;
            for (var i = 0; i < polygon.Count; i++)
            {
                var pp2 = m_mapRender.GeoToPoint(polygon[j].Latitude, polygon[j].Longitude);
                var pp3 = m_mapRender.GeoToPoint(polygon[i].Latitude, polygon[i].Longitude);
                var yi2 = pp3.Y < point.Y;
                var p = new Vector(pp2.X - point.X, pp2.Y - point.Y);
                var p2 = new Vector(pp3.X - point.X, pp3.Y - point.Y);
                // Cross product of the two vertex vectors measured from point. Its sign tells
                // which side of the edge point lies on.
                var intersect = p.X * (p2.Y - p.Y) - p.Y * (p2.X - p.X);
                if (yi2 && !yi && intersect > 0)
                {
                    count++;
                }
                if (!yi2 && yi && intersect < 0)
                {
                    count++;
                }

                j = i;
                yi = yi2;
            }
            return (count & 1) != 0;
        }

        /// <summary>
        /// Scores each edge of fig against p0 with Length, including the closing edge from the last
        /// point back to the first, and finds the position of the lowest score. The method returns
        /// true in every case.
        /// </summary>
        public bool AddPointInEditRegion(GeoPoint p0, IFigure fig)
        {
            List<double> ranges = new List<double>();
            var point = fig.GetPoints();
            for (int i = 0; i < point.Count; i++)
            {
                if (i == point.Count - 1)
                {
                    int count = 0;
                    ranges.Add(Length(point[i], point[count], p0));
                }
                else
                {
                    int count = i + 1;
                    ranges.Add(Math.Abs(Length(point[i], point[count], p0)));
                }
            }
            var ind = ranges.IndexOf(ranges.Min());
            return true;
        }

        /// <summary>
        /// Evaluates the line through p1 and p2 at p0, in degree units. The result is zero when p0
        /// lies on that line and otherwise equals the perpendicular distance times the length of
        /// p1-p2. With p1 (0, 0), p2 (0, 2) and p0 (1, 1) it gives 2: a distance of 1 times a
        /// length of 2.
        /// </summary>
        private double Length(GeoPoint p1, GeoPoint p2, GeoPoint p0)
        {
            var A = p1.Longitude - p2.Longitude;
            var B = p2.Latitude - p1.Latitude;
            var C = p1.Latitude * p2.Longitude - p2.Latitude * p1.Longitude;
            var Length = A * p0.Latitude + B * p0.Longitude + C;
            if (Length < 0)
            {
                Length = -Length;
            }
            return Length;
        }

        public void Cancel()
        {
            // Removes the last draft vertex but always leaves the first, so a draft is never
            // emptied this way.
            if (m_points.Count > 1)
            {
                m_points.Remove(m_points.Last());
            }
        }

        /// <summary>
        /// Writes the figures back into the configuration, matching each figure's Name exactly
        /// against an entry's NameHiddenForUser. A polygon's entry gets its point list replaced by
        /// the real vertices; a radial's entry gets its centre, its rim point in the second
        /// location property, and Radius. Figures without a matching entry and entries without a
        /// figure are left alone, and a null configuration does nothing.
        /// </summary>
        public void Exit(SwiftElConfiguration elConf)
        {
            if (elConf != null)
            {
                foreach (var fig in m_fugires)
                {
                    var find = elConf.Regions.FirstOrDefault(x => ((SwiftElRegion)x).NameHiddenForUser.Equals(fig.Name)) as SwiftElRegion;
                    if (find != null)
                    {
                        find.GeoPoints.Clear();
                        foreach (var p in fig.GetPoints().Where(x => !x.IsDefined))
                        {
                            find.GeoPoints.Add(new SwiftGeoPoint(p.Latitude, p.Longitude));
                        }
                    }
                }
                foreach (var fig in m_fugiresEllipse)
                {
                    var find = elConf.RadialRegions.FirstOrDefault(x => x.NameHiddenForUser.Equals(fig.Name));
                    if (find != null)
                    {
                        find.CenterPoint = new SwiftGeoPoint(fig.GetPoints().First().Latitude, fig.GetPoints().First().Longitude);
                        find.LocationDevExpress = new SwiftGeoPoint(fig.GetPoints().Last().Latitude, fig.GetPoints().Last().Longitude);
                        find.Radius = fig.Radius;
                    }
                }
            }
        }
    }
}
