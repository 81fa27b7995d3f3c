using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// A map layer of point markers: the vertices of the region being drawn, or the centre of a
    /// polygon. Each point is drawn as a small circle in PointColor.
    /// </summary>
    public class CustomLocations : IMapCustomContent
    {
        private const double MarkerRadius = 5;
        private static readonly Pen s_markerPen = createPen();
        private MapRender m_lastRender;

        public CustomLocations()
        {
            Points = new List<GeoPoint>();
            PointColor = Brushes.Red;
        }

        public List<GeoPoint> Points { get; private set; }

        public Brush PointColor { get; set; }

        public bool IsEdit
        {
            get { return false; }
        }

        public void AddPoint(GeoPoint point)
        {
            Points.Add(point);
        }

        public void InsertPoint(GeoPoint point, int index)
        {
            Points.Insert(index, point);
        }

        /// <summary>
        /// Removes the point, found by Id; an unknown point changes nothing.
        /// </summary>
        public void RemovePoint(GeoPoint point)
        {
            Points.RemoveAll(p => p.Id == point.Id);
        }

        public void ClearAll()
        {
            Points.Clear();
        }

        /// <summary>
        /// Moves the point with the given Id to the new position; an unknown Id changes nothing.
        /// </summary>
        public void UpdatePointPosition(Guid id, GeoPoint position)
        {
            GeoPoint point = Points.FirstOrDefault(p => p.Id == id);
            if (point != null)
            {
                point.Latitude = position.Latitude;
                point.Longitude = position.Longitude;
            }
        }

        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root)
        {
            m_lastRender = mapRender;
            foreach (GeoPoint point in Points)
            {
                TilePointInt pixel = mapRender.GeoToPoint(point.Latitude, point.Longitude);
                drawingContext.DrawEllipse(PointColor, s_markerPen, new Point(pixel.X, pixel.Y), MarkerRadius, MarkerRadius);
            }
        }

        public string GetName()
        {
            return "CustomLocations";
        }

        public void Clear(int index)
        {
            if (index >= 0 && index < Points.Count)
            {
                Points.RemoveAt(index);
            }
        }

        public void Clear()
        {
            ClearAll();
        }

        // Markers are neither selected nor edited, and no figure is created on this layer.
        public void Select(int index)
        {
        }

        public void Edit()
        {
        }

        public void Create(string name)
        {
        }

        /// <summary>
        /// The marker under the pixel as last drawn, or null.
        /// </summary>
        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            if (m_lastRender == null)
            {
                return null;
            }
            foreach (GeoPoint point in Points)
            {
                TilePointInt pixel = m_lastRender.GeoToPoint(point.Latitude, point.Longitude);
                Vector offset = new Vector(pixel.X - grPoint.X, pixel.Y - grPoint.Y);
                if (offset.Length <= MarkerRadius)
                {
                    return new EllipseGeometry(new Point(pixel.X, pixel.Y), MarkerRadius, MarkerRadius);
                }
            }
            return null;
        }

        private static Pen createPen()
        {
            var pen = new Pen(Brushes.White, 1);
            pen.Freeze();
            return pen;
        }
    }
}
