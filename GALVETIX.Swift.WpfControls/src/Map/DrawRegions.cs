/*
 * Keeps polygon and circle regions, draws them through a MapRender onto a DrawingContext, and
 * edits them with Ellipse handles placed on the root Canvas. Draw reprojects every geo point with
 * GeoToPoint and caches the MapRender. The hit tests, handle builders and mouse handlers all use
 * that cached renderer, so Draw must run before them. A polygon is a closed point list; a circle
 * is a centre point and a rim point plus a Radius. Handles are appended after the canvas's other
 * children and named by role, so methods drop them by cutting the children from the first handle
 * of a kind. Clicking a handle sets capture or captureSelect, and Root_MouseMove drags it and
 * writes the result back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using GALVETIX.Common.Helpers;
using GALVETIX.Map.Common;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Interfaces;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Swift.WpfControls.Map
{
    public class DrawRegions : IMapCustomContent
    {
        /// <summary>
        /// Renderer from the most recent Draw. Every pixel and geo conversion made outside Draw
        /// goes through it, so it stays null until the first Draw.
        /// </summary>
        private MapRender m_mapRender;
        /// <summary>
        /// Draft vertices of a polygon being drawn. AddPoint, InsertPoint, ReplacePoint and
        /// RemovePoint edit it. Draw shows it as an open polyline once it holds two points, and
        /// CreatePolygonRegion turns it into a region and then empties it.
        /// </summary>
        private List<GeoPoint> m_points = new List<GeoPoint>();
        /// <summary>
        /// Centre of the circle being drawn. SetCenterRadialRegion copies coordinates into this
        /// object instead of replacing it, so a reference taken from this public field keeps seeing
        /// the current centre.
        /// </summary>
        public GeoPoint CenterPoint = new GeoPoint() { IsDefined = false };
        /// <summary>
        /// Rim point of the draft circle, kept on the centre's longitude. Its pixel distance from
        /// CenterPoint is the radius Draw paints.
        /// </summary>
        private GeoPoint CenterPoint2 = new GeoPoint();
        /// <summary>
        /// Polygon regions in draw and hit-test order. Check and CheckSelectRegion act on the last
        /// polygon that contains the point, in this order.
        /// </summary>
        private List<IFigure> m_figures = new List<IFigure>();
        /// <summary>
        /// Circle regions. Each one's GetPoints holds the centre first and the rim point last, and
        /// its Radius is in the unit Draw labels as km.
        /// </summary>
        private List<IFigure> m_figuresEllipse = new List<IFigure>();
        /// <summary>
        /// The vertex, midpoint or rim handle being dragged. Ellipse2_MouseLeftButtonDown sets it,
        /// and Root_MouseMove clears it once it sees the button up. While it is set, the hover
        /// handlers leave every handle alone.
        /// </summary>
        private Ellipse capture;
        /// <summary>
        /// The "Select" handle being dragged to move a whole figure. Its Tag string, "Region" or
        /// "Radial", tells Draw which list to preview from.
        /// </summary>
        private Ellipse captureSelect;
        /// <summary>
        /// Canvas that hosts the handle Ellipses and raises the MouseMove that Draw subscribes to.
        /// Only the Canvas constructor sets it.
        /// </summary>
        private Canvas root;
        /// <summary>
        /// Turns on Draw's edit branches. These preview the draft points and the dragged handle and
        /// leave the editable figure out of normal drawing.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// Set together with editMode by SetCenterRadialRegion, so Draw paints the draft circle
        /// from CenterPoint and CenterPoint2 with its km label.
        /// </summary>
        private bool editModeRadial = false;
        /// <summary>
        /// Radius of the draft circle or of the circle being dragged. ClearAll and ClearPoints set
        /// it to -1, and Draw paints the draft circle only while it is above zero.
        /// </summary>
        private double m_radius;
        readonly Pen penDrawing = new Pen(new SolidColorBrush(Color.FromArgb(140, 0, 0, 255)), 1);
        private readonly Pen m_zoomPen;
        /// <summary>
        /// Positions, not names, of hidden polygons, toggled by Unvisible. Removing a figure shifts
        /// positions, so an entry then hides whichever figure has moved into that slot.
        /// </summary>
        private List<int> unvisibleFugires = new List<int>();
        /// <summary>
        /// Positions of hidden circles, toggled by UnvisibleRadial, with the same position rule as
        /// the polygon list.
        /// </summary>
        private List<int> unvisibleFugiresRadial = new List<int>();
        /// <summary>
        /// Shared path geometry, emptied at the start of each Draw. Normal polygons and edit
        /// previews add figures to it, and it is painted once at the end with normalColor0 and
        /// penDrawing.
        /// </summary>
        private PathGeometry geometry = new PathGeometry();
        /// <summary>
        /// Collects the figures Draw paints with middleColor: the region named by ChoseRegion and
        /// the editable polygon. It is painted again after each addition, so it holds everything
        /// added so far in that pass.
        /// </summary>
        private PathGeometry geometryMove = new PathGeometry();
        /// <summary>
        /// Set by ClearBeforMove when it removed edit or select handles. While it is set, Draw
        /// paints white vertex dots in place of the removed handles until endzoom asks for a
        /// rebuild.
        /// </summary>
        private bool move;
        /// <summary>
        /// True while a selected figure is being dragged. Draw then leaves that figure out and
        /// previews it at the drag offset.
        /// </summary>
        private bool selectMove;
        /// <summary>
        /// Canvas position where the current move drag began. (0, 0) means not yet recorded, so
        /// Root_MouseMove stores the first pressed position and resets it to (0, 0) on release.
        /// </summary>
        private Point startPointMoveRegion = new Point(0, 0);
        private bool m_useSelectedColorForAllPolygons;
        /// <summary>
        /// Set by AddedPoints. The next Draw with move also set rebuilds the edit handles and
        /// clears both flags.
        /// </summary>
        private bool endzoom;
        /// <summary>
        /// Name of a region to highlight once. Draw's plain branch clears it after painting that
        /// region, so each ChoseRegion call highlights for one Draw.
        /// </summary>
        private string indexChoseRegion = "";
        private string name = "Regions";

        /// <summary>
        /// With this constructor root stays null. Draw dereferences root to subscribe to MouseMove,
        /// so drawing needs the Canvas constructor.
        /// </summary>
        public DrawRegions()
        {
            m_zoomPen = new Pen(baseColor, 1);
            // Freezing makes both pens immutable, so WPF can reuse them in every Draw without
            // tracking changes.
            penDrawing.Freeze();
            m_zoomPen.Freeze();
        }

        public DrawRegions(Canvas _root)
        {
            root = _root;
            m_zoomPen = new Pen(baseColor, 1);
            penDrawing.Freeze();
            m_zoomPen.Freeze();
        }

        /// <summary>
        /// Each brush getter builds a new brush on every call. All use the same blue at different
        /// alpha: 90 for selected, 45 for normal, 100 for handle strokes and the zoom pen, and 60
        /// for highlighted figures.
        /// </summary>
        private static Brush selectedFigureColor
        {
            get { return new SolidColorBrush(Color.FromArgb(90, 0, 0, 255)); }
        }
        private static Brush normalColor
        {
            get { return new SolidColorBrush(Color.FromArgb(45, 0, 0, 255)); }
        }
        /// <summary>
        /// Fill for the shared geometry. It switches to the selected brush when
        /// UseSelectedColorForAll is on.
        /// </summary>
        private Brush normalColor0
        {
            get { if (UseSelectedColorForAll) return selectedFigureColor; ; return new SolidColorBrush(Color.FromArgb(45, 0, 0, 255)); }
        }
        private static Brush baseColor
        {
            get { return new SolidColorBrush(Color.FromArgb(100, 0, 0, 255)); }
        }
        private static Brush middleColor
        {
            get { return new SolidColorBrush(Color.FromArgb(60, 0, 0, 255)); }
        }
        /// <summary>
        /// Draw compares this name case-sensitively with polygon names, but only in its plain
        /// branch (neither editing nor moving a selection).
        /// </summary>
        public void ChoseRegion(string _index)
        {
            indexChoseRegion = _index;
        }
        public bool AnyFiguresEdit()
        {
            if (!m_figures.Any(x => x.IsEditable) && !m_figuresEllipse.Any(x => x.IsEditable))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes the first CpsRegion whose name matches exactly (culture-aware, case-sensitive
        /// string.Compare), searching polygons first. A polygon match returns at once, so a circle
        /// with the same name stays. Figures that are not CpsRegion are skipped.
        /// </summary>
        public void RemoveFigure(string name)
        {
            int resRegion = -1;
            for (int i = 0; i < m_figures.Count; i++)
            {
                CpsRegion figure = m_figures[i] as CpsRegion;
                if (figure != null && string.Compare(figure.Name, name) == 0)
                {
                    resRegion = i;
                    break;
                }
            }
            if (resRegion >= 0)
            {
                m_figures.RemoveAt(resRegion);
                return;
            }
            for (int i = 0; i < m_figuresEllipse.Count; i++)
            {
                CpsRegion figure = m_figuresEllipse[i] as CpsRegion;
                if (figure != null && string.Compare(figure.Name, name) == 0)
                {
                    resRegion = i;
                    break;
                }
            }
            if (resRegion >= 0)
                m_figuresEllipse.RemoveAt(resRegion);
        }
        /// <summary>
        /// Only raises editMode. Draw then previews m_points and excludes the editable figure from
        /// normal drawing.
        /// </summary>
        public void Edit()
        {
            editMode = true;
        }
        public CpsRegion CreatePolygonRegion(string name)
        {
            CpsRegion region = new CpsRegion();
            region.Name = name;
            List<GeoPoint> m_points_Round = new List<GeoPoint>();

            // Copies the references into a new list, so clearing m_points afterwards does not
            // empty the region's list. The GeoPoint objects themselves are shared with the region.
            foreach (GeoPoint point in m_points)
            {
                m_points_Round.Add(point);
            }

            region.Set(m_points_Round);

            // If a figure of this name and kind already exists, ApplyFigure copies the content
            // into that object. The region returned here is then not the stored one.
            ApplyFigure(region);
            m_points.Clear();
            editMode = false;
            editModeRadial = false;
            return region;
        }
        /// <summary>
        /// Создание радиального региона
        /// </summary>
        /// <param name="name">имя</param>
        /// <returns></returns>
        public CpsRegion CreateRadialRegion(string name, double radius)
        {
            // Re-applies CenterPoint to itself with the new radius, which recomputes CenterPoint2
            // and m_radius. The centre must already be set, through SetCenterRadialRegion or the
            // public CenterPoint field.
            SetCenterRadialRegion(CenterPoint, radius);
            CpsRegion region = new CpsRegion();
            region.Radius = m_radius;
            region.Name = name;
            // This local list hides the field. It holds copies, centre first and rim second, the
            // order Draw and the hit tests read, so later draft changes cannot move the stored
            // circle.
            List<GeoPoint> m_points = new List<GeoPoint>();
            m_points.Add(CenterPoint.Copy());
            m_points.Add(CenterPoint2.Copy());
            region.Set(m_points);
            ApplyFigure(region);
            this.m_points.Clear();
            // Zero stops Draw from painting the draft circle, which needs m_radius above zero.
            m_radius = 0;
            editMode = false;
            editModeRadial = false;
            return region;
        }
        public void SetCenterRadialRegion(GeoPoint newCenterPoint, double radius)
        {
            // Copies the coordinates instead of storing newCenterPoint, so the caller's object is
            // never edited through CenterPoint.
            this.CenterPoint.Latitude = newCenterPoint.Latitude;
            this.CenterPoint.Longitude = newCenterPoint.Longitude;
            // The rim keeps the centre's longitude and takes the latitude GeoHelper gives for that
            // distance. Draw's circle radius is the pixel distance between the two points.
            this.CenterPoint2.Latitude = GeoHelper.GetLatitudeFromDistance(this.CenterPoint.Latitude, this.CenterPoint.Longitude, radius);
            this.CenterPoint2.Longitude = this.CenterPoint.Longitude;
            m_radius = radius;

            // Both flags make the next Draw paint the draft circle with its radius label.
            editMode = true;
            editModeRadial = true;
        }
        public void ReplacePoint(GeoPoint oldPoint, GeoPoint newPoint)
        {
            int resPoint = -1;
            for (int i = 0; i < m_points.Count; i++)
            {
                GeoPoint point = m_points[i];
                // The first point whose latitude and longitude both match within the 1e-6
                // tolerance of ConvertHelper.IsEqualDouble is replaced by the new object. If
                // nothing matches, the list stays unchanged.
                if (ConvertHelper.IsEqualDouble(point.Latitude, oldPoint.Latitude, 1e-6) && ConvertHelper.IsEqualDouble(point.Longitude, oldPoint.Longitude, 1e-6))
                {
                    resPoint = i;
                    break;
                }
            }
            if (resPoint >= 0)
            {
                m_points[resPoint] = newPoint;
            }
        }
        public void RemovePoint(GeoPoint point)
        {
            int resPoint = -1;
            for (int i = 0; i < m_points.Count; i++)
            {
                GeoPoint vertex = m_points[i];
                // Uses the same 1e-6 match as ReplacePoint. Only the first matching vertex is
                // removed.
                if (ConvertHelper.IsEqualDouble(vertex.Latitude, point.Latitude, 1e-6) && ConvertHelper.IsEqualDouble(vertex.Longitude, point.Longitude, 1e-6))
                {
                    resPoint = i;
                    break;
                }
            }
            if (resPoint >= 0)
            {
                m_points.RemoveAt(resPoint);
            }
        }
        public void AddPoint(GeoPoint point)
        {
            // Clears IsDefined on the caller's own object. Polygon outlines and handles skip
            // points flagged IsDefined.
            point.IsDefined = false;
            m_points.Add(point);
            editMode = true;
        }
        public void InsertPoint(GeoPoint point, int insertPosition)
        {
            point.IsDefined = false;
            // insertPosition must lie from 0 to Count; List.Insert throws outside that range.
            m_points.Insert(insertPosition, point);
            editMode = true;
        }
        public IFigure GetFigurePoints(int index)
        {
            // Returns null for an index at or past the end of the polygon list.
            if (m_figures != null && m_figures.Count() > index)
            {
                return m_figures[index];
            }
            return null;
        }
        public IFigure GetFigurePoints(string regionName)
        {
            if (m_figures != null)
            {
                foreach (var figure in m_figures)
                {
                    // The match ignores case, unlike FindFigure and findRegion, and looks only at
                    // polygons.
                    if (string.Compare(figure.Name, regionName, true) == 0)
                    {
                        return figure;
                    }
                }
            }
            return null;
        }
        public IFigure FindFigure(string regionName)
        {
            // Looks in polygons first, then circles, with an exact culture-aware comparison. A
            // polygon wins over a circle of the same name.
            IFigure res = null;
            foreach (var figure in m_figures)
            {
                if (string.Compare(figure.Name, regionName) == 0)
                {
                    res = figure;
                    break;
                }
            }
            if (res == null)
            {
                foreach (var figure in m_figuresEllipse)
                {
                    if (string.Compare(figure.Name, regionName) == 0)
                    {
                        res = figure;
                        break;
                    }
                }
            }
            return res;
        }
        public IFigure GetLastRegion()
        {
            if (m_figures != null && m_figures.Any())
            {
                return m_figures.Last();
            }
            return null;
        }
        public bool CloneRadial(int index)
        {
            // Returns false for an index at or past the end. Otherwise it appends a copy without
            // ApplyFigure's name check.
            if (m_figuresEllipse != null && m_figuresEllipse.Count() > index)
            {
                IFigure oldFigure = m_figuresEllipse[index];
                CpsRegion newFigure = new CpsRegion();
                newFigure.Radius = oldFigure.Radius;
                // The name uses the count before the add. With three circles stored, the copy is
                // named "NewRadial 3".
                newFigure.Name = "NewRadial " + m_figuresEllipse.Count.ToString();
                List<GeoPoint> newPoints = new List<GeoPoint>();
                // New GeoPoint objects receive the centre and rim coordinates, so moving the copy
                // leaves the original alone.
                newPoints.Add(new GeoPoint() { Latitude = oldFigure.GetPoints().First().Latitude, Longitude = oldFigure.GetPoints().First().Longitude });
                newPoints.Add(new GeoPoint() { Latitude = oldFigure.GetPoints().Last().Latitude, Longitude = oldFigure.GetPoints().Last().Longitude });
                newFigure.Set(newPoints);
                m_figuresEllipse.Add(newFigure);
                return true;
            }
            return false;
        }
        public IFigure GetFigureRadial(int index)
        {
            if (m_figuresEllipse != null && m_figuresEllipse.Count() > index)
            {
                return m_figuresEllipse[index];
            }
            return null;
        }
        public IFigure GetLastRadial()
        {
            if (m_figuresEllipse != null && m_figuresEllipse.Any())
            {
                return m_figuresEllipse.Last();
            }
            return null;
        }
        /// <summary>
        /// Изменеие радиуса
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public void GetFigureRadialRadius(int index, double rad)
        {
            if (m_figuresEllipse != null && m_figuresEllipse.Count() > index)
            {
                // Nothing changes when the radius is unchanged.
                if (!m_figuresEllipse[index].Radius.Equals(rad))
                {
                    // A radius of 65 or more is ignored, the same bound Root_MouseMove keeps while
                    // a rim handle is dragged.
                    if (rad < 65)
                    {
                        // The rim is moved along its pixel ray from the centre by the ratio of the
                        // new radius to the old. Example: old 10, new 5 gives 0.5. Centre (200,
                        // 200) and rim (200, 150) then give a new rim at (200, 175).
                        float radiusRatio = (float)(rad / m_figuresEllipse[index].Radius);

                        // m_mapRender holds the MapRender from the last Draw, so this throws if called
                        // before any Draw.
                        TilePointInt centerPixel = m_mapRender.GeoToPoint(m_figuresEllipse[index].GetPoints().First().Latitude, m_figuresEllipse[index].GetPoints().First().Longitude);
                        TilePointInt rimPixel = m_mapRender.GeoToPoint(m_figuresEllipse[index].GetPoints().Last().Latitude, m_figuresEllipse[index].GetPoints().Last().Longitude);


                        // Index 1 is the rim point. The centre at index 0 keeps its place.
                        m_figuresEllipse[index].SetPoint(m_mapRender.PointToGeo(new Point(centerPixel.X + (rimPixel.X - centerPixel.X) * radiusRatio, centerPixel.Y + (rimPixel.Y - centerPixel.Y) * radiusRatio)), 1);
                        m_figuresEllipse[index].Radius = rad;
                    }
                }
            }
        }

        /// <summary>
        /// очистка всех кэшей
        /// </summary>
        public void ClearAll()
        {
            // -1 hides the draft circle. Handle elements on root, capture, captureSelect and the
            // move flags are left as they are.
            m_radius = -1;
            if (geometry != null)
            {
                if (geometry != Geometry.Empty)
                {
                    // Empties the figures and also calls Clear on the geometry, so nothing stays
                    // from the last Draw.
                    geometry.Figures.Clear();
                    geometry.Clear();
                }
            }
            if (geometryMove != null)
            {
                if (geometryMove != Geometry.Empty)
                {
                    geometryMove.Figures.Clear();
                    geometryMove.Clear();
                }
            }
            if (m_figures != null)
                m_figures.Clear();

            if (m_figuresEllipse != null)
                m_figuresEllipse.Clear();

            ClearPoints();

            // The hidden position lists are emptied because no figures remain for them to refer
            // to.
            unvisibleFugires.Clear();
            unvisibleFugiresRadial.Clear();
        }
        /// <summary>
        /// очистка точек для редактирования
        /// </summary>
        public void ClearPoints()
        {
            m_radius = -1;
            m_points.Clear();
        }

        public IFigure FindRegionByName(string regionName)
        {
            // Runs the same search as FindFigure: polygons first, then circles, with an exact
            // comparison.
            IFigure res = null;
            foreach (var mFigure in m_figures)
            {
                if (string.Compare(mFigure.Name, regionName) == 0)
                {
                    res = mFigure;
                    break;
                }
            }
            if (res == null)
            {
                foreach (var mFigure in m_figuresEllipse)
                {
                    if (string.Compare(mFigure.Name, regionName) == 0)
                    {
                        res = mFigure;
                        break;
                    }
                }
            }
            return res;
        }

        public void Select(int index)
        {

        }

        public virtual string GetName()
        {
            return name;
        }

        public void AddFigure(IFigure point)
        {
            // Appends without any name check, unlike ApplyFigure, so two figures can share a name.
            m_figures.Add(point);
        }
        public void AddFigureRadial(IFigure point)
        {
            m_figuresEllipse.Add(point);
        }

        public void Unvisible(int index)
        {
            // Toggles the position. Calling Unvisible(2) twice hides the third polygon and then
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
        /// Repaints the layer in this order: circles, then polygons, then the edit or move
        /// previews, then the shared geometry, then the vertex dots or handle rebuild. Every geo
        /// point is projected again, so figures follow the current map view.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas o)
        {
            // Removing before adding keeps exactly one subscription, however many times Draw runs.
            root.MouseMove -= Root_MouseMove;
            root.MouseMove += Root_MouseMove;

            // Cached for every later conversion in the hit tests, handle builders and mouse
            // handlers.
            m_mapRender = mapRender;
            geometry.Figures.Clear();
            geometryMove.Figures.Clear();
            #region Эллипсы

            // Circles are painted directly rather than through the shared geometry, each with
            // normalColor and the zoom pen.
            if (m_figuresEllipse.Any())
            {
                // While editing, the editable circle is skipped. The capture preview below paints
                // it at the dragged radius.
                if (IsEdit)
                {
                    // index counts only figures that pass the filter, so it is matched against the
                    // hidden positions within that filtered sequence.
                    int index = 0;
                    foreach (IFigure figure in m_figuresEllipse.Where(x => x.IsEditable == false))
                    {
                        if (!unvisibleFugiresRadial.Any(x => x == index))
                        {
                            TilePointInt tilePoint1 = mapRender.GeoToPoint(figure.GetPoints().First().Latitude, figure.GetPoints().First().Longitude);
                            TilePointInt tilePoint2 = mapRender.GeoToPoint(figure.GetPoints().Last().Latitude, figure.GetPoints().Last().Longitude);
                            LineGeometry lineGeometryR = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                            // The length of the line's bounding-box diagonal is the centre-to-rim
                            // pixel distance. Centre (100, 100) and rim (103, 104) give a 3×4 box
                            // and a radius of 5.
                            double radiusLine = Math.Sqrt(lineGeometryR.Bounds.Size.Height * lineGeometryR.Bounds.Size.Height +
                                lineGeometryR.Bounds.Size.Width * lineGeometryR.Bounds.Size.Width);
                            EllipseGeometry ellipseGeometryR = new EllipseGeometry { Center = new Point(tilePoint1.X, tilePoint1.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                            ellipseGeometryR.Freeze();
                            drawingContext.DrawGeometry(normalColor, m_zoomPen, ellipseGeometryR);
                        }
                        index++;
                    }
                }
                else
               if (selectMove)
                {
                    int index = 0;
                    // While a selected figure is being moved, it is left out here, and the
                    // captureSelect preview paints it at the drag offset.
                    foreach (IFigure figure in m_figuresEllipse.Where(x => x.IsSelect == false))
                    {
                        if (!unvisibleFugiresRadial.Any(x => x == index))
                        {
                            TilePointInt tilePoint1 = mapRender.GeoToPoint(figure.GetPoints().First().Latitude, figure.GetPoints().First().Longitude);
                            TilePointInt tilePoint2 = mapRender.GeoToPoint(figure.GetPoints().Last().Latitude, figure.GetPoints().Last().Longitude);

                            LineGeometry lineGeometryR = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                            double radiusLine = Math.Sqrt(lineGeometryR.Bounds.Size.Height * lineGeometryR.Bounds.Size.Height +
                                lineGeometryR.Bounds.Size.Width * lineGeometryR.Bounds.Size.Width);
                            EllipseGeometry ellipseGeometryR = new EllipseGeometry { Center = new Point(tilePoint1.X, tilePoint1.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                            ellipseGeometryR.Freeze();
                            drawingContext.DrawGeometry(normalColor, m_zoomPen, ellipseGeometryR);
                        }
                        index++;
                    }
                }
                else
                {
                    int index = 0;
                    foreach (IFigure figure in m_figuresEllipse)
                    {
                        if (!unvisibleFugiresRadial.Any(x => x == index))
                        {
                            TilePointInt tilePoint1 = mapRender.GeoToPoint(figure.GetPoints().First().Latitude, figure.GetPoints().First().Longitude);
                            TilePointInt tilePoint2 = mapRender.GeoToPoint(figure.GetPoints().Last().Latitude, figure.GetPoints().Last().Longitude);

                            LineGeometry lineGeometryR = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                            double radiusLine = Math.Sqrt(lineGeometryR.Bounds.Size.Height * lineGeometryR.Bounds.Size.Height +
                                lineGeometryR.Bounds.Size.Width * lineGeometryR.Bounds.Size.Width);
                            EllipseGeometry ellipseGeometryR = new EllipseGeometry { Center = new Point(tilePoint1.X, tilePoint1.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                            ellipseGeometryR.Freeze();
                            drawingContext.DrawGeometry(normalColor, m_zoomPen, ellipseGeometryR);
                        }
                        index++;
                    }
                }


            }

            #endregion

            #region Полигоны
            if (m_figures.Any())
            {
                if (IsEdit)
                {
                    int index = 0;

                    // When a midpoint handle is dragged, the editable polygon keeps its shape and
                    // is drawn as usual. When a vertex handle is dragged, the polygon is left out
                    // because the preview below redraws it with the moved vertex.
                    foreach (IFigure figure in capture != null && capture.Name.Contains("Middle") ? m_figures : m_figures.Where(x => x.IsEditable == false))
                    {
                        if (!unvisibleFugires.Any(x => x == index))
                        {
                            PointCollection pnts = new PointCollection();
                            // Points flagged IsDefined are left out of the outline.
                            foreach (GeoPoint currentPoint in figure.GetPoints().Where(x => x.IsDefined == false))
                            {
                                TilePointInt tilePoint = mapRender.GeoToPoint(currentPoint.Latitude, currentPoint.Longitude);
                                pnts.Add(new Point(tilePoint.X, tilePoint.Y));
                            }

                            PathFigure pathFigure = new PathFigure();
                            pathFigure.IsClosed = true;

                            // The first pixel becomes the StartPoint and is taken out of the
                            // collection, so the PolyLineSegment holds only the remaining
                            // vertices. IsClosed joins the last vertex back to the start.
                            if (pnts.Count > 0)
                            {
                                pathFigure.StartPoint = pnts.First();
                                pnts.Remove(pnts.First());
                            }

                            pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });                                                      

                            geometry.Figures.Add(pathFigure);
                        }
                        index++;
                    }
                }
                else if (selectMove)
                {
                    int index = 0;
                    foreach (IFigure figure in m_figures)
                    {
                        // In move mode, only the selected polygon is left out, and its moved copy
                        // is previewed further down.
                        if (!unvisibleFugires.Any(x => x == index) && figure.IsSelect == false)
                        {
                            PointCollection pnts = new PointCollection();
                            foreach (GeoPoint currentPoint in figure.GetPoints().Where(x => x.IsDefined == false))
                            {
                                TilePointInt tilePoint = mapRender.GeoToPoint(currentPoint.Latitude, currentPoint.Longitude);
                                pnts.Add(new Point(tilePoint.X, tilePoint.Y));
                            }

                            PathFigure pathFigure = new PathFigure();
                            pathFigure.IsClosed = true;

                            if (pnts.Count > 0)
                            {
                                pathFigure.StartPoint = pnts.First();
                                pnts.Remove(pnts.First());
                            }

                            pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });

                            geometry.Figures.Add(pathFigure);
                        }
                        index++;
                    }
                }
                else
                {
                    int index = 0;
                    foreach (IFigure figure in m_figures)
                    {
                        if (!unvisibleFugires.Any(x => x == index))
                        {
                            PointCollection pnts = new PointCollection();
                            foreach (GeoPoint currentPoint in figure.GetPoints().Where(x => x.IsDefined == false))
                            {
                                TilePointInt tilePoint = mapRender.GeoToPoint(currentPoint.Latitude, currentPoint.Longitude);
                                pnts.Add(new Point(tilePoint.X, tilePoint.Y));
                            }

                            PathFigure pathFigure = new PathFigure();
                            pathFigure.IsClosed = true;

                            if (pnts.Count > 0)
                            {
                                pathFigure.StartPoint = pnts.First();
                                pnts.Remove(pnts.First());
                            }

                            pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });

                            // The chosen region is painted with a white outline. indexChoseRegion
                            // is then emptied, so the highlight lasts one Draw.
                            if (!string.IsNullOrEmpty(indexChoseRegion))
                            {
                                if (figure.Name.Equals(indexChoseRegion))
                                {
                                    geometryMove.Figures.Add(pathFigure);
                                    drawingContext.DrawGeometry(middleColor, new Pen(new SolidColorBrush(Colors.White), 1), geometryMove);
                                    indexChoseRegion = "";
                                }

                            }

                            // The editable polygon goes to the highlighted geometry with a pink
                            // outline. Every other polygon joins the shared geometry painted at
                            // the end.
                            if (figure.IsEditable)
                            {
                                geometryMove.Figures.Add(pathFigure);
                                drawingContext.DrawGeometry(middleColor, new Pen(new SolidColorBrush(Color.FromArgb(100, 236, 0, 140)), 1), geometryMove);
                            }
                            else
                            {
                                geometry.Figures.Add(pathFigure);
                            }


                        }
                        index++;
                    }
                }

            }
            if (IsEdit)
            {
                // With two or more draft points, they are joined as an open polyline. This line
                // does not filter IsDefined.
                if (m_points.Count > 1)
                {
                    PointCollection pnts = new PointCollection();
                    foreach (GeoPoint currentPoint in m_points)
                    {
                        TilePointInt tilePoint = mapRender.GeoToPoint(currentPoint.Latitude, currentPoint.Longitude);
                        pnts.Add(new Point(tilePoint.X, tilePoint.Y));
                    }

                    PathFigure pathFigure = new PathFigure();
                    pathFigure.IsClosed = false;

                    if (pnts.Count > 0)
                    {
                        pathFigure.StartPoint = pnts.First();
                        pnts.Remove(pnts.First());
                    }

                    pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });

                    geometry.Figures.Add(pathFigure);
                }
                else
                {
                    // Below two draft points, the edit preview follows the captured handle, if
                    // any.
                    if (capture != null)
                    {
                        if (capture.Tag != null)
                        {
                            if (capture.Name.Contains("Middle"))
                            {
                                // A midpoint handle name splits into "Middle", the left vertex
                                // index and the right vertex index. Those indices pick the two
                                // vertices that the preview joins to the handle.
                                string[] indexs = capture.Name.Split('_');
                                if (indexs.Length == 3)
                                {
                                    IFigure figure = m_figures.FirstOrDefault(x => x.IsEditable == true);

                                    if (figure != null)
                                    {
                                        TilePointInt tilePoint = mapRender.GeoToPoint(figure.GetPoints()[int.Parse(indexs[1])].Latitude, figure.GetPoints()[int.Parse(indexs[1])].Longitude);
                                        TilePointInt tilePoint2 = mapRender.GeoToPoint(figure.GetPoints()[int.Parse(indexs[2])].Latitude, figure.GetPoints()[int.Parse(indexs[2])].Longitude);
                                        // The handle's pixel is taken as left − 5, top + 5 and
                                        // used as the dragged point.
                                        TilePointInt capturePoint = new TilePointInt((int)Canvas.GetLeft(capture) - 5, (int)Canvas.GetTop(capture) + 5);
                                        LineGeometry lineGeometry = new LineGeometry { StartPoint = new Point(tilePoint.X, tilePoint.Y), EndPoint = new Point(capturePoint.X, capturePoint.Y) };
                                        drawingContext.DrawGeometry(normalColor, m_zoomPen, lineGeometry);
                                        LineGeometry lineGeometry2 = new LineGeometry { StartPoint = new Point(capturePoint.X, capturePoint.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                                        drawingContext.DrawGeometry(normalColor, m_zoomPen, lineGeometry2);
                                        EllipseGeometry ellipseGeometry = new EllipseGeometry();
                                        ellipseGeometry.Center = new Point(capturePoint.X, capturePoint.Y);
                                        ellipseGeometry.RadiusX = 4;
                                        ellipseGeometry.RadiusY = 4;
                                        ellipseGeometry.Freeze();
                                        drawingContext.DrawGeometry(new SolidColorBrush(Colors.White), m_zoomPen, ellipseGeometry);
                                    }

                                }
                            }
                            else
                            {
                                IFigure figure = m_figures.FirstOrDefault(x => x.IsEditable == true);
                                // The vertex tag indexes the figure's full point list, defined
                                // points included. For that reason pnts keeps those points until
                                // after the replacement.
                                int index = (int)capture.Tag;
                                if (figure != null)
                                {
                                    PointCollection pnts = new PointCollection();
                                    var indexDef = new List<int>();
                                    foreach (GeoPoint currentPoint in figure.GetPoints())
                                    {
                                        TilePointInt tilePoint = mapRender.GeoToPoint(currentPoint.Latitude, currentPoint.Longitude);
                                        if (currentPoint.IsDefined)
                                        {
                                            // Records the position each IsDefined point will have
                                            // in pnts. They are dropped only after the dragged
                                            // vertex has been replaced.
                                            indexDef.Add(pnts.Count);
                                        }
                                        pnts.Add(new Point(tilePoint.X, tilePoint.Y));

                                    }
                                    if (pnts.Count > index)
                                    {
                                        pnts[index] = new Point(Canvas.GetLeft(capture) - 5, Canvas.GetTop(capture) + 5);
                                        // Removal runs from the highest recorded position down, so
                                        // earlier positions stay valid. With defined points at 1
                                        // and 3, index 3 goes first, then 1.
                                        for (int i = indexDef.Count; i > 0; i--)
                                        {
                                            pnts.RemoveAt(indexDef[i - 1]);
                                        }
                                        PathFigure pathFigure = new PathFigure();
                                        pathFigure.IsClosed = true;

                                        if (pnts.Count > 0)
                                        {
                                            pathFigure.StartPoint = pnts.First();
                                            pnts.Remove(pnts.First());
                                        }

                                        pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });

                                        geometry.Figures.Add(pathFigure);
                                    }

                                }
                            }

                        }
                        else
                        {
                            // A captured handle without a Tag is the circle's rim handle. The
                            // circle is previewed from its stored centre to the dragged handle.
                            IFigure figure = m_figuresEllipse.FirstOrDefault(x => x.IsEditable == true);
                            if (figure != null)
                            {
                                TilePointInt tilePoint1 = mapRender.GeoToPoint(figure.GetPoints().First().Latitude, figure.GetPoints().First().Longitude);
                                TilePointInt tilePoint2 = new TilePointInt((int)Canvas.GetLeft(capture) - 5, (int)Canvas.GetTop(capture) + 5);
                                LineGeometry lineGeometryR = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                                double radiusLine = Math.Sqrt(lineGeometryR.Bounds.Size.Height * lineGeometryR.Bounds.Size.Height + lineGeometryR.Bounds.Size.Width * lineGeometryR.Bounds.Size.Width);
                                EllipseGeometry ellipseGeometryR = new EllipseGeometry { Center = new Point(tilePoint1.X, tilePoint1.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                                ellipseGeometryR.Freeze();
                                drawingContext.DrawGeometry(normalColor, m_zoomPen, ellipseGeometryR);
                                drawingContext.DrawGeometry(Brushes.Black, m_zoomPen, lineGeometryR);
                                // The label uses m_radius, which Root_MouseMove keeps updated
                                // while dragging. A value of 12.3456 shows as "12.346 km", with
                                // the current culture's decimal separator.
                                var formattedText = new FormattedText(m_radius.ToString("0.000") + " km", System.Globalization.CultureInfo.CurrentCulture,
                                                                      FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Brushes.Black);
                                // The text is placed above the handle end, with its bottom 6 px
                                // over the rim pixel.
                                Point point = new Point(tilePoint2.X - 5, tilePoint2.Y - 6 - formattedText.Height);
                                drawingContext.DrawText(formattedText, point);
                            }

                        }

                    }

                }
            }
            if (IsEdtiRadial)
            {
                // The draft circle from SetCenterRadialRegion shows only while m_radius is
                // positive, so ClearAll's -1 and CreateRadialRegion's 0 hide it.
                if (m_radius > 0)
                {
                    TilePointInt tilePoint1 = mapRender.GeoToPoint(CenterPoint.Latitude, CenterPoint.Longitude);
                    TilePointInt tilePoint2 = mapRender.GeoToPoint(CenterPoint2.Latitude, CenterPoint2.Longitude);

                    LineGeometry lineGeometryR = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                    double radiusLine = Math.Sqrt(lineGeometryR.Bounds.Size.Height * lineGeometryR.Bounds.Size.Height + lineGeometryR.Bounds.Size.Width * lineGeometryR.Bounds.Size.Width);
                    EllipseGeometry ellipseGeometryR = new EllipseGeometry { Center = new Point(tilePoint1.X, tilePoint1.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                    drawingContext.DrawGeometry(selectedFigureColor, m_zoomPen, ellipseGeometryR);
                    drawingContext.DrawGeometry(Brushes.Black, m_zoomPen, lineGeometryR);
                    var formattedText = new FormattedText(m_radius.ToString("0.000") + " km", System.Globalization.CultureInfo.CurrentCulture,
                                                          FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Brushes.Black);
                    Point point = new Point(tilePoint2.X - 5, tilePoint2.Y - 6 - formattedText.Height);
                    drawingContext.DrawText(formattedText, point);
                }
            }
            else if (captureSelect != null)
            {
                if (captureSelect.Tag != null)
                {
                    // The selected circle is redrawn at the same pixel radius, centred on the
                    // dragged handle.
                    if (captureSelect.Tag.ToString().Equals("Radial"))
                    {
                        IFigure figure = m_figuresEllipse.Where(x => x.IsSelect == true).FirstOrDefault();
                        if (figure != null)
                        {
                            TilePointInt capturePoint = new TilePointInt((int)Canvas.GetLeft(captureSelect) - 5, (int)Canvas.GetTop(captureSelect) + 5);
                            TilePointInt tilePoint1 = mapRender.GeoToPoint(figure.GetPoints().First().Latitude, figure.GetPoints().First().Longitude);
                            TilePointInt tilePoint2 = mapRender.GeoToPoint(figure.GetPoints().Last().Latitude, figure.GetPoints().Last().Longitude);
                            LineGeometry lineGeometry1 = new LineGeometry { StartPoint = new Point(tilePoint1.X, tilePoint1.Y), EndPoint = new Point(tilePoint2.X, tilePoint2.Y) };
                            double radiusLine = Math.Sqrt(lineGeometry1.Bounds.Size.Height * lineGeometry1.Bounds.Size.Height + lineGeometry1.Bounds.Size.Width * lineGeometry1.Bounds.Size.Width);
                            EllipseGeometry ellipseGeometry = new EllipseGeometry { Center = new Point(capturePoint.X, capturePoint.Y), RadiusX = radiusLine, RadiusY = radiusLine };
                            ellipseGeometry.Freeze();
                            drawingContext.DrawGeometry(normalColor, m_zoomPen, ellipseGeometry);
                        }
                    }
                    else
                    if (captureSelect.Tag.ToString().Equals("Region"))
                    {
                        IFigure figure = m_figures.Where(x => x.IsSelect == true).FirstOrDefault();
                        if (figure != null)
                        {
                            PointCollection pnts = new PointCollection();
                            // latDiff and longDiff are drag start minus handle position.
                            // Subtracting them from each vertex therefore shifts the polygon by
                            // the drag distance. Both points use the same −5/+5 offsets, so those
                            // offsets cancel.
                            GeoPoint oldPoint = m_mapRender.PointToGeo(new Point((int)Canvas.GetLeft(captureSelect) - 5, (int)Canvas.GetTop(captureSelect) + 5));
                            GeoPoint newPoint = m_mapRender.PointToGeo(new Point(startPointMoveRegion.X - 5, startPointMoveRegion.Y + 5));
                            double latDiff = newPoint.Latitude - oldPoint.Latitude;
                            double longDiff = newPoint.Longitude - oldPoint.Longitude;
                            foreach (GeoPoint currentPoint in figure.GetPoints().Where(x => x.IsDefined == false))
                            {
                                TilePointInt capturePoint = mapRender.GeoToPoint(currentPoint.Latitude - latDiff, currentPoint.Longitude - longDiff);
                                pnts.Add(new Point(capturePoint.X, capturePoint.Y));
                            }

                            PathFigure pathFigure = new PathFigure();
                            pathFigure.IsClosed = true;

                            if (pnts.Count > 0)
                            {
                                pathFigure.StartPoint = pnts.First();
                                pnts.Remove(pnts.First());
                            }

                            pathFigure.Segments.Add(new PolyLineSegment { Points = pnts });

                            geometry.Figures.Add(pathFigure);
                        }
                    }
                }
            }
            #endregion

            if (geometry != Geometry.Empty)
            {
                drawingContext.DrawGeometry(normalColor0, penDrawing, geometry);
            }

            if (move)
            {
                // After AddedPoints, this is the first Draw with move set. It rebuilds handles at
                // the current projection for the editable polygon, or else the editable circle.
                if (endzoom)
                {
                    move = false;
                    endzoom = false;
                    IFigure polygon = m_figures.FirstOrDefault(x => x.IsEditable == true);
                    if (polygon != null)
                    {
                        AddedPointForEdit(polygon.GetPoints(), true);
                    }
                    else
                    {
                        IFigure circle = m_figuresEllipse.FirstOrDefault(x => x.IsEditable == true);
                        if (circle != null)
                        {
                            AddedPointForEdit(circle.GetPoints(), false);
                        }
                    }
                }
                else
                {
                    IFigure polygon = m_figures.FirstOrDefault(x => x.IsEditable == true);
                    if (polygon != null)
                    {
                        // Until the handles are rebuilt, white 6 px dots mark the editable
                        // polygon's drawable vertices.
                        foreach (GeoPoint geoPoint in polygon.GetPoints().Where(x => x.IsDefined == false))
                        {
                            TilePointInt tilePoint = mapRender.GeoToPoint(geoPoint.Latitude, geoPoint.Longitude);
                            EllipseGeometry ellipseGeometry = new EllipseGeometry();
                            ellipseGeometry.Center = new Point(tilePoint.X, tilePoint.Y);
                            ellipseGeometry.RadiusX = 6;
                            ellipseGeometry.RadiusY = 6;

                            if (ellipseGeometry != Geometry.Empty)
                            {
                                drawingContext.DrawGeometry(Brushes.White, m_zoomPen, ellipseGeometry);
                            }
                        }
                    }
                }

            }

        }

        public bool IsEdtiRadial
        {
            get
            {
                return editModeRadial;
            }
        }
        public bool IsEdit
        {
            get
            {
                return editMode;
            }
        }
        public List<IFigure> Figures
        {
            // The setter swaps the whole list. Draw and most members use it without a null check.
            get { return m_figures; }
            set
            {
                m_figures = value;
            }
        }

        #region Создание и редактирование

        public void ApplyFigure(CpsRegion region)
        {
            // Matching is by name. An empty or null name finds nothing, so that region is always
            // appended.
            IFigure figure = findRegion(region.Name);

            if (figure == null)
            {
                if (region.IsRadial)
                {
                    m_figuresEllipse.Add(region);
                }
                else

                {
                    m_figures.Add(region);
                }
            }
            else
            {
                // When the kind matches, an XML round trip copies the new content into the
                // existing object. Its identity, list position and hidden-position entry stay as
                // they were.
                if (((CpsRegion)figure).IsRadial == region.IsRadial)
                {
                    ((CpsRegion)figure).DeserializeXml(region.SerializeXml("CpsRegion"));
                }
                else
                {
                    // When the kind differs, the old figure is removed and the new one is appended
                    // to the other list.
                    RemoveFigure(region.Name);
                    if (region.IsRadial)
                    {
                        m_figuresEllipse.Add(region);
                    }
                    else

                    {
                        m_figures.Add(region);
                    }
                }
            }
        }
        private IFigure findRegion(string regionName)
        {
            // A null or empty name returns null before any comparison, so ApplyFigure never merges
            // nameless regions.
            if (string.IsNullOrEmpty(regionName)) return null;
            IFigure res = null;
            foreach (var figure in m_figures)
            {
                if (string.Compare(figure.Name, regionName) == 0)
                {
                    res = figure;
                    break;
                }
            }
            if (res == null)
            {
                foreach (var figure in m_figuresEllipse)
                {
                    if (string.Compare(figure.Name, regionName) == 0)
                    {
                        res = figure;
                        break;
                    }
                }
            }
            return res;
        }
        public List<IFigure> FiguresRadial
        {
            get { return m_figuresEllipse; }
            set
            {
                m_figuresEllipse = value;
            }
        }
        public double Radius
        {
            get { return m_radius; }
            set { m_radius = value; }
        }
        public List<GeoPoint> Points
        {
            // The getter returns the live draft list. A list set here is the one
            // CreatePolygonRegion later empties, so the caller's list object is cleared too.
            get { return m_points; }
            set { m_points = value; }
        }
        /// <summary>
        /// Использовать выделенный цвет для всех полигонов
        /// </summary>
        public bool UseSelectedColorForAll
        {
            get { return m_useSelectedColorForAllPolygons; }
            set { m_useSelectedColorForAllPolygons = value; }
        }

        /// <summary>
        /// Cuts root's children from the first "Ellipse" or "Select" handle to the end, and sets
        /// move if one was found. This works because handles are appended after all other children.
        /// </summary>
        public void ClearBeforMove()
        {
            int index = 0;
            if (root != null)
            {
                foreach (UIElement element in root.Children)
                {
                    Ellipse el = element as Ellipse;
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
                // Children [map, label, Ellipse0, Ellipse1, Middle_0_1] give index 2, so three
                // handles go. With no handle present, index equals Count and nothing is removed.
                root.Children.RemoveRange(index, root.Children.Count - index);
            }

        }
        public void AddedPoints()
        {
            // Lets the next Draw rebuild the handles that ClearBeforMove removed, but only if move
            // was set.
            endzoom = true;
        }
        public void ClearAllSelectedRegions()
        {
            if (root != null)
            {
                // Editing takes precedence. Selection handles are cleared only when no figure is
                // editable.
                if (m_figures.Any(x => x.IsEditable == true) || m_figuresEllipse.Any(x => x.IsEditable == true))
                {
                    int index = 0;
                    foreach (UIElement element in root.Children)
                    {
                        Ellipse el = element as Ellipse;
                        if (el != null)
                        {
                            if (el.Name.StartsWith("Ellipse"))
                                break;
                        }
                        index++;
                    }
                    // Removes everything from the first vertex handle onward, midpoints included.
                    // Then it drops the edit flag on the first editable polygon, or else on the
                    // first editable circle.
                    root.Children.RemoveRange(index, root.Children.Count - index);
                    IFigure polygon = m_figures.FirstOrDefault(x => x.IsEditable == true);
                    if (polygon != null)
                    {
                        polygon.IsEditable = false;
                    }
                    else
                    {
                        IFigure circle = m_figuresEllipse.FirstOrDefault(x => x.IsEditable == true);
                        if (circle != null)
                        {
                            circle.IsEditable = false;
                            // Zeroing the radius ends the km label and stops the draft circle from
                            // being painted.
                            m_radius = 0;
                        }
                    }
                }
                else
                   if (m_figures.Any(x => x.IsSelect == true) || m_figuresEllipse.Any(x => x.IsSelect == true))
                {
                    int index = 0;
                    foreach (UIElement element in root.Children)
                    {
                        Ellipse el = element as Ellipse;
                        if (el != null)
                        {
                            if (el.Name.StartsWith("Select"))
                                break;
                        }
                        index++;
                    }
                    // Cuts from the "Select" handle. Then it clears IsSelect on the selected
                    // polygon, or else on the selected circle.
                    root.Children.RemoveRange(index, root.Children.Count - index);
                    IFigure polygon = m_figures.FirstOrDefault(x => x.IsSelect == true);
                    if (polygon != null)
                    {
                        polygon.IsSelect = false;
                    }
                    else
                    {
                        IFigure circle = m_figuresEllipse.FirstOrDefault(x => x.IsSelect == true);
                        if (circle != null)
                        {
                            circle.IsSelect = false;
                            m_radius = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the drag handles for the editable figure. Any active selection is cleared first,
        /// so editing and selection handles never coexist. isPolygon true means a polygon: one
        /// handle per undefined vertex plus midpoints. isPolygon false means a circle: one handle on
        /// its rim point.
        /// </summary>
        private void AddedPointForEdit(List<GeoPoint> points, bool isPolygon)
        {
            // Removes selection handles and flags before any edit handles are added, so edit and
            // selection handles never exist together.
            if (m_figures.Any(x => x.IsSelect == true) || m_figuresEllipse.Any(x => x.IsSelect == true))
            {
                int index = 0;
                foreach (UIElement element in root.Children)
                {
                    Ellipse el = element as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Select"))
                            break;
                    }
                    index++;
                }
                root.Children.RemoveRange(index, root.Children.Count - index);
                IFigure polygon = m_figures.FirstOrDefault(x => x.IsSelect == true);
                if (polygon != null)
                {
                    polygon.IsSelect = false;
                }
                else
                {
                    IFigure circle = m_figuresEllipse.FirstOrDefault(x => x.IsSelect == true);
                    if (circle != null)
                    {
                        circle.IsSelect = false;
                        m_radius = 0;
                    }
                }
                // Drops any half-started move drag on the removed select handle.
                captureSelect = null;
            }
            if (isPolygon)
            {
                int i = 0;
                foreach (GeoPoint vertex in points)
                {
                    if (vertex.IsDefined == false)
                    {
                        TilePointInt pixel = m_mapRender.GeoToPoint(vertex.Latitude, vertex.Longitude);
                        Ellipse handle = new Ellipse();
                        handle.Width = 12;
                        handle.Height = 12;
                        handle.Fill = Brushes.White;
                        handle.Name = "Ellipse" + i.ToString();
                        // The tag is the vertex's position in the full list, defined points
                        // counted. Root_MouseMove and DeletePoint rely on this to address the
                        // vertex.
                        handle.Tag = i;
                        handle.Stroke = baseColor;
                        // The neighbour is the next vertex. The last vertex uses the previous one,
                        // and the first vertex uses itself. The list therefore needs at least two
                        // points.
                        GeoPoint neighbour = (points.Count == i + 1) ? points[i - 1] : points[i == 0 ? 0 : i + 1];
                        // The handle is nudged 5 px up when the neighbour shares the latitude, 5
                        // px left when it shares the longitude, and both ways otherwise. The first
                        // vertex, compared with itself, takes the latitude case.
                        if (vertex.Latitude == neighbour.Latitude)
                        {
                            pixel.Y -= 5;
                        }
                        else
                            if (vertex.Longitude == neighbour.Longitude)
                        {
                            pixel.X -= 5;
                        }
                        else
                        {
                            pixel.X -= 5;
                            pixel.Y -= 5;
                        }
                        Canvas.SetTop(handle, pixel.Y);
                        if (i == 0)
                        {
                            // The first vertex gets 5 px more to the left, which brings it level
                            // with the diagonal nudge of the others.
                            Canvas.SetLeft(handle, pixel.X - 5);
                        }
                        else
                        {
                            Canvas.SetLeft(handle, pixel.X);
                        }
                        handle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                        handle.MouseRightButtonDown += Ellipse2_MouseRightButtonDown;
                        handle.MouseEnter += Ellipse2_MouseEnter;
                        handle.MouseLeave += Ellipse2_MouseLeave;
                        root.Children.Add(handle);
                        handle.Visibility = Visibility.Visible;
                    }
                    i++;
                }
                // Midpoint handles are built from the vertex handles just added.
                AddMiddlePoints();
            }
            else
            {
                // A circle gets one handle on its rim point with no Tag. Draw's preview and
                // Root_MouseMove use the missing Tag to tell it apart from polygon vertices, and
                // it has no right-click or hover handlers.
                TilePointInt pixel = m_mapRender.GeoToPoint(points.Last().Latitude, points.Last().Longitude);
                Ellipse handle = new Ellipse();
                handle.Width = 12;
                handle.Height = 12;
                handle.Name = "Ellipse" + 0.ToString();
                handle.Fill = Brushes.White;
                handle.Stroke = baseColor;
                pixel.X -= 5;
                pixel.Y -= 5;
                Canvas.SetTop(handle, pixel.Y);
                Canvas.SetLeft(handle, pixel.X);
                handle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                root.Children.Add(handle);
                handle.Visibility = Visibility.Visible;
            }
        }
        private void AddPointsMiddleRealse()
        {
            // Drops every child from the first midpoint handle onward and builds the midpoints
            // again from the vertex handles' current positions.
            int index = 0;
            if (root != null)
            {
                foreach (UIElement element in root.Children)
                {
                    Ellipse el = element as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Middle"))
                            break;
                    }
                    index++;
                }
                root.Children.RemoveRange(index, root.Children.Count - index);
            }
            AddMiddlePoints();
        }
        private void AddNewPointMiddle(int index, double left, double top)
        {
            // Makes room for a new vertex handle at index. Existing tags at or above it go up by
            // one, and the children are then cut at the first midpoint that is tagged below index.
            int resIndex = 0;
            if (root != null)
            {
                foreach (UIElement element in root.Children)
                {
                    Ellipse el = element as Ellipse;
                    if (el != null)
                    {
                        // Every Ellipse child reached here must carry a numeric tag, otherwise
                        // int.Parse throws.
                        int i = int.Parse(el.Tag.ToString());
                        if (i >= index)
                        {
                            el.Tag = i + 1;
                        }
                        else
                            if (el.Name.StartsWith("Middle"))
                            break;
                    }
                    resIndex++;
                }
                root.Children.RemoveRange(resIndex, root.Children.Count - resIndex);
            }

            Ellipse handle = new Ellipse();
            handle.Width = 12;
            handle.Height = 12;
            handle.Fill = Brushes.White;
            // The new handle is named and tagged with the insertion index. The vertex that
            // Root_MouseMove inserted has that same index in the polygon.
            handle.Name = "Ellipse" + index.ToString();
            handle.Tag = index;
            handle.Stroke = baseColor;

            Canvas.SetLeft(handle, left);
            Canvas.SetTop(handle, top);
            handle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
            handle.MouseRightButtonDown += Ellipse2_MouseRightButtonDown;
            handle.MouseEnter += Ellipse2_MouseEnter;
            handle.MouseLeave += Ellipse2_MouseLeave;
            root.Children.Add(handle);
            handle.Visibility = Visibility.Visible;
            AddMiddlePoints();
        }
        /// <summary>
        /// Mirror of AddNewPointMiddle for a removed corner. Tags at or above index drop by one,
        /// the trailing children from the first midpoint are removed, and then the
        /// midpoints are rebuilt.
        /// </summary>
        private void DeletePoint(int index)
        {
            int resIndex = 0;
            if (root != null)
            {
                foreach (UIElement element in root.Children)
                {
                    Ellipse el = element as Ellipse;
                    if (el != null)
                    {
                        if (el.Name.StartsWith("Middle"))
                            break;
                        int i = int.Parse(el.Tag.ToString());
                        // Removing tag 2 from handles tagged 0 to 4 turns tags 3 and 4 into 2 and
                        // 3, matching the polygon after RemovePoint.
                        if (i >= index)
                        {
                            el.Tag = i - 1;
                        }
                    }
                    resIndex++;
                }
                root.Children.RemoveRange(resIndex, root.Children.Count - resIndex);
            }
            AddMiddlePoints();
        }
        /// <summary>
        /// Builds "Middle_i_j" handles halfway between consecutive vertex handles.
        /// </summary>
        private void AddMiddlePoints()
        {

            // Sorts every Ellipse on root by numeric tag. Select handles, with their string tags,
            // must be gone before this runs.
            Ellipse[] Ellipses = root.Children.OfType<Ellipse>().OrderBy(x => int.Parse(x.Tag.ToString())).ToArray();

            for (int i = 0; i < Ellipses.Count(); i++)
            {
                // i stops one short of the end, so no midpoint joins the last handle to the first.
                // Four vertex handles give Middle_0_1, Middle_1_2 and Middle_2_3.
                if (Ellipses.Count() - 1 > i && Ellipses[i].Name.Contains("Ellipse"))
                {
                    Ellipse handle = new Ellipse();
                    handle.Width = 10;
                    handle.Height = 10;
                    handle.Fill = Brushes.White;
                    handle.Tag = i;
                    handle.Name = "Middle" + "_" + i.ToString() + "_" + (i + 1).ToString();
                    handle.Stroke = baseColor;
                    // The midpoint sits at the average of the two handles' canvas positions.
                    double left = (Canvas.GetLeft(Ellipses[i]) + Canvas.GetLeft(Ellipses[i + 1])) / 2;
                    double top = (Canvas.GetTop(Ellipses[i]) + Canvas.GetTop(Ellipses[i + 1])) / 2;
                    Canvas.SetLeft(handle, left);
                    Canvas.SetTop(handle, top);
                    handle.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                    handle.MouseEnter += Ellipse2_MouseEnter;
                    handle.MouseLeave += Ellipse2_MouseLeave;
                    root.Children.Add(handle);
                    handle.Visibility = Visibility.Visible;
                }
            }
        }
        private void Ellipse2_MouseLeave(object sender, MouseEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            // Undoes the hover growth while nothing is captured. The size shrinks by 2 and the
            // position moves +1, so the centre stays where it was.
            if (ellipse != null && capture == null)
            {
                ellipse.Stroke = baseColor;
                if (ellipse.Name.Contains("Middle"))
                {
                    ellipse.Width = 10;
                    ellipse.Height = 10;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) + 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) + 1);
                }
                else
                {
                    ellipse.Width = 12;
                    ellipse.Height = 12;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) + 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) + 1);
                }
                e.Handled = true;
            }
        }
        private void Ellipse2_MouseEnter(object sender, MouseEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            if (ellipse != null && capture == null)
            {
                // Growing by 2 px and shifting by −1 keeps the centre fixed. A 12 px handle at
                // left 100 becomes 14 px at left 99, and both centres stay at 106.
                ellipse.Stroke = new SolidColorBrush(Color.FromArgb(255, 255, 187, 4));
                if (ellipse.Name.Contains("Middle"))
                {
                    ellipse.Width = 12;
                    ellipse.Height = 12;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) - 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) - 1);
                }
                else
                {
                    ellipse.Width = 14;
                    ellipse.Height = 14;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) - 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) - 1);
                }

                e.Handled = true;
            }
        }
        #endregion

        public List<IFigure> Check(Vector point, GeoPoint geoPoint)
        {
            List<IFigure> check = new List<IFigure>();
            // Finds every polygon containing the pixel point, then makes the last one editable and
            // gives it handles. Circles are tested only when no polygon is hit.
            foreach (IFigure figure in m_figures)
            {
                if (InRegion(point, figure.GetPoints()))
                {
                    check.Add(figure);
                }
            }
            if (check.Any() && root != null)
            {
                // The last hit in list order becomes editable. Earlier hits are returned but keep
                // their state.
                check.Last().IsEditable = true;
                AddedPointForEdit(check.Last().GetPoints(), true);
            }
            else
            {
                if (m_figuresEllipse.Any())
                {
                    foreach (IFigure figure in m_figuresEllipse)
                    {
                        // Circles are tested by geo distance from their centre against Radius.
                        // Polygons are tested in pixel space.
                        if (InRegionRadial(geoPoint, figure.GetPoints().First(), figure.Radius))
                        {
                            check.Add(figure);
                        }
                    }
                    if (check.Any() && root != null)
                    {
                        check.Last().IsEditable = true;
                        AddedPointForEdit(check.Last().GetPoints(), false);
                    }
                }
            }
            return check;
        }
        /// <summary>
        /// Выделить регион
        /// </summary>
        /// <param name="name"></param>
        public void SeletRegion(string name)
        {
            // Matches a polygon name exactly. A selected polygon gets one move handle at the
            // centre of its drawable vertices' bounding box.
            IFigure figure = m_figures.FirstOrDefault(x => x.Name.Equals(name));
            if (figure != null)
            {
                figure.IsSelect = true;
                AddCenterPointForSelect(figure.GetPoints().Where(x => x.IsDefined == false).ToList(), true);
            }
        }
        private void AddCenterPointForSelect(List<GeoPoint> points, bool isPolygon)
        {
            if (isPolygon)
            {
                double latmin = points.First().Latitude;
                double latmax = points.First().Latitude;
                double lonmin = points.First().Longitude;
                double lonmax = points.First().Longitude;
                // Using else-if is enough because both bounds start at the first vertex, so a
                // value cannot be above the maximum and below the minimum at once.
                foreach (GeoPoint vertex in points)
                {
                    if (vertex.Latitude > latmax)
                    {
                        latmax = vertex.Latitude;
                    }
                    else
                       if (vertex.Latitude < latmin)
                    {
                        latmin = vertex.Latitude;
                    }
                    if (vertex.Longitude > lonmax)
                    {
                        lonmax = vertex.Longitude;
                    }
                    else
                       if (vertex.Longitude < lonmin)
                    {
                        lonmin = vertex.Longitude;
                    }
                }
                // latmax and lonmax now hold the box midpoint. Latitudes 10 to 20 and longitudes
                // 30 to 34 give (15, 32).
                latmax = latmin + ((latmax - latmin) / 2);
                lonmax = lonmin + ((lonmax - lonmin) / 2);

                TilePointInt pixel = m_mapRender.GeoToPoint(latmax, lonmax);

                Ellipse handle = new Ellipse();
                handle.Width = 12;
                handle.Height = 12;
                handle.Fill = Brushes.White;
                handle.Name = "Select";
                // The string tag tells Draw and Root_MouseMove to move the selected polygon rather
                // than a circle.
                handle.Tag = "Region";
                handle.Stroke = baseColor;
                pixel.X -= 5;
                pixel.Y -= 5;
                Canvas.SetTop(handle, pixel.Y);
                Canvas.SetLeft(handle, pixel.X);
                // Only the polygon move handle gets hover feedback. The circle move handle below
                // is placed on the centre point with a click handler only.
                handle.MouseEnter += Ellipse2_MouseEnter2;
                handle.MouseLeave += Ellipse2_MouseLeave2;
                handle.MouseLeftButtonDown += EllipseSelect_MouseLeftButtonDown;
                root.Children.Add(handle);
                handle.Visibility = Visibility.Visible;

            }
            else
            {
                TilePointInt pixel = m_mapRender.GeoToPoint(points.First().Latitude, points.First().Longitude);

                Ellipse handle = new Ellipse();
                handle.Width = 12;
                handle.Height = 12;
                handle.Name = "Select";
                handle.Tag = "Radial";
                handle.Fill = Brushes.White;
                handle.Stroke = baseColor;
                pixel.X -= 5;
                pixel.Y -= 5;
                Canvas.SetTop(handle, pixel.Y);
                Canvas.SetLeft(handle, pixel.X);
                handle.MouseLeftButtonDown += EllipseSelect_MouseLeftButtonDown;
                root.Children.Add(handle);
                handle.Visibility = Visibility.Visible;
            }
        }
        private void Ellipse2_MouseLeave2(object sender, MouseEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            // Reverses Ellipse2_MouseEnter2 for the select handle with the same size and offset
            // steps as the vertex handles.
            if (ellipse != null && capture == null)
            {
                ellipse.Stroke = baseColor;
                if (ellipse.Name.Contains("Middle"))
                {
                    ellipse.Width = 10;
                    ellipse.Height = 10;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) + 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) + 1);
                }
                else
                {
                    ellipse.Width = 12;
                    ellipse.Height = 12;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) + 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) + 1);
                }
                e.Handled = true;
            }
        }
        private void Ellipse2_MouseEnter2(object sender, MouseEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            if (ellipse != null && capture == null)
            {
                // The select handle's hover stroke is pink, unlike the amber used for vertex
                // handles.
                ellipse.Stroke = new SolidColorBrush(Color.FromArgb(255, 234, 0, 138));
                if (ellipse.Name.Contains("Middle"))
                {
                    ellipse.Width = 12;
                    ellipse.Height = 12;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) - 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) - 1);
                }
                else
                {
                    ellipse.Width = 14;
                    ellipse.Height = 14;
                    Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) - 1);
                    Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) - 1);
                }

                e.Handled = true;
            }
        }
        private void EllipseSelect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            if (ellipse != null && captureSelect == null)
            {
                // A handle without a Tag does not start a move, and a second click during a move
                // is ignored.
                if (ellipse.Tag != null)
                {
                    captureSelect = ellipse;
                    captureSelect.Tag = ellipse.Tag.ToString();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Проверка полигонов для вибора региона
        /// </summary>
        /// <param name="point"></param>
        /// <param name="geoPoint"></param>
        /// <returns></returns>
        public List<IFigure> CheckSelectRegion(Vector point, GeoPoint geoPoint)
        {
            List<IFigure> check = new List<IFigure>();
            foreach (IFigure figure in m_figures)
            {
                if (InRegion(point, figure.GetPoints()))
                {
                    check.Add(figure);
                }
            }
            if (check.Any() && root != null)
            {
                // With several polygons hit, the point goes to AddPointInEditRegion and no
                // selection is made. A single hit is selected and given a move handle.
                if (check.Count > 1)
                {
                    AddPointInEditRegion(geoPoint, check.Last());
                }
                else
                {
                    check.Last().IsSelect = true;
                    AddCenterPointForSelect(check.Last().GetPoints().Where(x => x.IsDefined == false).ToList(), true);
                }
            }
            else
            {
                if (m_figuresEllipse.Any())
                {
                    foreach (IFigure figure in m_figuresEllipse)
                    {
                        // Only circles are tested when no polygon contains the point, and the last
                        // hit is selected.
                        if (InRegionRadial(geoPoint, figure.GetPoints().First(), figure.Radius))
                        {
                            check.Add(figure);
                        }
                    }
                    if (check.Any() && root != null)
                    {
                        check.Last().IsSelect = true;
                        AddCenterPointForSelect(check.Last().GetPoints(), false);
                    }
                }
            }
            // Any captured edit handle is dropped, so a selection click ends a pending vertex
            // drag.
            capture = null;
            return check;
        }
        private void Ellipse2_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse el = sender as Ellipse;
            if (el != null)
            {
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    if (el.Tag != null)
                    {
                        IFigure polygon = m_figures.FirstOrDefault(x => x.IsEditable == true);
                        if (polygon != null)
                        {
                            // The vertex is removed only if more than three drawable vertices
                            // remain, so a polygon never drops below three through right-clicks.
                            if (polygon.GetPoints().Where(x => x.IsDefined == false).Count() > 3)
                            {
                                int index = (int)el.Tag;
                                // The vertex is removed by its tag position, and the handle is
                                // removed from root. DeletePoint then renumbers the other tags and
                                // rebuilds the midpoints.
                                polygon.RemovePoint(index);
                                Ellipse el2 = root.Children.OfType<Ellipse>().FirstOrDefault(x => x == el);
                                if (el2 != null) root.Children.Remove(el2);
                                DeletePoint(index);
                            }
                        }
                        // Redraws even when nothing was removed.
                        m_mapRender.Invalidate();
                        e.Handled = true;
                    }
                }

            }
        }
        private void Ellipse2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            if (ellipse != null && capture == null)
            {
                ellipse.Width = 12;
                ellipse.Height = 12;
                // Undoes the hover offset, so the handle starts the drag at its resting size and
                // place.
                Canvas.SetTop(ellipse, Canvas.GetTop(ellipse) + 1);
                Canvas.SetLeft(ellipse, Canvas.GetLeft(ellipse) + 1);
                capture = ellipse;
                editMode = true;
                // Every other handle is hidden and loses its click handler, so only the captured
                // handle can be dragged until release.
                foreach (Ellipse el in root.Children.OfType<Ellipse>())
                {
                    if (!el.Name.Equals(ellipse.Name))
                    {
                        el.Visibility = Visibility.Hidden;
                        el.MouseLeftButtonDown -= Ellipse2_MouseLeftButtonDown;
                    }
                }
                e.Handled = true;
            }
        }
        private void Root_MouseMove(object sender, MouseEventArgs e)
        {
            // The drag is handled here rather than by the handle, so it works even when the cursor
            // leaves the small ellipse. The button release is noticed on the first move after the
            // button is up.
            if (capture != null && e.LeftButton == MouseButtonState.Pressed)
            {
                // While dragging, the canvas gets a white background at 0.1 opacity. Release
                // restores a transparent background and full opacity.
                root.Background = Brushes.White;
                root.Opacity = 0.1;
                Point position = e.GetPosition(root);

                IFigure circle = m_figuresEllipse.FirstOrDefault(x => x.IsEditable == true);
                if (circle != null)
                {
                    GeoPoint centerPoint = m_mapRender.PointToGeo(position.X - 5, position.Y + 5);
                    // For an editable circle, the radius is the distance from the centre to the
                    // cursor's geo point. At 65 or more the move is dropped, so the handle stays
                    // at its last position inside that bound.
                    m_radius = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(circle.GetPoints().First().Latitude, circle.GetPoints().First().Longitude, centerPoint.Latitude, centerPoint.Longitude));
                    if (m_radius >= 65)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                Canvas.SetTop(capture, position.Y);
                Canvas.SetLeft(capture, position.X);
                m_mapRender.Invalidate();
                e.Handled = true;
            }
            else if (capture != null)
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    root.Background = Brushes.Transparent;
                    root.Opacity = 1;
                    // Ending editMode sends Draw back to its plain branch, where the edited
                    // polygon is painted with the highlight outline.
                    editMode = false;

                    // The handle is moved to the cursor unless a circle is being edited with a
                    // radius of 64 or more. In that case it stays at the last position the drag
                    // allowed.
                    if (!(m_figuresEllipse.Any(x => x.IsEditable == true) && m_radius >= 64))
                    {
                        Point position = e.GetPosition(root);
                        Canvas.SetTop(capture, position.Y);
                        Canvas.SetLeft(capture, position.X - 10);
                    }

                    // Shows every handle again and adds the click handler back.
                    foreach (Ellipse el in root.Children.OfType<Ellipse>())
                    {
                        el.Visibility = Visibility.Visible;
                        el.MouseLeftButtonDown += Ellipse2_MouseLeftButtonDown;
                    }

                    IFigure polygon = m_figures.FirstOrDefault(x => x.IsEditable == true);
                    if (polygon != null)
                    {

                        // The geo point under the handle (left + 5, top + 5) becomes the new
                        // vertex, marked drawable.
                        GeoPoint handlePoint = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(capture) + 5, Canvas.GetTop(capture) + 5)); handlePoint.IsDefined = false;
                        if (capture.Name.Contains("Middle"))
                        {
                            // The third part of the name is the right vertex index, so the new
                            // vertex goes in there. Dragging Middle_2_3 inserts at 3 and renumbers
                            // the handles tagged 3 and up.
                            int index = int.Parse(capture.Name.Split('_')[2]);
                            polygon.InsertPoint(handlePoint, index);
                            AddNewPointMiddle(index, Canvas.GetLeft(capture), Canvas.GetTop(capture));

                        }
                        else
                        {
                            int index = (int)capture.Tag;
                            // A dragged vertex replaces the point at its tag, and the midpoints
                            // are rebuilt around it.
                            polygon.SetPoint(handlePoint, index); //обновление
                            AddPointsMiddleRealse();
                        }

                    }
                    else
                    {
                        polygon = m_figuresEllipse.FirstOrDefault(x => x.IsEditable == true);
                        if (polygon != null)
                        {
                            // A circle gets the radius computed during the drag and a new rim
                            // point at index 1. Its centre stays put.
                            polygon.Radius = m_radius;
                            GeoPoint handlePoint = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(capture) + 5, Canvas.GetTop(capture) + 5));
                            handlePoint.IsDefined = false;
                            polygon.SetPoint(handlePoint, 1);
                        }
                    }

                    capture = null;
                    e.Handled = true;
                }
            }
            else if (captureSelect != null)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    selectMove = true;
                    root.Background = Brushes.White;
                    root.Opacity = 0.1;
                    Point position = e.GetPosition(root);
                    // The first pressed move records where the drag began. Later moves leave it
                    // alone until release resets it.
                    if (startPointMoveRegion.X == 0 && startPointMoveRegion.Y == 0)
                    {
                        startPointMoveRegion.X = position.X;
                        startPointMoveRegion.Y = position.Y;
                    }
                    Canvas.SetTop(captureSelect, position.Y);
                    Canvas.SetLeft(captureSelect, position.X);
                    e.Handled = true;
                }
                else
                {
                    if (e.LeftButton != MouseButtonState.Pressed)
                    {
                        root.Background = Brushes.Transparent;
                        root.Opacity = 1;
                        editMode = false;
                        Point position = e.GetPosition(root);
                        Canvas.SetTop(captureSelect, position.Y);
                        Canvas.SetLeft(captureSelect, position.X - 10);
                        IFigure polygon = m_figures.FirstOrDefault(x => x.IsSelect == true);
                        if (polygon != null)
                        {
                            // Adding 10 undoes the −10 set just above, so the end point is the
                            // cursor position. The start point is read with the same offsets, so
                            // the delta is the drag distance.
                            GeoPoint endPoint = m_mapRender.PointToGeo(new Point(Canvas.GetLeft(captureSelect) + 10, Canvas.GetTop(captureSelect)));
                            GeoPoint startPoint = m_mapRender.PointToGeo(new Point(startPointMoveRegion.X, startPointMoveRegion.Y));
                            int index = 0;
                            // Loops over a snapshot, so the SetPoint calls on the figure cannot
                            // disturb the iteration. Each vertex keeps its IsDefined flag.
                            foreach (GeoPoint point in polygon.GetPoints().Select(x => x).ToList())
                            {
                                double latitude = point.Latitude + (endPoint.Latitude - startPoint.Latitude);
                                double longitude = point.Longitude + (endPoint.Longitude - startPoint.Longitude);


                                polygon.SetPoint(new GeoPoint(latitude, longitude) { IsDefined = point.IsDefined }, index);
                                index++;
                            }
                            startPointMoveRegion.X = 0;
                            startPointMoveRegion.Y = 0;
                            selectMove = false;
                        }
                        else
                        {
                            polygon = m_figuresEllipse.FirstOrDefault(x => x.IsSelect == true);
                            if (polygon != null)
                            {
                                GeoPoint oldCenter = polygon.GetPoints().First();
                                // The new centre is the handle's position + 5. The rim then moves
                                // by the same latitude and longitude change, so the radius is
                                // kept.
                                polygon.SetPoint(m_mapRender.PointToGeo(new Point(Canvas.GetLeft(captureSelect) + 5, Canvas.GetTop(captureSelect) + 5)), 0);
                                double rimLatitude = polygon.GetPoints().Last().Latitude + (polygon.GetPoints().First().Latitude - oldCenter.Latitude);
                                double rimLongitude = polygon.GetPoints().Last().Longitude + (polygon.GetPoints().First().Longitude - oldCenter.Longitude);
                                polygon.SetPoint(new GeoPoint(rimLatitude, rimLongitude), 1);

                                startPointMoveRegion.X = 0;
                                startPointMoveRegion.Y = 0;
                                selectMove = false;
                            }
                        }
                        captureSelect = null;
                        e.Handled = true;
                    }
                }
            }
            // Redraws after every mouse move, even when no handle is captured.
            m_mapRender.Invalidate();
        }
        public bool InRegionRadial(GeoPoint point, GeoPoint center, double rad)
        {
            // True when the distance from the centre, converted by MetersToKilometers, is at most
            // rad, so points on the boundary count as inside.
            double dist = MapCentre.MetersToKilometers(TilesCalculator.CalculateDistance(center.Latitude, center.Longitude, point.Latitude, point.Longitude));
            if (rad >= dist)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Winding-number test in pixel space. The point must use the same pixel coordinates
        /// GeoToPoint returns, and the polygon must not be empty.
        /// </summary>
        public bool InRegion(Vector point, List<GeoPoint> polygon)
        {
            int wn = 0;
            int previous = polygon.Count - 1;
            TilePointInt lastPixel = m_mapRender.GeoToPoint(polygon[previous].Latitude, polygon[previous].Longitude);
            bool first = lastPixel.Y < point.Y;
            for (int i = 0; i < polygon.Count; ++i)
            {
                // This re-projects polygon[previous] each pass, which is the previous vertex
                // because previous is set to i at the end of every iteration.
                TilePointInt previousPixel = m_mapRender.GeoToPoint(polygon[previous].Latitude, polygon[previous].Longitude);
                TilePointInt currentPixel = m_mapRender.GeoToPoint(polygon[i].Latitude, polygon[i].Longitude);
                bool secound = currentPixel.Y < point.Y;
                Vector p1 = new Vector(previousPixel.X - point.X, previousPixel.Y - point.Y);
                Vector p2 = new Vector(currentPixel.X - point.X, currentPixel.Y - point.Y);
                // f is the cross product of the two vertex offsets from the point, and its sign
                // tells which side of the edge the point lies on. For the square (0,0), (10,0),
                // (10,10), (0,10) and point (5,5), the edge from (0,10) to (0,0) gives f = 50, so
                // wn becomes 1.
                double f = p1.X * (p2.Y - p1.Y) - p1.Y * (p2.X - p1.X);
                if (secound == true && first == false)
                    if (f > 0)
                        wn++;
                if (secound == false && first == true)
                    if (f < 0)
                        wn--;
                previous = i;
                first = secound;
            }
            // Only the parity of the winding number decides the result. The square example ends
            // with wn = 1, so the point is inside.
            int ret = wn & 1;
            return ret != 0 ? true : false;
        }
        public bool AddPointInEditRegion(GeoPoint p0, IFigure fig)
        {
            var dists = new List<double>();

            List<GeoPoint> geos = fig.GetPoints();

            for (int i = 0; i < geos.Count; ++i)
            {
                // The last vertex pairs with vertex 0, so every edge of the closed ring gets a
                // value.
                if (i == (geos.Count - 1))
                {
                    int next = 0;
                    dists.Add(Length(geos[i], geos[next], p0));
                }
                else
                {
                    int next = i + 1;
                    dists.Add(Math.Abs(Length(geos[i], geos[next], p0)));
                }
            }

            return true;
        }

        /// <summary>
        /// The result is |A·lat + B·lon + C| for the line through p1 and p2. It is zero on that
        /// line and is not divided by the segment length. For p1 (0,0), p2 (0,2) and p0 (1,1), A =
        /// −2, so the result is 2: distance 1 times length 2.
        /// </summary>
        double Length(GeoPoint p1, GeoPoint p2, GeoPoint p0)              //Поиск длины между прямой
        {
            var A = p1.Longitude - p2.Longitude;
            var B = p2.Latitude - p1.Latitude;
            var C = p1.Latitude * p2.Longitude - p2.Latitude * p1.Longitude;
            var length = A * p0.Latitude + B * p0.Longitude + C;
            if (length < 0)
                length = -length;

            return length;
        }
        /// <summary>
        /// Empties the layer, as ClearAll.
        /// </summary>
        public void Clear()
        {
            ClearAll();
        }

        /// <summary>
        /// Removes the polygon at the index; an index out of range changes nothing.
        /// </summary>
        public void Clear(int index)
        {
            if (index >= 0 && index < m_figures.Count)
            {
                m_figures.RemoveAt(index);
            }
        }

        /// <summary>
        /// Makes a polygon region of the drawn points, as CreatePolygonRegion.
        /// </summary>
        public void Create(string name)
        {
            CreatePolygonRegion(name);
        }

        /// <summary>
        /// The handle (6 px, as drawn) of the edited figure's vertex under the pixel, or null.
        /// </summary>
        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            // A polygon being edited is tried before an editable circle.
            IFigure figure = m_figures.FirstOrDefault(x => x.IsEditable) ?? m_figuresEllipse.FirstOrDefault(x => x.IsEditable);
            if (figure == null || m_mapRender == null)
            {
                return null;
            }
            foreach (GeoPoint point in figure.GetPoints())
            {
                TilePointInt pixel = m_mapRender.GeoToPoint(point.Latitude, point.Longitude);
                // The first point in list order within 6 px is returned, centred on that point's
                // pixel.
                if (new Vector(pixel.X - grPoint.X, pixel.Y - grPoint.Y).Length <= 6)
                {
                    return new EllipseGeometry(new Point(pixel.X, pixel.Y), 6, 6);
                }
            }
            return null;
        }

        public void Cancel()
        {
            // The last draft point is removed only while more than one remains, so the first point
            // cannot be cancelled this way.
            if (this.m_points.Count > 1)
                this.m_points.Remove(this.m_points.Last());
        }
    }
}
