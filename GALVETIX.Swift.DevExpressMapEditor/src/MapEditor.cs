/*
 * A WPF templated control for drawing, selecting, renaming, resizing and deleting polygon regions
 * and circular radial regions on a DevExpress MapControl, and for importing polygon regions from
 * KML files. A pair of collection-changed handlers keeps the bound ElRegions collection and the
 * on-map EditablePolygons in step. Radial regions are read from ElRadialRegions into
 * EditableEllipses when that property is set; after that the editor writes each new one to both
 * collections itself. The map mouse handlers act by SelectedMode: in Add mode, left clicks lay
 * phantom dots that a right click turns into a region; in AddPoint mode, a click sets a centre,
 * mouse moves size a phantom ellipse and a second click commits it; otherwise a click over
 * overlapping shapes selects one region or opens an animated chooser. OnApplyTemplate must run
 * first, because most handlers rely on the template parts and on the map's layers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xaml;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Map;
using DevExpress.Xpf.Map;
using Microsoft.Win32;
using GALVETIX.Swift.DevExpressMapEditor.Implementation;
using GALVETIX.Swift.DevExpressMapEditor.Implementation.Shapes;
using GALVETIX.Swift.DevExpressMapEditor.Properties;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using MessageBox = System.Windows.MessageBox;

namespace GALVETIX.Swift.DevExpressMapEditor
{
    /// <summary>
    /// The template is expected to supply these named parts. OnApplyTemplate also looks up a
    /// "ListReys" list box, used as the overlap chooser, and a "DragCanvas" canvas, both by literal
    /// name.
    /// </summary>
    [TemplatePart(Name = PART_MapControl, Type = typeof(MapControl))]
    [TemplatePart(Name = PART_ListOfRegions, Type = typeof(ListBox))]
    [TemplatePart(Name = PART_ListOfRadialRegions, Type = typeof(ListBox))]
    [TemplatePart(Name = PART_RegionName, Type = typeof(TextBox))]
    [TemplatePart(Name = PART_RadialRegionRadius, Type = typeof(TextBox))]
    public class MapEditor : Control
    {
        /// <summary>
        /// Filled by MyHitTestResult during a left click and then reversed, so that the last item
        /// is the topmost shape. it_MouseEnter and ListReys_SelectionChanged later restyle these
        /// shapes' strokes.
        /// </summary>
        private readonly List<Polygon> hitPolygons = new List<Polygon>();
        /// <summary>
        /// Set while the chooser is up and for the duration of each SeletListBoxItem call, so that
        /// both list SelectionChanged handlers ignore selections made by code. It is cleared when a
        /// left click lands on an Image.
        /// </summary>
        private bool editFormMap = false;
        /// <summary>
        /// Holds the geo point of the most recent left click on the map.
        /// </summary>
        private GeoPoint geoPt2;
        /// <summary>
        /// Scratch map from a score to a candidate polygon, refilled for each hit shape during a
        /// left click. A score that is already a key is not added again, so the first polygon to
        /// produce that score keeps it.
        /// </summary>
        private Dictionary<double, EditablePolygon> mdY = new Dictionary<double, EditablePolygon>();
        /// <summary>
        /// Names (NameHiddenForUser) of the regions found under the last click, in the order they
        /// were found. This collection becomes the chooser's ItemsSource, and it_MouseEnter maps a
        /// chooser item back to a hit shape by its index here.
        /// </summary>
        private ObservableCollection<string> regionsUnder = new ObservableCollection<string>();
        private const string XmlFilter = @"Configuration files (*.kml)|*.kml";
        /// <summary>
        /// A pushpin from the "mapItems" layer, found on the first mouse move that needs it and
        /// then kept. It shows the "R=… km" text while an ellipse is sized. ClearTemporaryShapes
        /// blanks its text.
        /// </summary>
        private MapPushpin radiusLabel;
        /// <summary>
        /// Given a black colour on each hit test and used as the chooser's border brush.
        /// </summary>
        private SolidColorBrush blackBrush = new SolidColorBrush();
        /// <summary>
        /// Scratch map from a score to a candidate polygon, used alongside mdY. Its lowest key
        /// names the preferred region, and the chooser loop removes keys from it one by one.
        /// </summary>
        private Dictionary<double, EditablePolygon> mdX = new Dictionary<double, EditablePolygon>();
        private List<string> RemoveNames = new List<string>();

        /// <summary>
        /// Makes the control take its default style, and so its template with the named parts, from
        /// the theme style keyed by its own type.
        /// </summary>
        static MapEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (MapEditor),
                new FrameworkPropertyMetadata(typeof (MapEditor)));
        }

        /// <summary>
        /// Builds a "RadialRegion N" name that no ellipse uses as NameHiddenForUser. The first try
        /// uses the polygon count; each retry uses the ellipse count + 1 + k. For example, with 3
        /// polygons and 2 ellipses holding "RadialRegion 3" and "RadialRegion 4": the first try
        /// "RadialRegion 3" is taken, the retry n=2+1+0 gives 3 again, then n=4 is taken, and then
        /// n=5 is returned.
        /// </summary>
        private string GetRadialDefaultNameHidden()
        {
            string name = string.Format("RadialRegion{0}", " " + EditablePolygons.Count);
            var k = 0;
            while (EditableEllipses.Any(x => x.NameHiddenForUser == name))
            {
                int n = EditableEllipses.Count + 1 + k;
                name = string.Format("RadialRegion{0}", " " + n);
                ++k;
            }

            return name;
        }


        /// <summary>
        /// Uses the same numbering scheme as GetRadialDefaultNameHidden, but checks the ellipses'
        /// Name values. Because of this, the two names of a new radial region can end up with
        /// different numbers.
        /// </summary>
        private string GetRadialDefaultName()
        {
            string name = string.Format("RadialRegion{0}", " " + EditablePolygons.Count);
            var k = 0;
            while (EditableEllipses.Any(x => x.Name == name))
            {
                int n = EditableEllipses.Count + 1 + k;
                name = string.Format("RadialRegion{0}", " " + n);
                ++k;
            }

            return name;
        }

        /// <summary>
        /// Builds a "Region N" name that no polygon uses as NameHiddenForUser. It starts at the
        /// polygon count and retries count + 1 + k. For example, with 2 polygons and "Region 2"
        /// taken, n=2+1+0 gives "Region 3".
        /// </summary>
        private string GetDefaultNameHidden()
        {
            string name = string.Format("Region{0}", " " + EditablePolygons.Count);
            var k = 0;
            while (EditablePolygons.Any(x => x.NameHiddenForUser == name))
            {
                int n = EditablePolygons.Count + 1 + k;
                name = string.Format("Region{0}", " " + n);
                ++k;
            }

            return name;
        }

        /// <summary>
        /// Uses the same scheme as GetDefaultNameHidden, but checks the polygons' Name values.
        /// Clone, KML import and drawing call both helpers so that a new region gets both names.
        /// </summary>
        private string GetDefaultName()
        {
            string name = string.Format("Region{0}", " " + EditablePolygons.Count);
            var k = 0;
            while (EditablePolygons.Any(x => x.Name == name))
            {
                int n = EditablePolygons.Count + 1 + k;
                name = string.Format("Region{0}", 
                    " " + n);
                ++k;
            }

            return name;
        }

        /// <summary>
        /// Drops the shape in progress: the cached phantom dot, line and ellipse, the anchor
        /// _prevDot, and all three phantom collections. Because _prevDot becomes null, the next
        /// click in Add or AddPoint mode starts a new shape rather than continuing the old one.
        /// </summary>
        public void ClearTemporaryShapes()
        {
            _fantomDot = null;
            _fantomEllipse = null;
            _fantomLine = null;
            _prevDot = null;
            FantomDots.Clear();
            FantomLines.Clear();
            FantomEllipse.Clear();
            if (radiusLabel != null) radiusLabel.Text = "";
        }

        /// <summary>
        /// Only hides the chooser list, and only when it is visible. It needs OnApplyTemplate to
        /// have found "ListReys".
        /// </summary>
        public void ListReysVisible()
        {
            if (_listReys.Visibility == Visibility.Visible) _listReys.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Prepares an existing ellipse for drag-resizing. It finds the ellipse's centre from its
        /// corner and radius, places a handle dot with a line from that centre, and stores the
        /// centre in _prevDot. MapControl_MouseMove then measures the radius from _prevDot once the
        /// handle has been pressed.
        /// </summary>
        public void RedactRadialRegion(EditableEllipse ellipse)
        {
            /*Draw point radial region*/
            {
                // Nothing happens unless the map has a second layer and that layer is a
                // VectorLayer; the geo-size conversions need that layer.
                if (MapControl != null && MapControl.Layers.Count() > 1)
                {
                    var layer = MapControl.Layers[1] as VectorLayer;
                    if (layer != null)
                    {
                        ClearTemporaryShapes();
                        var item = EditableEllipses.FirstOrDefault(x => x.IsEditing);
                        // Width is the diameter in kilometres, so half of it is the radius.
                        // KilometersToGeoSize turns that radius into degrees at the ellipse's
                        // Location.
                        var Newsize = new Size(ellipse.Width / 2, ellipse.Width / 2);
                        Newsize = layer.KilometersToGeoSize(
                            new GeoPoint(
                                ellipse.Location.GetY(),
                                ellipse.Location.GetX()), Newsize);
                        // Moving from the corner one radius down in latitude and one radius right
                        // in longitude reaches the centre. For example, corner (50, 10) with a
                        // radius size of 0.2 by 0.3 degrees gives (49.8, 10.3).
                        var calculateX = ellipse.Location.GetY() - Newsize.Height;
                        var calculateY = ellipse.Location.GetX() + Newsize.Width;

                        // Lower bounds are the geographic limits; upper bounds use the canvas size
                        // in pixels, capped at 180, so those values mix degrees and pixels.
                        if (calculateX < -90) calculateX = -90;
                        if (calculateY < -180) calculateY = -180;
                        if (calculateX > root.ActualWidth)
                        {
                            calculateX = root.ActualWidth > 180 ? 180 : root.ActualWidth;
                        }
                        if (calculateY > root.ActualHeight)
                        {
                            calculateY = root.ActualHeight > 180 ? 180 : root.ActualHeight;
                        }

                        var tempNewpoint = new GeoPoint(calculateX, calculateY);

                        // This dot marks the centre. It is never added to FantomDots; it is only
                        // kept as _prevDot below.
                        MapDot newPint = new MapDot {Size = 10, Location = tempNewpoint};
                        Newsize = layer.KilometersToGeoSize(
                            new GeoPoint(newPint.Location.GetY(),
                                newPint.Location.GetX()), Newsize);
                        // The handle sits at the corner's latitude plus the re-converted height,
                        // on the centre's longitude.
                        var geoPoint2 = new GeoPoint(ellipse.Location.GetY() + Newsize.Height, newPint.Location.GetX());

                        var moveOnDot = new MapDot {Size = 10, Location = geoPoint2};

                        Newsize = new Size(ellipse.Height / 2, ellipse.Width / 2);
                        Newsize = layer.KilometersToGeoSize(geoPoint2, Newsize);

                        test.Width = Newsize.Width;
                        test.Height = Newsize.Height;
                        // The handle is the only phantom dot, so MapControl_MouseMove can move it
                        // through FantomDots.Last().
                        FantomDots.Add(moveOnDot);
                        // Pressing the handle sets dragEllipse, which makes later mouse moves
                        // resize the ellipse instead of drawing.
                        moveOnDot.MouseLeftButtonDown += new MouseButtonEventHandler(NewDot2_MouseLeftButtonDown);
                        FantomLines.Add(new MapLine {Point1 = newPint.Location, Point2 = moveOnDot.Location});
                        // Stored as the anchor from which MapControl_MouseMove measures the new
                        // radius.
                        _prevDot = newPint;
                    }
                }
            }
        }

        /// <summary>
        /// Turns on ellipse dragging. Only a left click that lands on an Image in
        /// MapControl_MouseLeftButtonDown turns it off again.
        /// </summary>
        private void NewDot2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragEllipse = true;
        }

        /// <summary>
        /// Binds each routed command to its handler; CancelLastAction and Clone also get CanExecute
        /// checks. The collections are created here so they exist before the template is applied or
        /// any bound collection arrives. OnElRegionsPropertyChanged attaches the EditablePolygons
        /// change handler later.
        /// </summary>
        public MapEditor()
        {
            CommandBindings.Add(new CommandBinding(MapEditorCommands.ShowOrHideRegionCommand, ExecuteShowOrHideRegion));
            CommandBindings.Add(new CommandBinding(MapEditorCommands.DeleteRegionCommand, ExecuteDeleteRegion));
            CommandBindings.Add(new CommandBinding(MapEditorCommands.FocusOnRegionCommand, ExecuteFocusOnRegion));
            CommandBindings.Add(new CommandBinding(MapEditorCommands.CachMapComman, CachMap));
            CommandBindings.Add(new CommandBinding(MapEditorCommands.OpenKLMCommand, OpenKML));
            var close = new CommandBinding(MapEditorCommands.CancelLastAction, CloseWindow_Executed,
                CloseWindow_CanExecute);
            CommandBindings.Add(close);
            var clone = new CommandBinding(MapEditorCommands.CloneCommand, Clone_Executed,
                Clone_CanExecute);
            CommandBindings.Add(clone);
            EditablePolygons = new ObservableCollection<EditablePolygon>();
            EditablePoints = new ObservableCollection<DraggableMapDot>();
            FantomDots = new ObservableCollection<MapDot>();
            FantomEllipse = new ObservableCollection<MapEllipse>();
            FantomLines = new ObservableCollection<MapLine>();
            EditableEllipses = new ObservableCollection<EditableEllipse>();
        }

        /// <summary>
        /// Undoes the last action of the first polygon found in edit mode. Other polygons and
        /// ellipses are not touched.
        /// </summary>
        private void CloseWindow_Executed(object target, ExecutedRoutedEventArgs e)
        {
            var item = EditablePolygons.Where(x => x.IsEditing).FirstOrDefault();
            if (item != null)
            {
                item.CancelLastAction();
            }
        }

        /// <summary>
        /// Enables the command only while some polygon is in edit mode.
        /// </summary>
        private void CloseWindow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = EditablePolygons.Any(x => x.IsEditing);
        }

        /// <summary>
        /// The polygons shown on the map. The two collection-changed handlers keep this collection
        /// in step with ElRegions once ElRegions is set.
        /// </summary>
        public ObservableCollection<EditablePolygon> EditablePolygons { get; private set; }

        public ObservableCollection<EditableEllipse> EditableEllipses { get; set; }

        /// <summary>
        /// Exposed for the template to bind; no method here adds to it.
        /// </summary>
        public ObservableCollection<DraggableMapDot> EditablePoints { get; private set; }

        /// <summary>
        /// Dots of the shape being drawn. In Add mode their locations become the vertices of the
        /// new region in DrawNewRegionFromFantomObjects.
        /// </summary>
        public ObservableCollection<MapDot> FantomDots { get; private set; }

        /// <summary>
        /// Lines of the shape being drawn, including the rubber-band line that follows the pointer.
        /// </summary>
        public ObservableCollection<MapLine> FantomLines { get; private set; }

        /// <summary>
        /// Holds the phantom ellipse while a radial region is being sized. Its last item is what an
        /// AddPoint click commits.
        /// </summary>
        public ObservableCollection<MapEllipse> FantomEllipse { get; private set; }

        /// <summary>
        /// With no saved path, this uses a "CacheMap" folder under the user's internet cache
        /// folder, creating it on every read. If creation throws, it returns an empty string. A
        /// saved path is returned as it is, without checking that it exists. Setting the property
        /// saves the user settings at once.
        /// </summary>
        public string CachePath
        {
            get
            {
                var path =
                    string.IsNullOrEmpty(Settings.Default.CachePathDictionary)
                        ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "CacheMap")
                        : Settings.Default.CachePathDictionary;
                if (string.IsNullOrEmpty(Settings.Default.CachePathDictionary))
                    try
                    {
                        Directory.CreateDirectory(path);
                        return path;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                return Settings.Default.CachePathDictionary;
            }
            set
            {
                Settings.Default.CachePathDictionary = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Copies the radial region selected in the list, gives the copy fresh default names, and
        /// adds it to both EditableEllipses and ElRadialRegions. ElRadialRegions must hold a region
        /// whose Name equals the selected ellipse's Name, because First is used to read the centre.
        /// </summary>
        private void Clone_Executed(object target, ExecutedRoutedEventArgs e)
        {
            var item =
                _listOfRadialRegions.SelectedItem as EditableEllipse;
            if (item != null)
            {
                var newElEllipse =
                    new EditableEllipse(this, item)
                    {Name = GetRadialDefaultName(), NameHiddenForUser = GetRadialDefaultNameHidden()};
                EditableEllipses.Add(newElEllipse);
                ElRadialRegions.Add(new SwiftElRadialRegion
                {
                    NameHiddenForUser = newElEllipse.NameHiddenForUser,
                    Name = newElEllipse.Name,
                    // The clone keeps the centre of the region it copies; Location is the
                    // ellipse's corner, and Width its diameter.
                    CenterPoint =
                        new SwiftGeoPoint(ElRadialRegions.First(x => x.Name.Equals(item.Name)).CenterPoint),
                    Radius = newElEllipse.Width / 2
                });
                // Edit mode moves from the source to the clone, so later resizing acts on the
                // copy.
                item.IsEditing = false;
                newElEllipse.IsEditing = true;
            }
        }

        /// <summary>
        /// Enabled only after the template has been applied and while a radial region is selected.
        /// </summary>
        private void Clone_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = _listOfRadialRegions != null && _listOfRadialRegions.SelectedItem != null;
        }

        /// <summary>
        /// Setting this switches the UI and number cultures through OnLanguageChanged.
        /// </summary>
        public string ChangeLanguageContent
        {
            get { return (string) this.GetValue(ChangeLanguageContentProperty); }
            set { this.SetValue(ChangeLanguageContentProperty, value); }
        }

        /// <summary>
        /// "US" is mapped to "en-US"; any other value is passed straight to CultureInfo, which
        /// throws for an unknown name. The resource culture and both cultures of the calling thread
        /// change. This also changes how the radius box text is formatted and parsed.
        /// </summary>
        private static void OnLanguageChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var oldValue = (string) e.OldValue;
            var newValue = (string) e.NewValue;
            if (oldValue != newValue)
            {
                if (newValue == "US") newValue = "en-US";
                Properties.Resources.Culture = new CultureInfo(newValue);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(newValue);
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(newValue);
            }
        }

        /// <summary>
        /// Brush exposed for the template; it defaults to white.
        /// </summary>
        public Brush ControlPanelBackground
        {
            get { return (Brush) this.GetValue(ControlPanelBackgroundProperty); }
            set { this.SetValue(ControlPanelBackgroundProperty, value); }
        }

        /// <summary>
        /// Flag exposed for the template to bind; it defaults to false.
        /// </summary>
        public bool EnableRenameRegions
        {
            get { return (bool) this.GetValue(EnableRenameRegionsProperty); }
            set { this.SetValue(EnableRenameRegionsProperty, value); }
        }

        /// <summary>
        /// Finds the template parts and hooks their events. Each lookup is allowed to fail here,
        /// but later handlers use _listReys, _listOfRegions, _listOfRadialRegions, _RegionsName and
        /// MapControl directly, so the template is expected to supply all of them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            MapControl = this.Template.FindName(PART_MapControl, this) as MapControl;
            _listOfRegions = this.Template.FindName(PART_ListOfRegions, this) as ListBox;
            if (_listOfRegions != null)
            {
                _listOfRegions.SelectionChanged += _listOfRegions_SelectionChanged;
            }

            _listOfRadialRegions = this.Template.FindName(PART_ListOfRadialRegions, this) as ListBox;
            if (_listOfRadialRegions != null)
            {
                _listOfRadialRegions.SelectionChanged += _listOfRadialRegions_SelectionChanged;
            }

            _listReys = this.Template.FindName("ListReys", this) as ListBox;
            if (_listReys != null)
            {
                // Starts the chooser with no selection, so the first item picked raises
                // SelectionChanged.
                _listReys.SelectedIndex = -1;
                _listReys.SelectionChanged += ListReys_SelectionChanged;
            }

            _RegionsName = this.Template.FindName(PART_RegionName, this) as TextBox;
            if (_RegionsName != null)
            {
                _RegionsName.TextChanged += _RegionsName_TextChanged;
                _RegionsName.LostFocus += _RegionsName_LostFocus;
            }

            _RadialRegionRadiusName = this.Template.FindName(PART_RadialRegionRadius, this) as TextBox;
            if (_RadialRegionRadiusName != null)
            {
                _RadialRegionRadiusName.TextChanged += _RadialRegionRadiusName_TextChanged;
            }

            root = this.Template.FindName("DragCanvas", this) as Canvas;
            // These three map events drive drawing, hit-test selection and ellipse sizing.
            if (MapControl != null)
            {
                MapControl.MouseLeftButtonDown += MapControl_MouseLeftButtonDown;
                MapControl.MouseRightButtonDown += MapControl_MouseRightButtonDown;
                MapControl.MouseMove += MapControl_MouseMove;
            }
        }

        /// <summary>
        /// Parses "&lt;radius&gt; km" text as a diameter and resizes the selected ellipse, moving
        /// its corner by the change in radius so the centre stays put, and writes the radius and
        /// corner to its bound region. It needs a space-separated unit; a bare number is ignored.
        /// </summary>
        private void _RadialRegionRadiusName_TextChanged(object sender, TextChangedEventArgs e)
        {
            double diameter = 0;
            if (!string.IsNullOrEmpty(_RadialRegionRadiusName.Text))
            {
                string[] radiusTextParts = _RadialRegionRadiusName.Text.Split(' ');
                // For example, "1.5 km" splits into "1.5" and "km" and parses with the current
                // culture to 1.5, which is then doubled to a diameter of 3.
                if (radiusTextParts.Length > 1 && double.TryParse(radiusTextParts[0].Trim(), out diameter))
                {
                    diameter *= 2;
                    if (_listOfRadialRegions != null)
                    {
                        var selectedEllipse = _listOfRadialRegions.SelectedItem as EditableEllipse;
                        var round = selectedEllipse != null ? Math.Round((diameter - selectedEllipse.Width), MidpointRounding.ToEven) : 0;
                        // The ellipse is resized only when the new diameter, rounded to a whole
                        // number of kilometres, differs from the current width. For example, width
                        // 3 and "1.7 km" (3.4) differ by 0.4, which rounds to 0 and is ignored,
                        // while "2 km" (4) is applied. Because of this, the "0.000 km" text
                        // written back by the selection handlers causes no resize.
                        if (selectedEllipse != null && Math.Round((diameter - selectedEllipse.Width), MidpointRounding.ToEven) != 0)
                        {
                            // Edit mode is turned off before the size changes.
                            selectedEllipse.IsEditing = false;
                            var ellipse = EditableEllipses.First(x => x.Name.Equals(selectedEllipse.Name));
                            // MapControl must be set here, and its second layer is indexed
                            // directly.
                            var layer = MapControl.Layers[1] as VectorLayer;
                            if (layer != null)
                            {
                                var geo = new GeoPoint(ellipse.Location.GetY(), ellipse.Location.GetX());
                                // Half the change in diameter is the change in radius. The sign
                                // picks growth (+1) or shrinking (-1), and the corner moves up and
                                // left by that amount so the centre stays where it was. For
                                // example, growing the radius from 1 km to 2 km moves the corner 1
                                // km north and 1 km west.
                                var sizeChange = new Size(Math.Abs(diameter - ellipse.Width)/2, Math.Abs(diameter - ellipse.Width)/2);
                                sizeChange = layer.KilometersToGeoSize(geo, sizeChange);
                                var sign = Math.Sign(diameter - ellipse.Width);
                                ellipse.Location =
                                    new GeoPoint(ellipse.Location.GetY() + sign*sizeChange.Height,
                                            ellipse.Location.GetX() - sign*sizeChange.Width);
                            }
                            ellipse.Width = diameter;
                            ellipse.Height = diameter;
                            // Both lookups need a bound radial region with this Name; otherwise
                            // FirstOrDefault yields null and the member access throws.
                            ElRadialRegions.FirstOrDefault(x => x.Name.Equals(ellipse.Name)).Radius = (diameter/2);
                            ElRadialRegions.FirstOrDefault(x => x.Name.Equals(ellipse.Name)).LocationDevExpress = new SwiftGeoPoint(ellipse.Location.GetY(), ellipse.Location.GetX());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a radial region clears the polygon list's selection, shows the region's name
        /// and radius in the text boxes, ends all polygon editing, restyles the ellipse strokes and
        /// zooms to the chosen ellipse. The handler is ignored while editFormMap is set.
        /// </summary>
        private void _listOfRadialRegions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_listOfRadialRegions != null && _listOfRadialRegions.SelectedItem != null && !editFormMap)
            {
                if (_listReys.Visibility == Visibility.Visible) _listReys.Visibility = Visibility.Hidden;
                var item =
                    _listOfRadialRegions.SelectedItem as EditableEllipse;
                var editedPoly = EditableEllipses.FirstOrDefault(x => x.IsEditing);
                if (editedPoly != null && editedPoly.Name.Equals(item))
                    return;
                if (item != null && item.Visible &&
                    EditableEllipses != null &&
                    EditableEllipses.Count > 0)
                {
                    // Clearing the polygon list raises its SelectionChanged with a null item, and
                    // that handler returns at once.
                    _listOfRegions.SelectedIndex = -1;
                    _listOfRegions.SelectedItem = null;
                    // This raises _RegionsName_TextChanged. With the polygon list now empty it
                    // takes the radial branch, and because the text is the item's own name,
                    // nothing is renamed.
                    _RegionsName.Text = item.NameHiddenForUser;
                    foreach (var editablePolygon in EditablePolygons)
                    {
                        editablePolygon.IsEditing = false;
                    }

                    // For example, width 3 gives "1.500 km". The radius handler parses this back
                    // to a diameter of 3, sees no change and leaves the ellipse alone.
                    _RadialRegionRadiusName.Text = ((item.Width/2)).ToString("0.000") + " km";
                    var ellipse = EditableEllipses.Where(x => x.Name == item.Name).FirstOrDefault();
                    if (ellipse != null)
                    {
                        // Every other ellipse leaves edit mode and gets the non-selected stroke;
                        // the chosen one gets a black stroke.
                        foreach (var editableEllipse in EditableEllipses)
                        {
                            if (editableEllipse.Name != ellipse.Name)
                            {
                                editableEllipse.IsEditing = false;
                                editableEllipse.Stroke =
                                    new SolidColorBrush(Color.FromArgb(0xFF, 0xCB, 0xD3, 0xEC));
                            }
                            else
                            {
                                editableEllipse.Stroke = new SolidColorBrush(Colors.Black);
                                try
                                {
                                    var layer = MapControl.Layers[1] as VectorLayer;
                                    if (layer != null)
                                    {
                                        // The ellipse's size in kilometres is converted to degrees
                                        // at its Center. GetCoordForZoom, given the canvas size,
                                        // returns the two corners passed to ZoomToRegion with 0.35
                                        // as the padding factor.
                                        var ellipseSize = new Size(ellipse.Height, ellipse.Width);
                                        ellipseSize = layer.KilometersToGeoSize(
                                            new GeoPoint(ellipse.Center.GetY(), ellipse.Center.GetX()), ellipseSize);
                                        var pts = ellipse.GetCoordForZoom(ellipseSize, root.ActualWidth, root.ActualHeight);
                                        MapControl.ZoomToRegion(pts[0], pts[1], 0.35);
                                        MapControl.CenterPoint = new GeoPoint(ellipse.Center.GetY() - ellipseSize.Height / 2,
                                            ellipse.Center.GetX() + ellipseSize.Width / 2);
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the name box is left empty, this puts in a fresh polygon default name built by
        /// GetDefaultNameHidden. Setting the text raises TextChanged, which applies the name to the
        /// selected item.
        /// </summary>
        private void _RegionsName_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null && string.IsNullOrEmpty(textBox.Text))
            {
                textBox.Text = GetDefaultNameHidden();
            }
        }

        /// <summary>
        /// Handles a pick in the chooser. The index selects a name in regionsUnder, and the polygon
        /// with that NameHiddenForUser goes into edit mode with a black stroke. The map is then
        /// centred on it and the chooser is hidden. Picks made while the chooser is hidden, or with
        /// a negative index, only reset the selection.
        /// </summary>
        private void ListReys_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_listReys != null && _listReys.Visibility == Visibility.Visible &&
                _listReys.SelectedIndex >= 0 && _listReys.SelectedIndex <= regionsUnder.Count)
            {
                var item =
                    EditablePolygons.Where(x => x.NameHiddenForUser == regionsUnder[_listReys.SelectedIndex])
                        .FirstOrDefault();
                if (item != null)
                {
                    // Brushes.Yellow is a shared frozen instance, and it_MouseEnter assigns that
                    // same instance. A reference comparison therefore finds the shape highlighted
                    // by hovering.
                    var hidePoly = hitPolygons.Where(x => x.Stroke == Brushes.Yellow).FirstOrDefault();
                    if (hidePoly != null)
                    {
                        hidePoly.Stroke = Brushes.Transparent;
                    }

                    item.IsEditing = true;
                    item.Stroke = Brushes.Black;
                    MapControl.CenterPoint = item.Center;
                    _listReys.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                _listReys.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Selecting a polygon in the list ends ellipse editing, drops any phantom shapes and
        /// clears the radial list's selection. It then puts the polygon into edit mode with a black
        /// stroke, resets the other polygons' strokes, and zooms and centres on the polygon. The
        /// handler is ignored while editFormMap is set or the polygon is hidden.
        /// </summary>
        private void _listOfRegions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_listOfRegions != null && _listOfRegions.SelectedItem != null && !editFormMap)
            {
                if (_listReys.Visibility == Visibility.Visible) _listReys.Visibility = Visibility.Hidden;
                var item =
                    _listOfRegions.SelectedItem as EditablePolygon;
                if (item != null && item.Visible &&
                    EditablePolygons != null &&
                    EditablePolygons.Count > 0)
                {
                    foreach (var editableEllipse in EditableEllipses)
                    {
                        editableEllipse.IsEditing = false;
                    }
                    ClearTemporaryShapes();
                    // Clearing the radial list raises its SelectionChanged with a null item, and
                    // that handler returns at once.
                    _listOfRadialRegions.SelectedIndex = -1;
                    _listOfRadialRegions.SelectedItem = null;
                    // This raises _RegionsName_TextChanged. Because the text is already this
                    // polygon's own name, no rename happens.
                    _RegionsName.Text = item.NameHiddenForUser;
                    EditablePolygons.Select(x => x.IsEditing = false);
                    var polygon = EditablePolygons.Where(x => x.Name == item.Name).FirstOrDefault();
                    if (polygon != null)
                    {
                        foreach (var editablePolygon in EditablePolygons)
                        {
                            if (editablePolygon.Name != polygon.Name)
                            {
                                editablePolygon.IsEditing = false;
                                editablePolygon.Stroke =
                                    new SolidColorBrush(Color.FromArgb(0xFF, 0xCB, 0xD3, 0xEC));
                            }
                            else
                            {
                                // Only the chosen polygon is switched into edit mode; all others
                                // are switched out in the branch above.
                                editablePolygon.IsEditing = true;
                                var maxX = polygon.Points.First().GetX();
                                var minX = polygon.Points.First().GetX();
                                var maxY = polygon.Points.First().GetY();
                                var minY = polygon.Points.First().GetY();
                                foreach (var point in polygon.Points)
                                {
                                    if (point.GetX() < maxX)
                                        maxX = point.GetX();
                                    else if (point.GetX() > minX)
                                        minX = point.GetX();
                                    if (point.GetY() < maxY)
                                        maxY = point.GetY();
                                    else if (point.GetY() > minY)
                                        minY = point.GetY();
                                }

                                editablePolygon.Stroke = new SolidColorBrush(Colors.Black);
                                try
                                {
                                    MapControl.ZoomToRegion(new GeoPoint()
                                    {
                                        Latitude = maxX,
                                        Longitude = maxY
                                    }, new GeoPoint()
                                    {
                                        Latitude = minX,
                                        Longitude = minY
                                    }, 0.35);
                                    // After zooming, the map is centred on the polygon's Center
                                    // point.
                                    MapControl.CenterPoint = polygon.Center;
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renames the selected polygon, or else the selected radial region, on every keystroke. A
        /// rename happens only when no other item of the same kind already has that
        /// NameHiddenForUser, so hidden names stay unique within each kind. Typing a name that is
        /// already taken leaves the item with its last accepted name until the text changes again.
        /// </summary>
        private void _RegionsName_TextChanged(object sender, TextChangedEventArgs e)
        {
            _listReys.Visibility = Visibility.Hidden;
            var text = sender as TextBox;
            if (text != null)
            {
                // The polygon list takes priority: the radial branch runs only when no polygon is
                // selected.
                if (_listOfRegions.SelectedItem != null && _listOfRegions.SelectedIndex >= 0)
                {
                    if (!EditablePolygons.Any(x => x.NameHiddenForUser == text.Text))
                    {
                        var item = _listOfRegions.SelectedItem as EditablePolygon;
                        if (item != null)
                        {
                            item.NameHiddenForUser = text.Text;
                        }
                    }
                }
                else if (_listOfRadialRegions.SelectedItem != null && _listOfRadialRegions.SelectedIndex >= 0)
                {
                    if (!EditableEllipses.Any(x => x.NameHiddenForUser == text.Text))
                    {
                        var ell = _listOfRadialRegions.SelectedItem as EditableEllipse;
                        if (ell != null)
                        {
                            // The old name is kept so that the bound radial region can be found
                            // and renamed along with the ellipse.
                            var nameLast = ell.NameHiddenForUser;
                            ell.NameHiddenForUser = text.Text;
                            var elRadReg = ElRadialRegions.FirstOrDefault(x => x.NameHiddenForUser.Equals(nameLast));
                            if (elRadReg != null)
                            {
                                elRadReg.NameHiddenForUser = text.Text;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports KML polygons into ElRegions, which must already be bound. Each new SwiftElRegion
        /// keeps the KML name as NameHiddenForUser and gets a default Name. The ElRegions change
        /// handler then creates the matching on-map polygon.
        /// </summary>
        private void OpenKML(object sender, ExecutedRoutedEventArgs e)
        {
            var op = new OpenFileDialog {Filter = XmlFilter};
            var result = op.ShowDialog();
            // ShowDialog returns a nullable bool, so only an explicit true continues.
            if (result != null && result == true)
            {
                var filePath = op.FileName;
                // EndsWith is case-sensitive here, so a file named "*.KML" is not imported even
                // though the dialog offers it.
                if (!string.IsNullOrEmpty(filePath) && filePath.EndsWith(".kml"))
                {
                    var readRegi = ReadKML(filePath);
                    if (readRegi != null && readRegi.Any())
                    {
                        foreach (Region reg in readRegi)
                        {
                            // A region already imported keeps its KML name in NameHiddenForUser;
                            // a placemark without a name ("") matches none.
                            if (reg.Name == "" || !ElRegions.Any(x => (x as SwiftElRegion).NameHiddenForUser == reg.Name))
                            {
                                var elRegion = new SwiftElRegion {NameHiddenForUser = reg.Name};
                                elRegion.Name = GetDefaultName();

                                foreach (var _point in reg.GetPoints())
                                {
                                    // Each point is added as latitude then longitude, matching the
                                    // GeoPoint the reader built.
                                    elRegion.GeoPoints.Add(new SwiftGeoPoint(_point.Latitude, _point.Longitude));
                                }

                                ElRegions.Add(elRegion);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A polygon passed as the command parameter is removed from EditablePolygons, and
        /// Regions_CollectionChanged then removes the matching SwiftElRegion from ElRegions.
        /// Without a polygon parameter, the radial region selected in the list is removed from both
        /// EditableEllipses and ElRadialRegions. In that case an ellipse and a bound region with
        /// the selected Name must exist.
        /// </summary>
        private void ExecuteDeleteRegion(object sender, ExecutedRoutedEventArgs args)
        {
            _listReys.Visibility = Visibility.Hidden;
            var item = args.Parameter as EditablePolygon;
            if (item != null)
            {
                // Edit mode is turned off before removal, so the removed polygon does not stay in
                // edit mode.
                item.IsEditing = false;
                EditablePolygons.Remove(item);
            }
            else if (_listOfRadialRegions.SelectedItem != null)
            {
                var selectedEllipse = _listOfRadialRegions.SelectedItem as EditableEllipse;
                var ell = EditableEllipses.FirstOrDefault(x => x.Name.Equals(selectedEllipse.Name));
                ell.IsEditing = false;
                EditableEllipses.Remove(ell);
                ElRadialRegions.Remove(ElRadialRegions.First(x => x.Name.Equals(selectedEllipse.Name)));
            }
        }

        /// <summary>
        /// Flips the polygon's Visible flag and sets ImageVisible to the opposite state. Hidden
        /// polygons are then passed over by list selection and by click selection.
        /// </summary>
        private void ExecuteShowOrHideRegion(object sender, ExecutedRoutedEventArgs args)
        {
            _listReys.Visibility = Visibility.Hidden;
            var region = args.Parameter as EditablePolygon;
            if (region == null) return;
            region.Visible = !region.Visible;
            region.ImageVisible = !region.Visible ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Shows a folder browser starting at the current cache path. Confirming it saves the new
        /// path to user settings through CachePath.
        /// </summary>
        private void CachMap(object sender, ExecutedRoutedEventArgs e)
        {
            _listReys.Visibility = Visibility.Hidden;
            var folgerDialog = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = CachePath};
            if (folgerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CachePath = folgerDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Centres the map on the polygon's first vertex without changing the zoom. A polygon with
        /// no points is ignored.
        /// </summary>
        private void ExecuteFocusOnRegion(object sender, ExecutedRoutedEventArgs e)
        {
            _listReys.Visibility = Visibility.Hidden;
            var region = e.Parameter as EditablePolygon;
            if (region == null || region.Points.Count == 0) return;
            MapControl.CenterPoint = region.Points[0];
        }

        /// <summary>
        /// Once the chooser's item containers exist, this hooks MouseEnter on each one for hover
        /// highlighting and then unsubscribes itself. Each opening of the chooser subscribes it
        /// again.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if (_listReys.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                for (int i = 0; i < _listReys.Items.Count; ++i)
                {
                    var it = _listReys.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;
                    if (it != null)
                        it.MouseEnter += it_MouseEnter;
                }
                _listReys.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
            }
        }

        /// <summary>
        /// Lets DelayedAction be queued through Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void VoidDelegate();

        /// <summary>
        /// Animates the chooser items in one after another. Item i is hidden and scaled to 0.3 at
        /// time 0. Its fade from 0.2 to 0.8 opacity starts at (i+1)*0.2 s, it becomes visible 0.2 s
        /// after that, and it grows back to scale 1 over 0.4 s. For example, item 2 starts fading
        /// at 0.6 s, appears at 0.8 s and reaches full size at 1.2 s. The item containers need a
        /// ScaleTransform as RenderTransform for the ScaleX and ScaleY paths to resolve.
        /// </summary>
        private void DelayedAction()
        {
            var animationTime = .4;
            var sb = new Storyboard();
            for (int i = 0; i < _listReys.Items.Count; ++i)
            {
                var hideItem = new ObjectAnimationUsingKeyFrames();
                hideItem.BeginTime = TimeSpan.FromSeconds(0);
                var hideFrame = new DiscreteObjectKeyFrame
                {
                    Value = Visibility.Hidden,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0))
                };
                hideItem.KeyFrames.Add(hideFrame);

                Storyboard.SetTargetProperty(hideItem, new PropertyPath("(UIElement.Visibility)"));
                Storyboard.SetTarget(hideItem,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem);
                sb.Children.Add(hideItem);




                var shrinkYFrame = new LinearDoubleKeyFrame
                {
                    Value = 0.3,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0))
                };
                DoubleAnimationUsingKeyFrames shrinkY =
                    new DoubleAnimationUsingKeyFrames();
                shrinkY.KeyFrames.Add(shrinkYFrame);

                shrinkY.BeginTime = TimeSpan.FromSeconds(0);
                sb.Children.Add(shrinkY);
                Storyboard.SetTarget(shrinkY,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as MyListBoxItem);
                Storyboard.SetTargetProperty(shrinkY, new PropertyPath("RenderTransform.ScaleY"));

                var shrinkXFrame = new LinearDoubleKeyFrame
                {
                    Value = 0.3,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0))
                };
                DoubleAnimationUsingKeyFrames shrinkX =
                    new DoubleAnimationUsingKeyFrames();
                shrinkX.KeyFrames.Add(shrinkXFrame);

                shrinkX.BeginTime = TimeSpan.FromSeconds(0);
                sb.Children.Add(shrinkX);
                Storyboard.SetTarget(shrinkX,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as MyListBoxItem);
                Storyboard.SetTargetProperty(shrinkX, new PropertyPath("RenderTransform.ScaleX"));
                var showItem = new ObjectAnimationUsingKeyFrames();
                // For i = 0, both arms give 0.2 s, so every item uses the (i+1)*0.2 timing.
                showItem.BeginTime = i == 0 ? TimeSpan.FromSeconds(0.2) : TimeSpan.FromSeconds((i + 1) * 0.2);
                var showFrame = new DiscreteObjectKeyFrame
                {
                    Value = Visibility.Visible,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2))
                };
                showItem.KeyFrames.Add(showFrame);

                Storyboard.SetTargetProperty(showItem, new PropertyPath("(UIElement.Visibility)"));
                Storyboard.SetTarget(showItem,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem);
                sb.Children.Add(showItem);



                DoubleAnimation fadeIn = new DoubleAnimation();
                fadeIn.Duration = TimeSpan.FromSeconds(.8);
                fadeIn.BeginTime = i == 0 ? TimeSpan.FromSeconds(0.2) : TimeSpan.FromSeconds((i + 1) * 0.2);
                fadeIn.From = 0.2;
                fadeIn.To = 0.8;
                sb.Children.Add(fadeIn);
                Storyboard.SetTarget(fadeIn,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as MyListBoxItem);
                Storyboard.SetTargetProperty(fadeIn, new PropertyPath("Opacity"));

                var growYFrame = new LinearDoubleKeyFrame
                {
                    Value = 1,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(animationTime))
                };
                DoubleAnimationUsingKeyFrames growY =
                    new DoubleAnimationUsingKeyFrames();
                growY.KeyFrames.Add(growYFrame);
                // Growth starts 0.2 s after the item begins to fade in; for i = 0 the special case
                // gives the same 0.4 s.
                growY.BeginTime = i == 0 ? TimeSpan.FromSeconds(0.4) : TimeSpan.FromSeconds((i + 1) * 0.2 + 0.2);
                sb.Children.Add(growY);
                Storyboard.SetTarget(growY,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as MyListBoxItem);
                Storyboard.SetTargetProperty(growY, new PropertyPath("RenderTransform.ScaleY"));

                var growXFrame = new LinearDoubleKeyFrame
                {
                    Value = 1,
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(animationTime))
                };
                DoubleAnimationUsingKeyFrames growX =
                    new DoubleAnimationUsingKeyFrames();
                growX.KeyFrames.Add(growXFrame);
                growX.BeginTime = i == 0 ? TimeSpan.FromSeconds(0.4) : TimeSpan.FromSeconds((i + 1) * 0.2 + 0.2);
                sb.Children.Add(growX);
                Storyboard.SetTarget(growX,
                    _listReys.ItemContainerGenerator.ContainerFromIndex(i) as MyListBoxItem);
                Storyboard.SetTargetProperty(growX, new PropertyPath("RenderTransform.ScaleX"));
            }

            // The storyboard is started before the list is shown. The time-0 frames hide every
            // item, so nothing flashes at full size.
            sb.AutoReverse = false;
            sb.Begin();
            _listReys.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Handles a left click on the map. Outside Add mode, and while no polygon is being edited
        /// or dragged, it hit-tests the click to pick among overlapping regions. A click on an
        /// Image ends all editing and writes back ellipse sizes. Finally, in Add or AddPoint mode,
        /// it places a phantom vertex or commits the phantom ellipse.
        /// </summary>
        private void MapControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Set when a hit region is already in edit mode. This blocks the chooser and the later
            // skipping loop.
            var isEditing = false;
            if (!dragEllipse && e.LeftButton == MouseButtonState.Pressed)
            {
                if (!EditablePolygons.Any(x => x.IsEditing) &&
                    SelectedMode != MapEditorMode.Add)
                {
                    // The position is taken relative to the MapControl that raised the event,
                    // which is also the point handed to the hit test.
                    var point = e.GetPosition((IInputElement)sender);
                    blackBrush.Color = Colors.Black;
                    hitPolygons.Clear();
                    // MyHitTestResult gathers every Polygon under the point into hitPolygons,
                    // topmost first, and Continue keeps the test running through the overlapping
                    // shapes below.
                    VisualTreeHelper.HitTest(this, null,
                        MyHitTestResult,
                        new PointHitTestParameters(point));
                    // Only a click over two or more shapes runs the selection below; otherwise the
                    // chooser is just hidden.
                    if (hitPolygons.Count() > 1)
                    {
                        regionsUnder.Clear();
                        GeoPoint pt = new GeoPoint();
                        if (MapControl != null)
                        {
                            // The click position is converted to geo coordinates through the first
                            // layer, for the distance scoring below.
                            pt = MapControl.Layers[0].ScreenToGeoPoint(point);
                        }

                        // Reversed so the bottom shape comes first; hitPolygons.Last() is then the
                        // topmost hit, and the candidate branch below treats it in its own way.
                        hitPolygons.Reverse();
                        foreach (var obj in hitPolygons)
                        {
                            var objHeight = obj.ActualHeight;
                            var objWidth = obj.ActualWidth;
                            mdX.Clear();
                            mdY.Clear();
                            // Hit shapes are matched to regions by vertex count alone. When
                            // exactly one region has that count, it is taken directly: its name is
                            // listed and the map is centred on it, or isEditing is set if it is
                            // already being edited.
                            var sameCountPolygons = EditablePolygons.Where(h => h.Points.Count() == obj.Points.Count());
                            if (sameCountPolygons.Count() == 1)
                            {
                                if (!sameCountPolygons.First().IsEditing)
                                {
                                    MapControl.CenterPoint = sameCountPolygons.First().Center;
                                    regionsUnder.Add(sameCountPolygons.First().NameHiddenForUser);
                                }
                                else
                                {
                                    isEditing = true;
                                }
                                continue;
                            }
                            foreach (var polygon in sameCountPolygons)
                            {
                                if (hitPolygons.Last() == obj)
                                {
                                    // The topmost shape is scored by comparing its pixel size with
                                    // a coordinate span. The span is |min|+max when the values
                                    // cross zero and min+max otherwise; for example, X from -2 to
                                    // 3 gives 5. The height minus the Y span goes into mdX, and
                                    // the width minus the X span goes into mdY.
                                    var minX = polygon.Points.Min(x => x.GetX());
                                    var maxX = polygon.Points.Max(x => x.GetX());
                                    var spanX = 0.0;
                                    if (minX < 0 && maxX > 0)
                                    {
                                        spanX = Math.Abs(minX) + maxX;
                                    }
                                    else
                                    {
                                        spanX = minX + maxX;
                                    }
                                    var minY = polygon.Points.Min(x => x.GetY());
                                    var maxY = polygon.Points.Max(x => x.GetY());
                                    var spanY = 0.0;
                                    if (minY < 0 && maxY > 0)
                                    {
                                        spanY = Math.Abs(minY) + maxY;
                                    }
                                    else
                                    {
                                        spanY = minY + maxY;
                                    }
                                    var heightScore = objHeight - spanY;
                                    var widthScore = objWidth - spanX;
                                    if (!mdX.ContainsKey(heightScore) && polygon.Visible)
                                    {
                                        mdX.Add(heightScore, polygon);
                                    }
                                    if (!mdY.ContainsKey(widthScore) && polygon.Visible)
                                    {
                                        mdY.Add(widthScore, polygon);
                                    }
                                }
                                else
                                {
                                    // Every other shape is scored by summing each vertex's
                                    // absolute X and Y distance from the click. For example,
                                    // vertices at X 1 and 3 with the click at X 2 give newX = 1 +
                                    // 1 = 2.
                                    double newX = 0.0;
                                    double newY = 0.0;
                                    var count = 0;
                                    foreach (GeoPoint vertex in polygon.Points)
                                    {
                                        if (vertex.GetX() > pt.GetX())
                                            newX += vertex.GetX() - pt.GetX();
                                        else newX += pt.GetX() - vertex.GetX();
                                        if (vertex.GetY() > pt.GetY())
                                            newY += vertex.GetY() - pt.GetY();
                                        else newY += pt.GetY() - vertex.GetY();
                                        count++;
                                    }
                                    // Hidden polygons, and scores already present as keys, are not
                                    // recorded.
                                    if (!mdX.ContainsKey(newX) && polygon.Visible)
                                    {
                                        mdX.Add(newX, polygon);
                                    }
                                    if (!mdY.ContainsKey(newY) && polygon.Visible)
                                    {
                                        mdY.Add(newY, polygon);
                                    }
                                }
                            }
                            if (mdX.Any() && mdY.Any())
                            {
                                EditablePolygon chosenPolygon = mdX[mdX.Keys.Min()];
                                EditablePolygon mdYBestPolygon = mdY[mdY.Keys.Min()];
                                // When the X and Y scores pick different regions, the one whose
                                // rank in the other dictionary is further from that dictionary's
                                // minimum loses, and mdX is switched to a copy of the winner's
                                // dictionary for the loop below.
                                if (chosenPolygon.Name != mdYBestPolygon.Name)
                                {
                                    var mdXBestGapInMdY = Math.Abs(mdY.Keys.Min() - mdY.Where(x => x.Value == chosenPolygon).FirstOrDefault().Key);
                                    var mdYBestGapInMdX = Math.Abs(mdX.Keys.Min() - mdX.Where(x => x.Value == mdYBestPolygon).FirstOrDefault().Key);
                                    chosenPolygon = mdYBestGapInMdX > mdXBestGapInMdY ? mdYBestPolygon : chosenPolygon;
                                    mdX = mdYBestGapInMdX > mdXBestGapInMdY ? new Dictionary<double, EditablePolygon>(mdY) : mdX;
                                }
                                // Regions already listed are skipped by dropping the lowest mdX
                                // key and taking the next lowest, until an unlisted region turns
                                // up, the list reaches the hit count, or mdX is empty. A candidate
                                // in edit mode sets isEditing, which also ends the loop.
                                while (regionsUnder.Any(x => x == chosenPolygon.NameHiddenForUser)
                                    && regionsUnder.Count != hitPolygons.Count && mdX.Any() && !isEditing)
                                {
                                    mdX.Remove(mdX.Keys.Min());
                                    if (mdX.Any()) chosenPolygon = mdX[mdX.Keys.Min()];
                                    if (chosenPolygon.IsEditing)
                                        isEditing = true;
                                }
                                if (chosenPolygon.Visible)
                                    regionsUnder.Add(chosenPolygon.NameHiddenForUser);
                            }
                        }

                        // The chooser opens only when two or more names were collected and no hit
                        // region is being edited.
                        if (!isEditing && root != null && _listReys != null && regionsUnder.Count() > 1)
                        {
                            // The chooser is placed at the topmost shape's top-left corner in
                            // canvas coordinates, clamped to the canvas. For example, a shape
                            // starting at x = -40 puts the chooser at 0, and one past the right
                            // edge puts it at the canvas width minus the chooser width.
                            Point poi = hitPolygons.Last().TransformToVisual(root).Transform(new Point(0, 0));

                            if (poi.X < 0)
                            {
                                poi.X = 0;
                            }
                            if (poi.Y < 0)
                            {
                                poi.Y = 0;
                            }
                            if (poi.X > root.ActualWidth)
                            {
                                poi.X = root.ActualWidth - _listReys.ActualWidth;
                            }
                            if (poi.Y > root.ActualHeight)
                            {
                                poi.Y = root.ActualHeight - _listReys.ActualHeight;
                            }
                            Canvas.SetLeft(_listReys, poi.X);
                            Canvas.SetTop(_listReys, poi.Y);
                            
                            // Set while the chooser is up, so selection changes in the two region
                            // lists are ignored until a click on an Image clears it.
                            editFormMap = true;
                            // The chooser stays hidden here; DelayedAction makes it visible when
                            // its animation starts.
                            _listReys.Visibility = Visibility.Hidden;
                            _listReys.ItemsSource = regionsUnder;
                            _listReys.BorderBrush = blackBrush;
                            _listReys.BorderThickness = new Thickness(1);
                            _listReys.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;

                            // Queued at Input priority, which runs after the Loaded and Render
                            // work, so the containers for the new ItemsSource exist before
                            // DelayedAction looks them up.
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new VoidDelegate(DelayedAction));
                        }
                        else if (regionsUnder.Count() == 1)
                        {
                            // With only one region found, that region is selected directly: it
                            // enters edit mode and the map is centred on it, with no chooser.
                            var selReg = EditablePolygons.Where(x => x.NameHiddenForUser == regionsUnder[0]).FirstOrDefault();
                            if (selReg != null && MapControl != null)
                            {
                                selReg.IsEditing = true;
                                MapControl.CenterPoint = selReg.Center;
                            }
                        }
                    }
                    else
                    {
                        if (_listReys.Visibility == Visibility.Visible) _listReys.Visibility = Visibility.Hidden;
                    }
                }
            }
            // A click landing on an Image ends every edit. It clears editFormMap and dragEllipse
            // and turns off polygon editing. For each ellipse being edited, it writes the radius
            // text and the final radius and corner back to the bound radial region, then drops the
            // phantom handle and line.
            if (e.MouseDevice.DirectlyOver.GetType() == typeof(Image))
            {
                editFormMap = false;
                dragEllipse = false;
                foreach (var region in EditablePolygons)
                {
                    region.IsEditing = false;
                }

                foreach (var radialRegion in EditableEllipses)
                {
                    if (radialRegion.IsEditing)
                    {
                        // Setting this text raises the radius handler, but the diameter equals the
                        // current width, so nothing is resized.
                        _RadialRegionRadiusName.Text = ((radialRegion.Width/2)).ToString("0.000") + " km";
                        ClearTemporaryShapes();
                        ElRadialRegions.FirstOrDefault(x => x.Name.Equals(radialRegion.Name)).Radius = (radialRegion.Width/2);
                        ElRadialRegions.FirstOrDefault(x => x.Name.Equals(radialRegion.Name)).LocationDevExpress = new SwiftGeoPoint( radialRegion.Location.GetY(),radialRegion.Location.GetX());
                    }
                    radialRegion.IsEditing = false;
                }
            }
            // Clicks landing on a DevExpress.Map.BingServices.Polygon stop here, before any vertex
            // or ellipse is placed.
            if (e.MouseDevice.DirectlyOver.GetType() == typeof (DevExpress.Map.BingServices.Polygon)) return;
            GeoPoint geoPt = GetGeoPoint(e);
            geoPt2 = geoPt;
            switch (SelectedMode)
            {
                // The first click starts the phantom outline. Each later click adds a dot and a
                // line from the previous dot and becomes the new anchor. _fantomDot is reset so
                // MouseMove starts a fresh rubber-band point.
                case MapEditorMode.Add:
                    if (_prevDot == null)
                    {
                        _prevDot = new MapDot
                        {
                            Location = geoPt
                        };

                        FantomDots.Add(_prevDot);
                    }
                    else
                    {
                        var newDot = new MapDot
                        {
                            Location = geoPt
                        };
                        FantomDots.Add(newDot);
                        FantomLines.Add(new MapLine {Point1 = _prevDot.Location, Point2 = newDot.Location});
                        _prevDot = newDot;
                    }
                    _fantomDot = null;
                    break;
                // The first click only sets the centre; MouseMove then sizes the phantom ellipse.
                // The second click commits only if an ellipse with positive width exists.
                // Otherwise it does nothing and keeps the centre.
                case MapEditorMode.AddPoint:
                    if (_prevDot == null)
                    {
                        _prevDot = new MapDot {Location = geoPt};
                    }
                    else
                    {
                        if (FantomEllipse.Any() && FantomEllipse.Last().Width > 0)
                        {
                            // The radius is in kilometres, LocationDevExpress is the ellipse's
                            // corner, and CenterPoint comes from the Tag that MouseMove set to the
                            // clicked centre. The default names are built before either collection
                            // grows.
                            var newElEllip =
                                new SwiftElRadialRegion
                                {
                                    Name = GetRadialDefaultName(),
                                    NameHiddenForUser = GetRadialDefaultNameHidden(),
                                    Radius = FantomEllipse.Last().Width / 2,
                                    LocationDevExpress =
                                        new SwiftGeoPoint(FantomEllipse.Last().Location.GetY(), FantomEllipse.Last().Location.GetX()),
                                    CenterPoint =
                                        new SwiftGeoPoint(((DevExpress.Map.CoordPoint)FantomEllipse.Last().Tag).GetY(),
                                            ((DevExpress.Map.CoordPoint)FantomEllipse.Last().Tag).GetX())
                                };
                            ElRadialRegions.Add(newElEllip);
                            EditableEllipses.Add(new EditableEllipse(this, FantomEllipse.Last())
                                {Name = newElEllip.Name, NameHiddenForUser = newElEllip.NameHiddenForUser});
                            // Switching to View runs OnSelectedModePropertyChanged, which also
                            // drops the phantom shapes.
                            SelectedMode = MapEditorMode.View;
                            ClearTemporaryShapes();
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Highlights in yellow the hit shape at the same index as the hovered name; this takes the
        /// chooser order to follow hitPolygons, which holds only when each shape added one name.
        /// </summary>
        private void it_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_listReys != null && hitPolygons != null && hitPolygons.Count() > 0)
            {
                var item = sender as ListBoxItem;
                if (item != null && item.Content != null)
                {
                    var selItem = item.Content.ToString();
                    if (!string.IsNullOrEmpty(selItem))
                    {
                        // FindIndex gives -1 when the name is not listed, so every hit shape then
                        // gets a transparent stroke.
                        var number = regionsUnder.ToList().FindIndex(x => x == selItem);
                        var p = 0;
                        foreach (var poly in hitPolygons)
                        {
                            if (p == number)
                            {
                                poly.Stroke = Brushes.Yellow;
                            }
                            else
                            {
                                poly.Stroke = Brushes.Transparent;
                            }
                            p++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right click finishes or abandons the shape being drawn.
        /// </summary>
        private void MapControl_MouseRightButtonDown
            (object sender, MouseButtonEventArgs e)
        {
            DrawNewRegionFromFantomObjects();
        }

        /// <summary>
        /// While an ellipse handle is being dragged, this resizes the edited ellipse around
        /// _prevDot and returns. Otherwise, in Add mode it moves the rubber-band line, and in
        /// AddPoint mode it sizes the phantom ellipse from the clicked centre to the pointer.
        /// </summary>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            GeoPoint geoPt = GetGeoPoint(e);
            if (geoPt != null)
            {
                if (dragEllipse && e.LeftButton == MouseButtonState.Pressed)
                {
                    if (EditableEllipses.Any(x => x.IsEditing))
                    {
                        if (_prevDot != null)
                        {
                            var geo = new GeoPoint(_prevDot.Location.GetY(), _prevDot.Location.GetX());
                            // The returned distance is used as the radius in kilometres for the
                            // ellipse's Width and Height below.
                            var radiusKm = GeoMath.GetDistanceSphere(geo, geoPt);
                            // A zero distance, or one whose value times 1000 reaches 65535, leaves
                            // the ellipse unchanged. For example, 70 gives 70000 and is skipped.
                            if (radiusKm > 0 && radiusKm*1000 < 65535)
                            {
                                var layer = ((MapControl) sender).Layers[1] as VectorLayer; 
                                var ellipse = EditableEllipses.FirstOrDefault(x => x.IsEditing);
                                if (layer != null && ellipse != null)
                                {
                                    var radiusSize = new Size(radiusKm, radiusKm);
                                    radiusSize = layer.KilometersToGeoSize(geo, radiusSize);
                                    // The corner is placed one radius up in latitude and one
                                    // radius left in longitude from the centre, which is the
                                    // inverse of the corner-to-centre step in RedactRadialRegion.
                                    ellipse.Location = new GeoPoint(geo.Latitude + radiusSize.Height,
                                        geo.Longitude - radiusSize.Width);
                                }
                                ellipse.Width = radiusKm*2;
                                ellipse.Height = radiusKm*2;
                                if (FantomDots.Any())
                                {
                                    // The handle dot and its line follow the pointer.
                                    FantomDots.Last().Location = geoPt;
                                }
                                if (FantomLines.Any())
                                {
                                    FantomLines.Last().Point1 = _prevDot.Location;
                                    FantomLines.Last().Point2 = geoPt;
                                }

                                // The first MapPushpin in the "mapItems" layer is used as the
                                // radius label; it is looked up once and cached in radiusLabel.
                                if (radiusLabel == null)
                                {
                                    foreach (var _layer in ((MapControl)sender).Layers)
                                    {
                                        var vecLayer = _layer as VectorLayer;
                                        if (vecLayer != null)
                                        {
                                            if (_layer.Name == "mapItems")
                                            {
                                                var storage = vecLayer.Data as MapItemStorage;
                                                if (storage != null)
                                                {
                                                    foreach (var item in storage.Items)
                                                    {
                                                        var dotObj = item as MapPushpin;
                                                        if (dotObj != null) radiusLabel = dotObj;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (radiusLabel != null)
                                {
                                    radiusLabel.Location = geoPt;
                                    radiusLabel.Text = "R=" + radiusKm.ToString("0.000") + " km";
                                }
                            }
                            // Once dragging with an anchor, the mode handling below is skipped for
                            // this move.
                            return;
                        }
                    }
                }
                switch (SelectedMode)
                {
                    // The rubber-band line runs from the last placed dot to the pointer.
                    // _fantomDot only carries the location and is never added to FantomDots, so it
                    // does not become a vertex.
                    case MapEditorMode.Add:
                        if (_prevDot != null)
                        {
                            if (_fantomDot == null)
                            {
                                _fantomDot = new MapDot();
                            }
                            _fantomDot.Location = geoPt;
                            if (_fantomLine == null)
                            {
                                _fantomLine = new MapLine();
                                // The line is added to FantomLines once and reused until
                                // ClearTemporaryShapes drops it.
                                FantomLines.Add(_fantomLine);
                            }
                            _fantomLine.Point1 = _prevDot.Location;
                            _fantomLine.Point2 = _fantomDot.Location;
                        }
                        break;
                    case MapEditorMode.AddPoint:
                        if (_prevDot != null)
                        {
                            // Same one-time lookup of the radius label as in the drag branch
                            // above.
                            if (radiusLabel == null)
                            {
                                foreach (var _layer in ((MapControl)sender).Layers)
                                {
                                    var vecLayer = _layer as VectorLayer;
                                    if (vecLayer != null)
                                    {
                                        if (_layer.Name == "mapItems")
                                        {
                                            var storage = vecLayer.Data as MapItemStorage;
                                            if (storage != null)
                                            {
                                                foreach (var item in storage.Items)
                                                {
                                                    var dotObj = item as MapPushpin;
                                                    if (dotObj != null) radiusLabel = dotObj;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The phantom ellipse is created on the first move after the centre
                            // click. Its Tag keeps the centre so the committing click can read it
                            // back.
                            if (_fantomEllipse == null)
                            {
                                var br = new SolidColorBrush();
                                br.Color = Color.FromArgb((byte) 10, (byte) 0, (byte) 0, (byte) 255);
                                _fantomEllipse = new MapEllipse
                                {
                                    Location = _prevDot.Location,
                                    Fill = br,
                                    Stroke = Brushes.Black,
                                    Tag = new GeoPoint(_prevDot.Location.GetY(), _prevDot.Location.GetX())
                                };
                                FantomEllipse.Add(_fantomEllipse);
                            }
                            var geo = new GeoPoint(_prevDot.Location.GetY(), _prevDot.Location.GetX());
                            var radiusKm = GeoMath.GetDistanceSphere(geo, geoPt);
                            if (radiusKm > 0 && radiusKm*1000 < 65535)
                            {
                                var layer = ((MapControl)sender).Layers[1] as VectorLayer;
                                if (layer != null)
                                {
                                    var radiusSize = new Size(radiusKm, radiusKm);
                                    radiusSize = layer.KilometersToGeoSize(geo, radiusSize);
                                    FantomEllipse.Last().Location = new GeoPoint(geo.Latitude + radiusSize.Height,
                                        geo.Longitude - radiusSize.Width);
                                }
                                // Width and Height are the diameter in kilometres, so twice the
                                // measured radius.
                                FantomEllipse.Last().Width = radiusKm*2;
                                FantomEllipse.Last().Height = radiusKm*2;
                                FantomDots.Add(_prevDot);
                                if (_fantomLine == null)
                                {
                                    _fantomLine = new MapLine();
                                    FantomLines.Add(_fantomLine);
                                }
                                _fantomLine.Point1 = _prevDot.Location;
                                _fantomLine.Point2 = geoPt;
                                if (radiusLabel != null)
                                {
                                    radiusLabel.Location = geoPt;
                                    radiusLabel.Text = "R=" + radiusKm.ToString("0.000") + " km";
                                }
                            }
                            else
                            {
                                // An out-of-range distance leaves the size as it was and turns the
                                // phantom ellipse's stroke red.
                                FantomEllipse.Last().Stroke = Brushes.Red;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors changes in ElRegions into EditablePolygons. Added regions are converted unless
        /// an equal polygon is already present, removed ones leave edit mode and are removed, and a
        /// reset clears all polygons. Replace and Move are ignored. Adding a polygon raises
        /// Regions_CollectionChanged, which finds the region already in ElRegions and adds nothing,
        /// so the two handlers do not feed each other.
        /// </summary>
        private void elRegionsCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var newItem in e.NewItems)
                    {
                        var region = newItem as SwiftElRegion;
                        if (region != null && !EditablePolygons.Any(polygon => polygon.Equals(region)))
                        {
                            EditablePolygons.Add(region.ToEditablePolygon(this));
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (var removedElRegion in e.OldItems)
                        {
                            if (removedElRegion is SwiftElRegion)
                            {
                                var item = EditablePolygons.FirstOrDefault(polygon => polygon.Equals(removedElRegion as SwiftElRegion));
                                if (item != null)
                                {
                                    item.IsEditing = false;
                                    EditablePolygons.Remove(item);
                                }
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    if (EditablePolygons.Count != 0)
                    {
                        EditablePolygons.Clear();
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors changes in EditablePolygons back into ElRegions. Added polygons are added unless
        /// an equivalent region exists, removed polygons take their matching region with them, and
        /// a reset clears ElRegions. Replace and Move are ignored.
        /// </summary>
        private void Regions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (EditablePolygon newPolygon in e.NewItems)
                    {
                        if (!ElRegions.Any(elRegion => (elRegion as SwiftElRegion).EqualsWithEditablePolygon(newPolygon)))
                        {
                            ElRegions.Add((SwiftElRegion) newPolygon);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (EditablePolygon oldPolygon in e.OldItems)
                        {
                            SwiftElRegion removedItem = null;
                            // When several regions match, removedItem is overwritten on each
                            // match, so only the last match is removed.
                            foreach (SwiftElRegion elRegion in ElRegions)
                            {
                                if (elRegion.EqualsWithEditablePolygon(oldPolygon))
                                {
                                    removedItem = elRegion;
                                }
                            }
                            if (removedItem != null)
                            {
                                ElRegions.Remove(removedItem);
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    if (ElRegions.Count != 0)
                    {
                        ElRegions.Clear();
                    }
                    break;
            }
        }

        /// <summary>
        /// Collects every Polygon under the hit point in hitPolygons and keeps testing, so
        /// overlapping regions are all found.
        /// </summary>
        public HitTestResultBehavior MyHitTestResult(HitTestResult result)
        {
            DependencyObject visual = result.VisualHit;
            if (visual != null && visual is Polygon)
            {
                hitPolygons.Add((Polygon) visual);
            }
            return HitTestResultBehavior.Continue;
        }

        /// <summary>
        /// Defaults to an empty string; changes run OnLanguageChanged.
        /// </summary>
        public static readonly DependencyProperty ChangeLanguageContentProperty =
            DependencyProperty.Register("ChangeLanguageContent", typeof (string), typeof (MapEditor),
                new FrameworkPropertyMetadata(string.Empty, OnLanguageChanged));

        public static readonly DependencyProperty ControlPanelBackgroundProperty =
            DependencyProperty.Register("ControlPanelBackground", typeof (Brush), typeof (MapEditor),
                new PropertyMetadata(Brushes.White));

        public static readonly DependencyProperty EnableRenameRegionsProperty =
            DependencyProperty.Register("EnableRenameRegions", typeof (bool), typeof (MapEditor),
                new PropertyMetadata(false));

        private const string PART_MapControl = "PART_MapControl";
        private const string PART_ListOfRegions = "PART_ListOfRegions";
        private const string PART_ListOfRadialRegions = "PART_ListOfRadialRegions";
        private const string PART_RegionName = "PART_RegionName";
        private const string PART_RadialRegionRadius = "PART_RadialRegionRadius";
        /// <summary>
        /// The anchor point: the last placed vertex in Add mode, and the centre in AddPoint mode
        /// and while dragging an ellipse handle. A null value means no shape has been started.
        /// </summary>
        private MapDot _prevDot;
        private ListBox _listOfRegions;
        private ListBox _listOfRadialRegions;
        private TextBox _RegionsName;
        private TextBox _RadialRegionRadiusName;
        /// <summary>
        /// True after an ellipse handle is pressed. While set, mouse moves resize the edited
        /// ellipse and left clicks skip the hit-test selection.
        /// </summary>
        private bool dragEllipse = false;
        private const int canvesLeft = 720;
        private const int canvesTop = 410;
        /// <summary>
        /// Reused point that only carries the pointer location for the rubber-band line.
        /// </summary>
        private MapDot _fantomDot;
        /// <summary>
        /// Reused rubber-band line, added to FantomLines once per shape.
        /// </summary>
        private MapLine _fantomLine;
        /// <summary>
        /// The phantom ellipse being sized in AddPoint mode; also the last item of FantomEllipse.
        /// </summary>
        private MapEllipse _fantomEllipse;
        private System.Windows.Size test;
        /// <summary>
        /// The map from the template. Layer 0 converts screen points to geo points, and layer 1 is
        /// expected to be a VectorLayer for kilometre conversions.
        /// </summary>
        internal MapControl MapControl;
        /// <summary>
        /// The "DragCanvas" part. Its size bounds the chooser's position and the zoom and clamping
        /// maths.
        /// </summary>
        private Canvas root;
        /// <summary>
        /// The "ListReys" chooser that lists the regions under a click when shapes overlap.
        /// </summary>
        private ListBox _listReys;

        /// <summary>
        /// The editor starts in View mode. Every change runs OnSelectedModePropertyChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedModeProperty =
            DependencyProperty.Register(
                "SelectedMode", typeof (MapEditorMode), typeof (MapEditor),
                new PropertyMetadata(MapEditorMode.View, OnSelectedModePropertyChanged));

        /// <summary>
        /// Any mode change ends polygon editing, drops the shape in progress and hides the chooser.
        /// Switching mode part way through drawing therefore discards the dots placed so far. Add
        /// and View also turn on map scrolling; other modes leave scrolling as it was.
        /// </summary>
        private static void OnSelectedModePropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var mapEditor = d as MapEditor;
            if (mapEditor == null) return;
            foreach (var region in mapEditor.EditablePolygons)
            {
                region.IsEditing = false;
            }
            mapEditor.ClearTemporaryShapes();
            if (e.NewValue != null)
            {
                if (mapEditor._listReys != null && mapEditor._listReys.Visibility == Visibility.Visible) mapEditor._listReys.Visibility = Visibility.Hidden;
                var newValue = (MapEditorMode) e.NewValue;
                switch (newValue)
                {
                    case MapEditorMode.Add:
                    case MapEditorMode.View:
                        if (mapEditor.MapControl != null) mapEditor.MapControl.EnableScrolling = true;
                        break;
                }
            }
        }

        public MapEditorMode SelectedMode
        {
            get { return (MapEditorMode) GetValue(SelectedModeProperty); }
            set { SetValue(SelectedModeProperty, value); }
        }

        /*Selected region shapes*/

        public static readonly DependencyProperty ElRegionsProperty =
            DependencyProperty.Register(
                "ElRegions",
                typeof (SwiftElObservableCollection<SwiftElRegion>),
                typeof (MapEditor),
                new PropertyMetadata(null,
                    OnElRegionsPropertyChanged));

        /// <summary>
        /// Moves the change subscription from the old collection to the new one and rebuilds
        /// EditablePolygons from it. A region whose Name is already used by an added polygon, or
        /// whose polygon equals one already added, is collected as a duplicate and removed from
        /// ElRegions after the loop. The removal waits because the loop is still enumerating that
        /// collection.
        /// </summary>
        private static void OnElRegionsPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var mapEditor = d as MapEditor;
            if (mapEditor == null) return;
            if (e.OldValue != null)
            {
                var oldValue = e.OldValue as SwiftElObservableCollection<SwiftElRegion>;
                // An old value of another type makes the method return before the new collection
                // is attached.
                if (oldValue == null) return;
                oldValue.CollectionChanged -= mapEditor.elRegionsCollection_CollectionChanged;
            }
            if (e.NewValue != null)
            {
                var newValue = e.NewValue as SwiftElObservableCollection<SwiftElRegion>;
                if (newValue == null) return;
                newValue.CollectionChanged += mapEditor.elRegionsCollection_CollectionChanged;
                // The reverse handler is detached while EditablePolygons is cleared. Otherwise the
                // reset would reach its default branch and clear the newly bound ElRegions.
                mapEditor.EditablePolygons.CollectionChanged -= mapEditor.Regions_CollectionChanged;
                mapEditor.EditablePolygons.Clear();
                // The handler is attached again before the adds, so each new polygon is checked
                // against ElRegions and, being found there, is not added a second time.
                mapEditor.EditablePolygons.CollectionChanged += mapEditor.Regions_CollectionChanged;

                if (newValue.Count() > 0)
                {
                    var duplicates = new List<SwiftElRegion>();
                    foreach (var region in newValue)
                    {
                        var elRegion = (SwiftElRegion) region;
                        var mapReg = elRegion.ToEditablePolygon(mapEditor);
                        if (mapEditor.EditablePolygons.Any(x => x.Name.Equals(elRegion.Name) || x.Equals(mapReg)))
                        {
                            duplicates.Add(elRegion);
                            continue;
                        }
                        mapEditor.EditablePolygons.Add(mapReg);
                    }
                    if (duplicates.Any())
                    {
                       
                        foreach (var duplicate in duplicates)
                        {
                            mapEditor.ElRegions.Remove(duplicate);    
                        }
                         
                    }
                }
            }
        }

        public SwiftElObservableCollection<SwiftElRegion> ElRegions
        {
            get { return (SwiftElObservableCollection<SwiftElRegion>) GetValue(ElRegionsProperty); }
            set { SetValue(ElRegionsProperty, value); }
        }

        /*Selected radial Regions*/

        public static readonly DependencyProperty ElRadialRegionsProperty =
            DependencyProperty.Register("ElRadialRegions", 
            typeof(ObservableCollection<SwiftElRadialRegion>),
            typeof(MapEditor),
            new PropertyMetadata(null, OnElRadialRegionsPropertyChanged));

        public ObservableCollection<SwiftElRadialRegion> ElRadialRegions
        {
            get { return
                (ObservableCollection<SwiftElRadialRegion>)GetValue(ElRadialRegionsProperty); }
            set { SetValue(ElRadialRegionsProperty, value); }
        }

        /// <summary>
        /// Builds ellipses for the radial regions present when the property is set, skipping names
        /// already shown. Before the template is applied (no MapControl), each region is used as it
        /// is. Otherwise, a copy is used with its CenterPoint moved down by the radius in latitude
        /// and right by it in longitude, while the bound region keeps its own centre. Regions added
        /// to the collection afterwards are not picked up here.
        /// </summary>
        private static void OnElRadialRegionsPropertyChanged(DependencyObject d,
           DependencyPropertyChangedEventArgs e)
        {
            var mapEditor = d as MapEditor;
            if (mapEditor == null) return;
            if (e.OldValue != null)
            {
                var oldValue = e.OldValue as ObservableCollection<SwiftElRadialRegion>;
                if (oldValue == null) return;
                oldValue.CollectionChanged -= mapEditor.elRegionsCollection_CollectionChanged;
            }
            if (e.NewValue != null)
            {
                var newValue = e.NewValue as ObservableCollection<SwiftElRadialRegion>;
                if (newValue == null) return;
                if (newValue.Count() > 0)
                {
                    foreach (var elRegion in newValue)
                    {
                        // A radius above 1000 is divided by 1000 in the bound region itself; for
                        // example, 2500 becomes 2.5.
                        if (elRegion.Radius > 1000)
                        {
                            elRegion.Radius = elRegion.Radius/1000;
                        }
                        if (mapEditor.MapControl == null)
                        {
                            if (
                                !mapEditor.EditableEllipses.Any(
                                    x => x.Name.Equals(
                                        elRegion.Name)))
                            {
                                mapEditor.EditableEllipses.Add(new EditableEllipse(mapEditor, elRegion)); 
                            }
                            continue;
                        }
                        var layer = mapEditor.MapControl.Layers[1] as VectorLayer;
                        if (layer != null)
                        {
                            var radiusSize = new Size(
                                elRegion.Radius, elRegion.Radius);
                            radiusSize = layer.KilometersToGeoSize(
                                new GeoPoint(
                                    elRegion.CenterPoint.Latitude,
                                    elRegion.CenterPoint.Longitude), radiusSize);
                            if (
                                !mapEditor.EditableEllipses.Any(
                                    x => x.Name.Equals(
                                        elRegion.Name)))
                            {
                                var shiftedRegion = new SwiftElRadialRegion(elRegion);
                                shiftedRegion.CenterPoint =
                                            new SwiftGeoPoint(
                                                elRegion.CenterPoint.Latitude - radiusSize.Height,
                                                elRegion.CenterPoint.Longitude + radiusSize.Width);
                                mapEditor.EditableEllipses.Add(new EditableEllipse(mapEditor, shiftedRegion));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads polygon placemarks from a KML 2.2 file, with DTD processing prohibited and no XML
        /// resolver. Only placemarks with an outerBoundaryIs element and a non-empty coordinates
        /// element are read, and a region is kept only if it has at least two points. Any exception
        /// shows a message box and returns null; a file with no matching placemarks returns an
        /// empty list.
        /// </summary>
        public static List<IFigure> ReadKML(string filePath)
        {
            try
            {
                var settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null,
                    IgnoreWhitespace = true
                };
                XDocument document;
                using (var reader = XmlReader.Create(filePath, settings))
                {
                    document = XDocument.Load(reader);
                }
                if (document != null)
                {
                    List<IFigure> figures = new List<IFigure>();
                    XNamespace xmlns =
                        (XNamespace)"http://www.opengis.net/kml/2.2";
                    var placeElement = document.Descendants(xmlns + "Placemark");
                    if (placeElement.Any())
                    {
                        foreach (XElement placemark in placeElement)
                        {
                            var name = placemark.Descendants(xmlns + "name").FirstOrDefault();
                            var outerBoundElement = placemark.Descendants(xmlns + "outerBoundaryIs").FirstOrDefault();
                            if (outerBoundElement != null)
                            {
                                // The first coordinates element anywhere under the placemark is
                                // taken, searched from the placemark rather than from the outer
                                // boundary.
                                var coordinateElement = placemark.Descendants(xmlns + "coordinates").FirstOrDefault();
                                if (coordinateElement != null && !string.IsNullOrEmpty(coordinateElement.Value))
                                {
                                    // Coordinates are split on spaces only. Line breaks and tabs
                                    // stay inside the tokens for SplitPointKLMToMap to deal with.
                                    var resultString = coordinateElement.Value.Split(' ');
                                    if (resultString.Count() > 0)
                                    {
                                        Region region = new Region();
                                        var figureList = SplitPointKLMToMap(region, resultString);
                                        if (figureList != null && figureList.Count() > 1)
                                        {
                                            region.Set(figureList);
                                            figures.Add(region);
                                            if (name != null && !string.IsNullOrEmpty(name.Value))
                                            {
                                                // A placemark without a non-empty name keeps the
                                                // Region's own Name, and OpenKML then matches it
                                                // against the existing hidden names.
                                                region.Name = name.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return figures;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot open file. File is inccorect.");
            }
            return null;
        }

        /// <summary>
        /// Parses space-separated "lon,lat,0" triples into GeoPoints. Only tokens with at least two
        /// values are kept, and any altitude after the latitude is dropped.
        /// </summary>
        private static List<GeoPoint> SplitPointKLMToMap(IFigure road, string[] resultString)
        {
            List<GeoPoint> points = new List<GeoPoint>();

            // Each token keeps only its first two values, longitude and latitude; any altitude is
            // dropped.
            var coordinates = resultString.Where(x => x.Split(',').Length >= 2).Select(x => string.Join(",", x.Split(',').Take(2))).ToArray();
            // Flattening gives alternating longitude and latitude values. For example,
            // "12.5,41.9,0 13.1,42.0,0" becomes 12.5, 41.9, 13.1, 42.0, and then the points (lon
            // 12.5, lat 41.9) and (lon 13.1, lat 42.0).
            coordinates =
                    coordinates.SelectMany(x => x.Split(',')).ToArray();
            // NumberStyles.Any includes AllowCurrencySymbol, under which parsing accepts the
            // currency decimal separator. Setting that separator to "." lets "12.5" parse even in
            // cultures that use a comma.
            CultureInfo provider = (CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            provider.NumberFormat.CurrencyDecimalSeparator = ".";
            for (int j = 0; j < coordinates.Length; j += 2)
            {
                GeoPoint geoPoint = new GeoPoint();

                // When a token holds tabs, only the text after the last tab is parsed; for
                // example, "\n\t\t12.5" yields "12.5". A parse failure throws and is caught by
                // ReadKML.
                geoPoint.Longitude = double.Parse(coordinates[j].Split('\t').Length > 1 ? coordinates[j].Split('\t').Last() : coordinates[j], System.Globalization.NumberStyles.Any, provider);

                // A trailing value without a partner sets only the longitude.
                if (j + 1 < coordinates.Length)
                {
                    var tempStr = coordinates[j + 1].Split('\t').Length > 1 ? coordinates[j + 1].Split('\t').Last() : coordinates[j + 1];
                    if (!string.IsNullOrEmpty(tempStr))
                        geoPoint.Latitude = double.Parse(tempStr, System.Globalization.NumberStyles.Any, provider);
                }
                points.Add(geoPoint);
            }
            return points;
        }

        /// <summary>
        /// Clears the polygon list's selection; its SelectionChanged handler returns at once on the
        /// null item.
        /// </summary>
        public void ResetSelectListRegion()
        {
            _listOfRegions.SelectedItem = null;
            _listOfRegions.SelectedIndex = -1;
        }

        /// <summary>
        /// Clears the radial list's selection; its SelectionChanged handler returns at once on the
        /// null item.
        /// </summary>
        public void ResetSelectListRadialRegion()
        {
            _listOfRadialRegions.SelectedItem = null;
            _listOfRadialRegions.SelectedIndex = -1;
        }

        /// <summary>
        /// Selects the ellipse's row in the radial list while editFormMap is raised, so the list
        /// handler does not zoom or rewrite the text boxes. Nothing is selected if the row's
        /// container has not been generated. editFormMap is left false afterwards, whatever it was
        /// before.
        /// </summary>
        internal void SeletListBoxItem(EditableEllipse item)
        {
            /*Selecting selected radial region for list box*/
            if (_listOfRadialRegions != null)
            {
                editFormMap = true;
                var _item =
                    (ListBoxItem) _listOfRadialRegions.ItemContainerGenerator.ContainerFromItem(item);
                if (_item != null) _item.IsSelected = true;
            }
            editFormMap = false;
        }

        /// <summary>
        /// Selects the polygon's row in the region list while editFormMap is raised, so the list
        /// handler does not zoom or change edit state. Nothing is selected if the row's container
        /// has not been generated. editFormMap is left false afterwards.
        /// </summary>
        internal void SeletListBoxItem(EditablePolygon item)
        {
            /*Selecting selected region for list box*/
            if (_listOfRegions != null)
            {
                editFormMap = true;
                var _item =
                    (ListBoxItem) _listOfRegions.ItemContainerGenerator.ContainerFromItem(item);
                if (_item != null) _item.IsSelected = true;
            }
            editFormMap = false;
        }

        /// <summary>
        /// Converts the pointer position, relative to the MapControl, through the first layer.
        /// MapControl must already be set.
        /// </summary>
        internal GeoPoint GetGeoPoint(MouseEventArgs args)
        {
            return MapControl.Layers[0].ScreenToGeoPoint(args.GetPosition(MapControl));
        }

        /// <summary>
        /// Turns the phantom dots into a new region when Add mode has more than two of them. For
        /// example, three clicks and then a right click give a triangle, while two clicks are
        /// discarded. In AddPoint mode, or with too few dots, the phantoms are dropped. Either way
        /// the mode returns to View. Outside the drawing modes, this first ends the edit of the
        /// first polygon being edited.
        /// </summary>
        internal void DrawNewRegionFromFantomObjects()
        {
            if (SelectedMode != MapEditorMode.AddPoint && SelectedMode != MapEditorMode.Add)
            {
                if (EditablePolygons.Any(x => x.IsEditing))
                {
                    EditablePolygons.Where(x => x.IsEditing).First().IsEditing = false;
                }
            }
            if (FantomDots.Count <= 2 || SelectedMode == MapEditorMode.AddPoint)
            {
                ClearTemporaryShapes();
                SelectedMode = MapEditorMode.View;
                return;
            }
            // Both names are built before the region is added, so they are checked against the
            // current polygons.
            var newRegion = new SwiftElRegion();
            newRegion.Name = GetDefaultName();
            newRegion.NameHiddenForUser = GetDefaultNameHidden();
            foreach (var geoPoint in FantomDots)
            {
                // Each dot's GetY and GetX values become the vertex's latitude and longitude.
                newRegion.GeoPoints.Add(new SwiftGeoPoint(geoPoint.Location.GetY(), geoPoint.Location.GetX()));
            }
            ClearTemporaryShapes();
            // Adding to ElRegions makes elRegionsCollection_CollectionChanged create the on-map
            // polygon.
            ElRegions.Add(newRegion);
            SelectedMode = MapEditorMode.View;
        }

        /// <summary>
        /// Ends editing on every polygon; ellipses keep their edit state.
        /// </summary>
        internal void TurnOffAllRegionsEdition()
        {
            foreach (var editablePolygon in EditablePolygons)
            {
                editablePolygon.IsEditing = false;
            }
        }
    }
}
