/*
 * Draggable circular handle for one polygon vertex. Pressing the left button captures the mouse,
 * and each move while dragging relocates the handle and overwrites the polygon's vertex at a fixed
 * index. Releasing writes the final position into the stored region and the original point. A
 * right click removes the vertex from the polygon, whose collection-change handler then drops this
 * handle and the stored point.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Map;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation.Shapes
{
    public sealed class DraggableMapDot : MapDot
    {
        private readonly EditablePolygon _editingArea;
        private readonly GeoPoint _editingPoint;
        private readonly Int32 _editingPointIndex;
        private Boolean _isDragging;

        public DraggableMapDot(EditablePolygon editingArea, GeoPoint editingPoint)
        {
            ShapeKind = MapDotShapeKind.Circle;
            Size = 11d;
            // Alpha 0 makes the fill fully transparent.
            Fill = new SolidColorBrush(Color.FromArgb(0, 0, 0, 255));
            _editingArea = editingArea;
            _editingPoint = editingPoint;
            // The index is taken once here, so the vertex must already be in Points when the
            // handle is built.
            _editingPointIndex = _editingArea.Points.IndexOf(editingPoint);
            MouseLeftButtonDown += DraggableMapDot_MouseLeftButtonDown;
            MouseLeftButtonUp += DraggableMapDot_MouseLeftButtonUp;
            MouseMove += DraggableMapDot_MouseMove;
            MouseRightButtonDown += DraggableMapDot_MouseRightButtonDown;
        }

        private void DraggableMapDot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isDragging = false;
            _isDragging = true;
            // Capturing the mouse keeps move and release events coming to this handle even when
            // the pointer leaves it.
            Mouse.Capture(e.OriginalSource as System.Windows.IInputElement);
        }

        private void DraggableMapDot_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _isDragging = false;
            Mouse.Capture(null);
            _editingArea.UpdateElRegionGeoPoint(_editingPointIndex, Location);
            _editingPoint.Latitude = Location.GetY();
            _editingPoint.Longitude = Location.GetX();
        }

        private void DraggableMapDot_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isDragging) return;
            GeoPoint newLocation = _editingArea.OwnerMap.GetGeoPoint(e);
            Location = newLocation;
            _editingArea.Points[_editingPointIndex] = newLocation;
        }

        private void DraggableMapDot_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _editingArea.Points.Remove(_editingPoint);
        }
    }
}
