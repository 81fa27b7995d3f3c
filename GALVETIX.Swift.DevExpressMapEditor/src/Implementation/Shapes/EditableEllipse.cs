/*
 * Editable circular region on the map, built either from a stored radial region or by copying
 * another ellipse. When a stored region is attached, name changes are mirrored onto it, and
 * property changes are raised for binding. Turning IsEditing on ends editing of the other
 * ellipses, hands this ellipse to the owner map, darkens the fill and disables map scrolling.
 * Turning it off clears the owner's temporary shapes and restores the fill and scrolling. A single
 * click selects the shape in the owner's list, and a double click starts editing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Map;
using DevExpress.Xpf.Map;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation.Shapes
{
    public sealed class EditableEllipse : MapEllipse, IEquatable<SwiftElRadialRegion>, INotifyPropertyChanged
    {
        /// <summary>
        /// Owner editor that supplies the shape lists, the map control and the selection calls used
        /// by the handlers.
        /// </summary>
        internal MapEditor OwnerMap;
		private Visibility imageVisible = Visibility.Hidden;
		private Boolean _isEditing;
		private string _nameHide = string.Empty;
        /// <summary>
        /// Stored region this ellipse mirrors its names onto; null when the ellipse is built from
        /// another ellipse.
        /// </summary>
        private readonly SwiftElRadialRegion _associatedElRadialRegion;
        private CoordPoint center;
		public CoordPoint Center
		{
			get
			{
				return this.center;
			}
			set
			{
				if (value != this.center)
				{
					this.center = value;
					this.RaisePropertyChanged("Center");
				}
			}
		}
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

		private string _name;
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
                    if (this._associatedElRadialRegion != null)
                        this._associatedElRadialRegion.Name = value;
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
					if (this._associatedElRadialRegion != null)
						this._associatedElRadialRegion.NameHiddenForUser = value;
					this.RaisePropertyChanged("NameHiddenForUser");
				}
			}
		}
		public Boolean IsEditing
		{
			get
			{
				return this._isEditing;
			}
			set
			{
				// Only a real change acts, so setting the same value twice neither redraws nor
				// clears anything.
				if (this._isEditing != value)
				{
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
		}
		/// <summary>
		/// Any assignment, whether showing or hiding, also ends editing.
		/// </summary>
		public new Boolean Visible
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
        
        public EditableEllipse(MapEditor ownerMap, SwiftElRadialRegion associatedElRegion)
        {
            OwnerMap = ownerMap;
            _associatedElRadialRegion = associatedElRegion;

            Fill = new SolidColorBrush(Color.FromArgb(40, 0, 66, 255));
            MouseLeftButtonDown += Area_MouseLeftButtonDown;
        
            // Position comes from LocationDevExpress when it is set, otherwise from CenterPoint;
            // Center below uses the same choice.
            Location = associatedElRegion.LocationDevExpress != null ? new GeoPoint(associatedElRegion.LocationDevExpress.Latitude, associatedElRegion.LocationDevExpress.Longitude) :
            new GeoPoint(associatedElRegion.CenterPoint.Latitude, associatedElRegion.CenterPoint.Longitude);
            // Width and height are the diameter: a Radius of 500 gives 1000 for each.
            Width = associatedElRegion.Radius * 2;
            Height = associatedElRegion.Radius * 2;
        
            Name = associatedElRegion.Name;
            NameHiddenForUser = associatedElRegion.NameHiddenForUser;
            Center = associatedElRegion.LocationDevExpress != null ? new GeoPoint(associatedElRegion.LocationDevExpress.Latitude, associatedElRegion.LocationDevExpress.Longitude) :
            new GeoPoint(associatedElRegion.CenterPoint.Latitude, associatedElRegion.CenterPoint.Longitude);
        }
        /// <summary>
        /// Copies position and size from another ellipse; with no stored region attached, later
        /// name changes stay local.
        /// </summary>
        public EditableEllipse(MapEditor ownerMap, MapEllipse associatedElRegion)
        {
            OwnerMap = ownerMap;
            Fill = new SolidColorBrush(Color.FromArgb(40, 0, 66, 255));
            MouseLeftButtonDown += Area_MouseLeftButtonDown;

            Location = associatedElRegion.Location;
            Width = associatedElRegion.Width;
            Height = associatedElRegion.Height;
            Center = associatedElRegion.Location;
        }

        /// <summary>
        /// Runs when editing starts: each other ellipse is switched off through its own setter,
        /// then the owner map takes this ellipse for editing and the darker fill marks it.
        /// </summary>
        private void DrawPointsAcrossArea()
        {
            foreach (EditableEllipse item in OwnerMap.EditableEllipses)
            {
                if (item != this)
                    item.IsEditing = false;
            }
            OwnerMap.RedactRadialRegion(this);
            Fill = new SolidColorBrush(Color.FromArgb(100, 40, 66, 90));
        }
        /// <summary>
        /// If the owner's ellipse list is null, nothing is cleared and the fill is kept.
        /// </summary>
        private void DeleteEditablePoints()
        {
            if (OwnerMap.EditableEllipses != null)
            {
                OwnerMap.ClearTemporaryShapes();
                Fill = new SolidColorBrush(Color.FromArgb(40, 0, 66, 255));
            }
        }
        private void Area_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (OwnerMap != null)
            {
                OwnerMap.SeletListBoxItem(this);
                OwnerMap.ResetSelectListRegion();
                // A double click ends editing of every polygon whose Name differs from this
                // ellipse's and starts editing here; a single click on a shape not being edited
                // ends editing of every ellipse.
                if (e.ClickCount == 2)
                {
                    foreach (EditablePolygon item in OwnerMap.EditablePolygons)
                    {
                        if (!item.Name.Equals(Name))
                            item.IsEditing = false;
                    }
                    IsEditing = true;
                }
                else if (e.ClickCount == 1 && !IsEditing)
                {
                    foreach (EditableEllipse item in OwnerMap.EditableEllipses)
                    {
                        item.IsEditing = false;
                    }
                }
            }
		}

		/// <summary>
		/// Builds a two-point extent for zooming: the first point is the center shifted by
		/// +s.Height in Y and -s.Width in X, each coordinate clamped, and the second is Location.
		/// For example, Y 55 with s.Height 3 gives 58 and X 37 with s.Width 2 gives 35, so the
		/// result is GeoPoint(58, 35) followed by Location.
		/// </summary>
		public CoordPoint[] GetCoordForZoom(Size s, double ActualWidth, double ActualHeight)
		{
            CoordPoint[] points = new CoordPoint[2];
            double height = this.Center.GetY() + s.Height;
            double width = this.Center.GetX() - s.Width;
            // Each coordinate becomes 1 if negative, is capped at ActualWidth (first) or
            // ActualHeight (second), and then becomes 179 if it is still above 180.
            if (height < 0.0)
                height = 1.0;
            if (width < 0.0)
                width = 1.0;
            if (height > ActualWidth)
                height = ActualWidth;
            if (height > 180)
                height = 179;
            if (width > ActualHeight)
                width = ActualHeight;
            if (width > 180)
                width = 179;
            points[0] = new GeoPoint(height, width);
            points[1] = this.Location;
            return points;
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

        /// <summary>
        /// Matches by Name alone; position and radius are not compared.
        /// </summary>
        public bool Equals(SwiftElRadialRegion other)
        {
            return Name == other.Name;
        }
    }
}
