/*
 * Editable polygon region on the map that keeps a stored region, looked up in the owner's
 * ElRegions by Name, in step with its vertices. Starting to edit ends editing of every ellipse and
 * every other polygon, and adds one draggable handle per vertex to the owner; ending editing
 * removes those handles. While editing, a single click inserts the clicked point into the nearest
 * edge and rewrites the stored region's points. CancelLastAction takes the latest such insertion
 * back out. Removing a vertex from Points also removes its handle and the matching stored point.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Map;
using DevExpress.Xpf.Map;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation.Shapes
{
    public sealed class EditablePolygon : MapPolygon, IEquatable<SwiftElRegion>, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for Center, which is set to the first vertex whenever a point is added.
        /// </summary>
        public static readonly DependencyProperty CenterProperty = DependencyProperty.Register("Center", typeof(CoordPoint), typeof(EditablePolygon), new PropertyMetadata(null));
        internal MapEditor OwnerMap;
        /// <summary>
        /// Coordinates of points inserted by clicking, oldest first, used by CancelLastAction to
        /// undo insertions in reverse order.
        /// </summary>
        private readonly List<MyPoint> pointsAdd = new List<MyPoint>();
        private Visibility imageVisible = Visibility.Hidden;
        private Boolean _isEditing;
        private readonly SwiftElRegion _associatedElRegion;
        private string _nameHide = string.Empty;
        private string _name;
		/// <summary>
		/// Vertex count at the moment a double click started editing; CancelLastAction only works
		/// while there are more vertices than this.
		/// </summary>
		private Int32 countPoint;
		public Visibility ImageVisible
		{
			get
			{
				return this.imageVisible;
			}
			set
			{
				if (value != this.imageVisible)
				{
					this.imageVisible = value;
					this.RaisePropertyChanged("ImageVisible");
				}
			}
		}
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (value != this._name)
                {
                    this._name = value;
                    if (this._associatedElRegion != null)
                        this._associatedElRegion.Name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        public string NameHiddenForUser
        {
            get
            {
                return this._nameHide;
            }
            set
            {
                if (value != this._nameHide)
                {
                    this._nameHide = value;
                    if (this._associatedElRegion != null)
                        this._associatedElRegion.NameHiddenForUser = value;
                    this.RaisePropertyChanged("NameHiddenForUser");
                }
            }
        }
        public bool IsEditing
        {
            get
            {
                return this._isEditing;
            }
            set
            {
                // Setting true again while already editing leaves the existing handles as they are.
                if (value && this._isEditing)
                    return;
                // Setting false always runs the cleanup, even if editing was already off.
                this._isEditing = value;
                if (this._isEditing)
                {
                    this.DrawPointsAcrossArea();
                    if (this.OwnerMap.MapControl != null)
                        this.OwnerMap.MapControl.EnableScrolling = false;
                }
                else
                {
                    this.DeleteEditablePoints();
                    if (this.OwnerMap.MapControl != null)
                        this.OwnerMap.MapControl.EnableScrolling = true;
                }
            }
        }
		/// <summary>
		/// Any assignment also ends editing, which removes the handles.
		/// </summary>
		public new bool Visible
		{
			get
			{
                return base.Visible;
			}
			set
			{
				base.Visible = value;
				if (this.IsEditing)
					this.IsEditing = false;
			}
		}
        
        /// <summary>
        /// Builds a new stored region from the current shape: both names are copied, and each
        /// vertex becomes a SwiftGeoPoint with latitude from Y and longitude from X.
        /// </summary>
        public static explicit operator SwiftElRegion(EditablePolygon editablePolygon)
        {
            SwiftElRegion returnValue = new SwiftElRegion();
            returnValue.Name = editablePolygon.Name;
            returnValue.NameHiddenForUser = editablePolygon.NameHiddenForUser;
            SwiftElRegion swiftElRegion = returnValue;
            foreach (CoordPoint item in editablePolygon.Points)
            {
                swiftElRegion.GeoPoints.Add(new SwiftGeoPoint(item.GetY(), item.GetX()));
            }
            return swiftElRegion;
        }
        public CoordPoint Center
        {
            get { return (CoordPoint)GetValue(CenterProperty); }
            set { SetValue(CenterProperty, value); }
        }
        public EditablePolygon(MapEditor ownerMap, SwiftElRegion associatedElRegion)
        {
            OwnerMap = ownerMap;
            _associatedElRegion = associatedElRegion;

            Fill = new SolidColorBrush(Color.FromArgb(40, 0, 66, 255));
            MouseLeftButtonDown += Area_MouseLeftButtonDown;
            // This subscription keeps Center, the handles and the stored region in step with
            // vertex changes, including removals made by a handle's right click.
            Points.CollectionChanged += Points_CollectionChanged;
        }

        public void CancelLastAction()
        {
            // Undo needs editing on, at least one recorded insertion and more vertices than when
            // editing began. The vertex is found by exact coordinate match with the latest record,
            // and the record is popped only if such a vertex exists. Removing it fires the
            // collection-change handler, which also drops its handle and stored point.
            if (Points.Count > countPoint && IsEditing && pointsAdd.Any())
            {
                var pointToDelete = Points.Where(x => x.GetX() == pointsAdd.Last().X && x.GetY() == pointsAdd.Last().Y).FirstOrDefault();
                if (pointToDelete != null)
                {
                    Points.Remove(pointToDelete);
                    pointsAdd.Remove(pointsAdd.Last());
                }
            }
        }

        private void Points_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only additions move Center; after a removal it keeps its last value.
                if (Points.Count > 0)
                {
                    Center = Points[0];
                }
                else
                {
                    Center = null;
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (GeoPoint point in e.OldItems)
                {
                    // Handles are matched by Location against the removed point; if none matches,
                    // no handle is removed.
                    var dotToRemove = OwnerMap.EditablePoints.FirstOrDefault(dot => dot.Location == point);
                    if (dotToRemove != null)
                        OwnerMap.EditablePoints.Remove(dotToRemove);

                    // The stored region is found by Name, so region names must be unique; a
                    // missing region is skipped.
                    var elRegioin = OwnerMap.ElRegions
                        .Cast<SwiftElRegion>()
                        .FirstOrDefault(elRegion => elRegion.Name == Name);
                    if (elRegioin == null)
                        continue;

                    // The stored point is matched by exact latitude and longitude equality with
                    // the removed vertex.
                    var elGeoPointToRemove = elRegioin.GeoPoints.FirstOrDefault(geoPoint => geoPoint.Latitude == point.GetY() &&
                                                                                            geoPoint.Longitude == point.GetX());
                    elRegioin.GeoPoints.Remove(elGeoPointToRemove);

                    // A stored region left with exactly one point is removed from ElRegions.
                    if (elRegioin.GeoPoints.Count == 1)
                    {
                        OwnerMap.ElRegions.Remove(elRegioin);
                    }
                }
            }
        }

        private void Area_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (OwnerMap != null)
            {
                OwnerMap.SeletListBoxItem(this);
                OwnerMap.ResetSelectListRadialRegion();
                // A double click starts editing and records the vertex count that limits undo. A
                // single click while editing inserts a point. Any other click while not editing
                // ends editing of all regions on the owner.
                if (e.ClickCount == 2)
                {
                    IsEditing = true;
                    countPoint = Points.Count;
                }
                else if (IsEditing)
                {
                    if (e.ClickCount == 1)
                    {
                        IsEditing = false;      //Для возможности оключения рсдактируемого полигона при точном нажатии кнопкой мыши
                        GeoPoint gPoint = OwnerMap.GetGeoPoint(e);
                        AddPointToNearestLine(gPoint);
                        var region = OwnerMap.ElRegions
                                .Cast<SwiftElRegion>()
                                .FirstOrDefault(r => r.Name == Name);
                        if (region != null)
                        {
                            // The stored points are rebuilt from scratch so their order matches
                            // the vertices after the insertion.
                            region.GeoPoints.Clear();
                            foreach (CoordPoint item in Points)
                            {
                                region.GeoPoints.Add(new SwiftGeoPoint(item.GetY(), item.GetX()));
                            }
                        }
                        // Turning editing back on rebuilds the handles, now including the new
                        // vertex. The earlier switch-off is needed because setting true while
                        // already editing does nothing.
                        IsEditing = true;
                    }
                }
                else
                {
                    OwnerMap.TurnOffAllRegionsEdition();
                }
            }
        }

        /// <summary>
        /// Inserts the point before the nearest vertex, so the new point takes that vertex's index.
        /// </summary>
        internal void AddPointToNearest(GeoPoint pointToAdd)
        {
            int closestPointIndex = IndexOfNearestPoint(pointToAdd);
            Points.Insert(closestPointIndex, pointToAdd);
        }

        /// <summary>
        /// Treats the vertices as a closed ring and picks the edge with the smallest CalcDistance
        /// to the point, taking the earlier edge on a tie. It inserts the point before the edge's
        /// second end, which places it between both ends. For vertices A, B, C the edges are AB, BC
        /// and CA. If BC is nearest the result is A, B, P, C; if CA is nearest, P goes to index 0,
        /// which is still between C and A in the ring.
        /// </summary>
        internal void AddPointToNearestLine(GeoPoint pointToAdd)
        {
            List<MapLine> lines = new List<MapLine>();
            for (int i = 0; i <= this.Points.Count - 1; i++)
            {
                int nextIndex = i + 1;
                if (nextIndex == this.Points.Count)
                    nextIndex = 0;
                lines.Add(new MapLine { Point1 = this.Points[i], Point2 = this.Points[nextIndex] });
            }
            MapLine NearLine = null;
            double MinDist = 0;
            for (int i = 0; i <= lines.Count - 1; i++)
            {
                double Dist = lines[i].CalcDistance(pointToAdd);
                if (i == 0)
                {
                    MinDist = Dist;
                    NearLine = lines[i];
                }
                if (MinDist > Dist)
                {
                    MinDist = Dist;
                    NearLine = lines[i];
                }
            }
            int index = this.Points.IndexOf(NearLine.Point2);
            // Each coordinate pair is recorded once for undo, even if the same point is inserted
            // again.
            if (!pointsAdd.Any(x => x.X == pointToAdd.GetX() && x.Y == pointToAdd.GetY()))
            {
                pointsAdd.Add(new MyPoint()
                {
                    X = pointToAdd.GetX(),
                    Y = pointToAdd.GetY()
                });
            }
            this.Points.Insert(index, pointToAdd);
        }

        /// <summary>
        /// Writes a moved vertex into the stored region found by Name, at the same index; nothing
        /// happens if no region has that name.
        /// </summary>
        internal void UpdateElRegionGeoPoint(int swiftGeoPointIndex, CoordPoint newValue)
        {
            var region = OwnerMap.ElRegions
                                .Cast<SwiftElRegion>()
                                .FirstOrDefault(r => r.Name == Name);
            if (region == null)
                return;
            region.GeoPoints[swiftGeoPointIndex].Latitude = newValue.GetY();
            region.GeoPoints[swiftGeoPointIndex].Longitude = newValue.GetX();
        }

        /// <summary>
        /// Returns the index of the closest vertex by CalcDistance, the earliest one on ties, and 0
        /// when there are no vertices.
        /// </summary>
        private int IndexOfNearestPoint(GeoPoint point)
        {
            int index = 0;
            double MinDist = 0;
            for (int i = 0; i < Points.Count; i++)
            {
                double dist = ((GeoPoint)Points[i]).CalcDistance(point);
                if (i == 0)
                {
                    MinDist = dist;
                }
                if (MinDist > dist)
                {
                    index = i;
                    MinDist = dist;
                }
            }
            return index;
        }
        /// <summary>
        /// Ends all other editing first, then adds one handle per vertex. Each handle reads its
        /// vertex index from Points when it is constructed, so the handles must be built from the
        /// current Points.
        /// </summary>
        private void DrawPointsAcrossArea()
        {
			foreach (EditableEllipse item in OwnerMap.EditableEllipses)
			{
				item.IsEditing = false;
			}
            OwnerMap.ClearTemporaryShapes();
            foreach (EditablePolygon item in OwnerMap.EditablePolygons)
            {
                if (item != this)
                    item.IsEditing = false;
            }
            foreach (GeoPoint point in Points.Select(x => x as GeoPoint))
            {
                OwnerMap.EditablePoints.Add(new DraggableMapDot(this, point)
                {
                    Location = point
                });
            }
            Fill = new SolidColorBrush(Color.FromArgb(100, 40, 66, 90));
        }
        /// <summary>
        /// Handles are found by a Location equal to a vertex; a dragged handle still matches
        /// because the drag writes the same point into both the handle and Points.
        /// </summary>
        private void DeleteEditablePoints()
        {
            this.SetIsSelected(false);
            if (OwnerMap.EditablePoints != null)
            {
                foreach (GeoPoint point in Points.Cast<GeoPoint>())
                {
                    var dot = OwnerMap.EditablePoints.FirstOrDefault(dot1 => dot1.Location == point);
                    {
                        if (dot != null) OwnerMap.EditablePoints.Remove(dot);
                    }
                }
                Fill = new SolidColorBrush(Color.FromArgb(40, 0, 66, 255));
            }
        }

        /// <summary>
        /// Checks Name first, then compares each vertex with the other's point at the same index, Y
        /// against latitude and X against longitude.
        /// </summary>
        public bool Equals(SwiftElRegion other)
        {
            if (Name != other.Name)
                return false;
            for (int i = 0; i < Points.Count; i++)
            {
                if (Points[i].GetY() !=  other.GeoPoints[i].Latitude)
                    return false;
                if (Points[i].GetX() != other.GeoPoints[i].Longitude)
                    return false;
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Plain coordinate pair for the undo record, compared by exact equality.
        /// </summary>
        private sealed class MyPoint
        {
            public double X { get; set; }
            public double Y { get; set; }
        }
    }
}
