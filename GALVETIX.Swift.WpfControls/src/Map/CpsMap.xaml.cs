/*
 * Hosts a WPF map editor for the geographic regions stored in a SwiftElConfiguration: polygonal
 * regions built from clicked vertices, and radial regions defined by a centre and a radius capped
 * by maxRegionRadius. Regions flow from the configuration into DrawRegions figures on the map, and
 * the data grid rows are rebuilt from those figures rather than read from the configuration
 * directly. MapMode drives a small state machine: Normal for selecting, DrawingPolygonal and
 * DrawingEllipse for drawing or editing, and two CopyMove modes in which a shape follows the mouse
 * until a click or Enter commits it. Every drawn or edited shape is committed through
 * finalOkDrawRegionMethod, which checks the name, size and overlap before it writes the
 * configuration and renames rule references. A 200 ms DispatcherTimer, plus thread-pool delays
 * posted back to the dispatcher, time the grid refresh, the zoom sync and the separation of single
 * clicks from double clicks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Common.Objects;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Interfaces;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Config;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.WpfControls.Controls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;
using GALVETIX.Swift.WpfControls.Rule;
using GALVETIX.Swift.WpfControls.WpfCommands;
using Point = System.Windows.Point;

using Extensions = GALVETIX.Swift.WpfControls.ExtensionMethods.Extensions;

namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// Configuration control. Geopoint roaming regions.
    /// </summary>
    public partial class CpsMap : UserControl, INotifyPropertyChanged
    {
        #region Non-published constants

        /// <summary>
        /// Maximal radius for SL drive.
        /// </summary>
        private const double maxRegionRadius = 65; //65 km

        #endregion Non-published constants

        #region Non-published fields

        /// <summary>
        /// Minimal zoom for map.
        /// </summary>
        private int m_minZoom = 3;

        /// <summary>
        /// Maximal zoom for map.
        /// </summary>
        private int m_maxZoom = 20;

        /// <summary>
        /// Regions drawing on map.
        /// </summary>
        private DrawRegions m_regionsOnMap;

        /// <summary>
        /// Regions drawing on map. The special layer for drawing selected regions.
        /// </summary>
        private DrawRegions m_selectedRegion;

        /// <summary>
        /// Container with points for polygon regions.
        /// </summary>
        private CustomLocations m_customLocations;

        /// <summary>
        /// Container with points for polygon central point.
        /// </summary>
        private CustomLocations m_centerPolygon;

        /// <summary>
        /// This dispatcher object offers a timer functionality related to the dispatcher at a specified priority.
        /// </summary>
        private DispatcherTimer m_timer;

        /// <summary>
        /// Regions list container.
        /// </summary>
        private ListContainer m_regionsListContainer = new ListContainer();

        /// <summary>
        /// The region name for select in datagrid.
        /// </summary>
        private string m_regionNameForSelectInDatagrid;

        /// <summary>
        /// Apply filter request date.
        /// </summary>
        private DateTime m_applyFilterRequestDate = DateTime.MinValue;

        /// <summary>
        /// Region to edit.
        /// </summary>
        private CpsRegion m_editingRegion;

        /// <summary>
        /// Editing points.
        /// </summary>
        private List<GeoPoint> m_editingPoints = new List<GeoPoint>();

        //mouse events

        /// <summary>
        /// The mouse down point when move.
        /// </summary>
        private GeoPoint m_mouseDownPointWhenMove;

        /// <summary>
        /// The move point mode.
        /// </summary>
        private EnumMovePointMode m_movePointMode;

        /// <summary>
        /// The mouse radial region first click date.
        /// </summary>
        private DateTime m_radialRegionFirstClickDate = DateTime.MinValue;

        /// <summary>
        /// The last mouse position.
        /// </summary>
        private GeoPoint m_lastMousePosition;

        /// <summary>
        /// The last added point.
        /// </summary>
        private GeoPoint m_lastAddedPoint;

        /// <summary>
        /// The central point for radial region.
        /// </summary>
        private GeoPoint m_lastCentralPoint;

        /// <summary>
        /// The previous central point for radial region.
        /// </summary>
        private GeoPoint m_prevCentralPoint;

        /// <summary>
        /// he mouse down map location.
        /// </summary>
        private GeoPoint m_mouseDownMapLocation = new GeoPoint(0, 0);

        /// <summary>
        /// The mouse down map zoom.
        /// </summary>
        private int m_mouseDownMapZoom = -1;

        /// <summary>
        /// The mouse down date.
        /// </summary>
        private DateTime m_mouseDownDate = DateTime.MinValue;

        /// <summary>
        /// The allow set radial region by central click.
        /// </summary>
        private bool m_allowSetRadialRegionByCentralClick;

        /// <summary>
        /// The last double click date.
        /// </summary>
        private DateTime m_lastDoubleClick = DateTime.MinValue;

        /// <summary>
        /// The mouse down tile point.
        /// </summary>
        private TilePointInt m_mouseDownTilePoint = new TilePointInt(0, 0);

        /// <summary>
        /// The mouse down polygon state.
        /// </summary>
        private Dictionary<Guid, PointDetails> m_mouseDownPolygonState =
            new Dictionary<Guid, PointDetails>();

        /// <summary>
        /// The last data grid activity date.
        /// </summary>
        private DateTime m_lastDataGridActivity = DateTime.MinValue;

        /// <summary>
        /// The last added point date.
        /// </summary>
        private DateTime m_lastAddedPointDate = DateTime.MinValue;

        /// <summary>
        /// The regions list before edit.
        /// </summary>
        private List<CpsRegion> m_regionsListBeforeEdit = new List<CpsRegion>();

        /// <summary>
        /// The region for copy.
        /// </summary>
        private CpsRegion m_regionForCopy;

        /// <summary>
        /// true when the control loaded.
        /// </summary>
        private bool m_isLoaded;

        /// <summary>
        /// The host window.
        /// </summary>
        private Window m_hostWindow;

        /// <summary>
        /// The key bind control with key 'C'.
        /// </summary>
        private KeyBinding m_KeyBindCtrlC;

        /// <summary>
        /// The key bind control with key 'V'.
        /// </summary>
        private KeyBinding m_KeyBindCtrlV;

        /// <summary>
        /// The key bind control with key 'Esc'.
        /// </summary>
        private KeyBinding m_KeyBindEsc;

        /// <summary>
        /// The key bind control with key 'Delete'.
        /// </summary>
        private KeyBinding m_KeyBindDelete;

        /// <summary>
        /// The key bind control with key 'Enter'.
        /// </summary>
        private KeyBinding m_KeyBindEnter;

        /// <summary>
        /// The allow work all is checked event.
        /// </summary>
        private bool m_allowWorkAllIsChecked = true;

        #endregion Non-published fields

        #region Dependency properties

        /// <summary>
        /// Defaults to Yes. IsEnabledFeatureChange adds Module to ElConfiguration.Modules or
        /// removes it whenever the value changes, so Module must already hold the right module
        /// before this property is set to a new value.
        /// </summary>
        public static readonly DependencyProperty IsEnabledFeatureProperty =
            DependencyProperty.Register("IsEnabledFeature", typeof(EnumYesNo), typeof(CpsMap),
                new UIPropertyMetadata(EnumYesNo.Yes, IsEnabledFeatureChange));

        /// <summary>
        /// Holds the regions-core module that CpsMap_Loaded finds in ElConfiguration or creates for
        /// it; isEnabledChanged attaches it to the configuration or detaches it according to
        /// IsEnabledFeature.
        /// </summary>
        public static readonly DependencyProperty ModuleProperty =
            DependencyProperty.Register("Module", typeof(SwiftElRegionsCoreModule), typeof(CpsMap));

        /// <summary>
        /// Must be set before Loaded, like MapConfig. If either is null the map is hidden and
        /// ErrorText names the missing property.
        /// </summary>
        public static readonly DependencyProperty ElConfigurationProperty =
            DependencyProperty.Register("ElConfiguration", typeof(SwiftElConfiguration), typeof(CpsMap));

        public static readonly DependencyProperty MapConfigProperty =
            DependencyProperty.Register("MapConfig", typeof(MapConfiguration), typeof(CpsMap));

        /// <summary>
        /// Bound to the region name box. finalOkDrawRegionMethod may replace it with a generated
        /// unique name before saving.
        /// </summary>
        public static readonly DependencyProperty RegionNameTextProperty =
            DependencyProperty.Register("RegionNameText", typeof(string), typeof(CpsMap));

        /// <summary>
        /// Radius of the circle being drawn. It is kept apart from tbRadius.ValueFloat, so
        /// applyNewRadius can detect a typed change by comparing the two values.
        /// </summary>
        public static readonly DependencyProperty RegionRadiusProperty =
            DependencyProperty.Register("RegionRadius", typeof(double), typeof(CpsMap));

        /// <summary>
        /// Substring filter for the grid. filterChangedMethod only schedules a refresh, and
        /// timer_Tick carries it out.
        /// </summary>
        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register("FilterText", typeof(string), typeof(CpsMap));

        /// <summary>
        /// Selects the branch that each mouse handler, key handler and command takes; it returns to
        /// Normal whenever drawing ends.
        /// </summary>
        public static readonly DependencyProperty MapModeProperty =
            DependencyProperty.Register("MapMode", typeof(EnumMapMode), typeof(CpsMap));

        /// <summary>
        /// Rows shown in the grid. fillRegionsListAccordingFilter clears and refills this same
        /// collection instead of replacing it.
        /// </summary>
        public static readonly DependencyProperty RegionsListProperty =
            DependencyProperty.Register("RegionsList", typeof(ObservableCollection<CpsRegionDatagridWrapper>), typeof(CpsMap));

        /// <summary>
        /// setNewSelectedRecord runs on every change and highlights the region on the map; it also
        /// accepts a bare CpsRegion as the new value.
        /// </summary>
        public static readonly DependencyProperty DatagridSelectedRegionProperty =
            DependencyProperty.Register("DatagridSelectedRegion", typeof(CpsRegionDatagridWrapper), typeof(CpsMap),
                new UIPropertyMetadata(setNewSelectedRecord));

        /// <summary>
        /// Tri-state header checkbox, as computed by calculateIntegralAllIsCheckedValue: true when
        /// all rows are checked, false when none are, and null when the rows are mixed or the grid
        /// is empty.
        /// </summary>
        public static readonly DependencyProperty AllIsCheckedProperty =
            DependencyProperty.Register("AllIsChecked", typeof(bool?), typeof(CpsMap));

        public static readonly DependencyProperty IsActiveDeleteBtnProperty =
            DependencyProperty.Register("IsActiveDeleteBtn", typeof(bool), typeof(CpsMap));

        public static readonly DependencyProperty IsMinimizedPanelProperty =
            DependencyProperty.Register("IsMinimizedPanel", typeof(bool), typeof(CpsMap));

        public static readonly DependencyProperty IsMinimMicroPanelProperty =
            DependencyProperty.Register("IsMinimMicroPanel", typeof(bool), typeof(CpsMap));

        /// <summary>
        /// Defaults to 1. setZoomStaticMethod pushes each new value to the map and to the zoom
        /// slider, and timer_Tick copies the map's zoom back here on every tick, so the two stay in
        /// step.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof(int), typeof(CpsMap),
                new UIPropertyMetadata(1, setZoomStaticMethod));

        /// <summary>
        /// Shown in place of the map when CpsMap_Loaded finds MapConfig or ElConfiguration missing;
        /// ErrorText then carries the name of the missing property.
        /// </summary>
        public static readonly DependencyProperty ErrorTextVisibilityProperty =
            DependencyProperty.Register("ErrorTextVisibility", typeof(System.Windows.Visibility), typeof(CpsMap));

        public static readonly DependencyProperty ErrorTextProperty =
            DependencyProperty.Register("ErrorText", typeof(string), typeof(CpsMap));

        #endregion Dependency properties

        #region  Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CpsMap"/> class. 
        /// Configuration control. Geopoint roaming regions.
        /// </summary>
        public CpsMap()
        {
            // InitializeComponent must run first, because the handlers hooked below refer to named
            // elements such as tbRadius.
            InitializeComponent();
            // Setting IsMinimizedPanel to false also sets IsMinimMicroPanel to true through the
            // paired setters, because the micro flag starts out false and therefore equals the
            // value being set.
            IsMinimizedPanel = false;
            MapMode = EnumMapMode.Normal;

            //init commands

            OpenMapConfigCommand = new SimpleCommand(openMapConfigMethod);
            // All commands are created before DataContext is set at the end, so bindings that
            // resolve against this control find them already assigned.
            StartDrawPolygonRegCommand = new SimpleCommand(startDrawPolygonRegMethod);
            StartDrawRadialRegCommand = new SimpleCommand(startDrawRadialRegMethod);
            CancelDrawRegionCommand = new SimpleCommand(cancelDrawRegionMethod);
            FinalOkDrawRegionCommand = new SimpleCommand(finalOkDrawRegionMethod);
            AllCheckClickCommand = new SimpleCommand(allCheckClickMethod);
            DeleteRegionsCommand = new SimpleCommand(deleteRegionsMethod);
            MinimizePanelCommand = new SimpleCommand(minimizePanelMethod);
            MaximizePanelCommand = new SimpleCommand(maximizePanelMethod);
            EditRegionCommand = new SimpleCommand(startEditRegionMethod);
            KeyCtrlC_Command = new SimpleCommandWithParameter(KeyCtrlC_Method);
            KeyCtrlV_Command = new SimpleCommandWithParameter(KeyCtrlV_Method);
            KeyEsc_Command = new SimpleCommandWithParameter(KeyEsc_Method);
            KeyDelete_Command = new SimpleCommandWithParameter(KeyDelete_Method);
            KeyEnter_Command = new SimpleCommandWithParameter(KeyEnter_Method);
            RegionNameChangedCommand = new SimpleCommandWithParameter(regionNameChangedMethod);
            RadiusChangedCommand = new SimpleCommandWithParameter(radiusChangedMethod);
            FilterChangedCommand = new SimpleCommandWithParameter(filterChangedMethod);

            // Loaded and Unloaded can each fire more than once for the same instance.
            // CpsMap_Loaded separates the one-time setup from the restart needed after each
            // Unloaded.
            Loaded += CpsMap_Loaded;
            Unloaded += CpsMap_Unloaded;
            // Each text change in the radius box is applied through a delayed call to
            // applyNewRadius, not inside the event itself.
            tbRadius.TextChanged += TbRadius_TextChanged;

            // The dependency property has no default collection, so one is created here. Calling
            // Clear on the new collection leaves it empty either way.
            if (RegionsList == null)
            {
                RegionsList = new ObservableCollection<CpsRegionDatagridWrapper>();
            }
            RegionsList.Clear();

            //befor mapcontrol.Init
            DataContext = this;
        }

        #endregion Constructors

        #region Overriden events

        /// <summary>
        /// Processing the Loaded event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CpsMap_Loaded(object sender, RoutedEventArgs e)
        {
            // When GALVETIX.Common.Base.IsDebugMode is false, the plain-text radial import button
            // is collapsed, so only the KML import stays available.
            if (!GALVETIX.Common.Base.IsDebugMode)
            {
                btnImportFromText.Visibility = System.Windows.Visibility.Collapsed;
            }

            // A repeated Loaded after an Unloaded only restarts what CpsMap_Unloaded stopped: the
            // timer and the key bindings on the host window. The layers, the map mouse handlers
            // and the module lookup from the first load are kept.
            if (m_isLoaded)
            {
                startTimer();
                bindKeyPressCommands();
                return;
            }

            // When a configuration is missing, the map is hidden and no layers, mouse handlers,
            // timer or key bindings are set up. m_isLoaded is still set at the end, so any later
            // Loaded event takes the restart path above.
            if (MapConfig == null)
            {
                ErrorTextVisibility = Visibility.Visible;
                ErrorText = string.Format("The property '{0}' is null", nameof(MapConfig));
                MapCntrl.Visibility = Visibility.Hidden;
            }
            else if (ElConfiguration == null)
            {
                ErrorTextVisibility = Visibility.Visible;
                ErrorText = string.Format("The property '{0}' is null", nameof(ElConfiguration));
                MapCntrl.Visibility = Visibility.Hidden;
            }
            else
            {
                // An empty MapOptions is created when none exists, so the map control receives a
                // configuration that has options.
                if (MapConfig.Options == null)
                {
                    MapConfig.Options = new MapOptions();
                }

                MapCntrl.Visibility = Visibility.Visible;
                ErrorTextVisibility = Visibility.Hidden;
                ErrorText = string.Empty;

                MapCntrl.Map.CreatePersonalConfig();
                MapCntrl.Map.MapConfig = MapConfig;

                // Four layers share the map. m_regionsOnMap holds all saved figures and also the
                // working points or circle of the shape being drawn. m_selectedRegion highlights a
                // selected polygon. m_customLocations holds the draggable vertex or radius
                // handles. m_centerPolygon holds at most one handle, which is used to move a whole
                // polygon.
                m_customLocations = new CustomLocations();
                m_centerPolygon = new CustomLocations();
                m_centerPolygon.PointColor = createColor("#FFFA9205");
                m_regionsOnMap = new DrawRegions(move);
                m_selectedRegion = new DrawRegions(move);
                m_selectedRegion.UseSelectedColorForAll = true;

                MapCntrl.Map.AddCustomContent(m_selectedRegion);
                MapCntrl.Map.AddCustomContent(m_regionsOnMap);
                MapCntrl.Map.AddCustomContent(m_customLocations);
                MapCntrl.Map.AddCustomContent(m_centerPolygon);

                // The first view fits the super region of all loaded regions. With no regions it
                // falls back to zoom 3 at position (20, -15).
                List<CpsRegion> regionList = loadRegionsToMap();
                if (regionList.Count > 0)
                {
                    CpsRegion sregion = CpsRegion.GetSuperRegion(regionList);
                    MapCntrl.Map.ZoomToGeoRegion(sregion.Points);
                }
                else
                {
                    MapCntrl.Map.Zoom = 3;
                    MapCntrl.Map.SetPosition(20, -15);
                }

                // The minimum zoom is forced to 3, and both limits are cached in fields.
                // stopChangeZoom overwrites the environment limits, and allowChangeZoom restores
                // them from these cached values.
                MapCntrl.Map.Environment.MinZoom = 3;
                m_minZoom = MapCntrl.Map.Environment.MinZoom;
                m_maxZoom = MapCntrl.Map.Environment.MaxZoom;

                MapCntrl.Map.Invalidate();

                // Fills the grid from the figures just created. The ListChanged handler is
                // detached before it is attached so it is never registered twice, and
                // ListChangedThrowEvent then computes the header checkbox and delete button state
                // once.
                applyFilterToDataGrid();

                m_regionsListContainer.ListChanged -= regionsListContainer_ListChanged;
                m_regionsListContainer.ListChanged += regionsListContainer_ListChanged;
                m_regionsListContainer.ListChangedThrowEvent();

                // The map mouse handlers are attached only here, on the first successful load.
                // CpsMap_Unloaded does not detach them, which is why the restart path above does
                // not attach them again.
                MapCntrl.PreviewMouseDown += MapControl_PreviewMouseDown;
                MapCntrl.PreviewMouseLeftButtonUp += MapControl_PreviewMouseLeftButtonUp;
                MapCntrl.PreviewMouseRightButtonUp += MapControl_PreviewMouseRightButtonUp;
                MapCntrl.MouseDoubleClick += MapControl_MouseDoubleClick;
                MapCntrl.MouseMove += mapControl_MouseMove;

                startTimer();
                bindKeyPressCommands();
            }

            // Without an ElConfiguration, the enable checkbox is disabled and Module is cleared.
            // isEnabledChanged ignores the resulting IsEnabledFeature change because it checks
            // ElConfiguration first.
            if (ElConfiguration == null)
            {
                isEnabledBox.IsEnabled = false;
                IsEnabledFeature = EnumYesNo.No;
                Module = null;
            }
            else
            {
                isEnabledBox.IsEnabled = true;
                // The module is found by its TypeName "RegionsCore". Module is assigned before
                // IsEnabledFeature because a change to IsEnabledFeature runs isEnabledChanged
                // against the current Module. When no module exists, a new one is created and kept
                // out of the configuration by setting the feature to No.
                Module = (SwiftElRegionsCoreModule)ElConfiguration.Modules.FirstOrDefault(m => { return m.TypeName == "RegionsCore"; });
                if (Module == null)
                {
                    Module = new SwiftElRegionsCoreModule();
                    IsEnabledFeature = EnumYesNo.No;
                }
                else
                {
                    IsEnabledFeature = EnumYesNo.Yes;
                }
            }
            m_isLoaded = true;
        }

        /// <summary>
        /// Processing the UnLoaded event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CpsMap_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops the timer and removes the key bindings from the host window, so the keys no
            // longer act on this control while it is out of the visual tree. CpsMap_Loaded
            // restores both.
            stopTimer();
            unbindKeyPressCommands();
        }

        #endregion Overriden events

        #region Methods

        /// <summary>
        /// Gets the regions from el configuration.
        /// </summary>
        /// <param name="currentRegionName">Current name of the region.</param>
        /// <returns></returns>
        private List<CpsRegion> getAllRegionsFromConfig(string currentRegionName = null)
        {
            // Builds new CpsRegion objects for every polygonal region, then for every radial
            // region. A non-empty currentRegionName leaves out regions whose name matches it while
            // ignoring case, so a region being edited is not tested for overlap with its own saved
            // copy. Example: while "Lake" is edited, both "Lake" and "lake" are left out.
            List<CpsRegion> regionList = new List<CpsRegion>();
            foreach (SwiftElPolygonalRegion region in ElConfiguration.PolygonalRegions)
            {
                if (string.IsNullOrEmpty(currentRegionName) || string.Compare(region.Name, currentRegionName, true) != 0)
                {
                    regionList.Add(CpsRegion.CreateRegion(region));
                }
            }
            foreach (SwiftElRadialRegion region in ElConfiguration.RadialRegions)
            {
                if (string.IsNullOrEmpty(currentRegionName) || string.Compare(region.Name, currentRegionName, true) != 0)
                {
                    regionList.Add(CpsRegion.CreateRegion(region));
                }
            }

            return regionList;
        }

        /// <summary>
        /// Loads the regions to map.
        /// </summary>
        /// <returns>List of loaded regoions.</returns>
        private List<CpsRegion> loadRegionsToMap()
        {
            // Rebuilds all map figures from the configuration, using m_regionsOnMap as a builder:
            // for each region its working points or radial centre are set and then turned into a
            // named figure. Radial regions without points are skipped. The final ClearPoints
            // leaves no working shape behind, so any shape that was being drawn is gone from the
            // map afterwards.
            List<CpsRegion> regionList = getAllRegionsFromConfig();

            m_regionsOnMap.ClearAll();
            foreach (CpsRegion region in regionList)
            {
                m_regionsOnMap.ClearPoints();
                if (region.IsRadial && region.Points.Count > 0)
                {
                    m_regionsOnMap.SetCenterRadialRegion(region.Points[0], region.Radius);
                    m_regionsOnMap.CreateRadialRegion(region.Name, region.Radius);
                }
                else if (region.IsRadial == false)
                {
                    foreach (GeoPoint point in region.Points)
                    {
                        m_regionsOnMap.AddPoint(point);
                    }
                    m_regionsOnMap.CreatePolygonRegion(region.Name);
                }
            }
            m_regionsOnMap.ClearPoints();

            return regionList;
        }

        /// <summary>
        /// Dependency property callback for IsEnabledFeature. ConvertHelper.ConvertToBool turns the
        /// new EnumYesNo value into a bool, which is passed to isEnabledChanged.
        /// </summary>
        private static void IsEnabledFeatureChange(
            DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            CpsMap c = o as CpsMap;
            if (c != null)
            {
                bool value = ConvertHelper.ConvertToBool(e.NewValue);
                c.isEnabledChanged(value);
            }
        }

        /// <summary>
        /// Keeps ElConfiguration.Modules in line with the flag: true adds Module if it is not
        /// already present, and false removes it if it is. The Contains checks mean repeated calls
        /// never add the module twice. Nothing happens without an ElConfiguration.
        /// </summary>
        private void isEnabledChanged(bool newValue)
        {
            if (ElConfiguration != null)
            {
                if (newValue)
                {
                    if (!ElConfiguration.Modules.Contains(Module))
                    {
                        ElConfiguration.Modules.Add(Module);
                    }
                }
                else
                {
                    if (ElConfiguration.Modules.Contains(Module))
                    {
                        ElConfiguration.Modules.Remove(Module);
                    }
                }
            }
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        public SwiftElRegionsCoreModule Module
        {
            get { return (SwiftElRegionsCoreModule)GetValue(ModuleProperty); }
            set
            {
                // Like most setters here, SetValue is followed by onPropertyChanged, so
                // INotifyPropertyChanged listeners also see the change. MapConfig,
                // ElConfiguration, RegionRadius and FilterText set only the dependency property.
                SetValue(ModuleProperty, value);
                onPropertyChanged("Module");
            }
        }

        /// <summary>
        /// Gets or sets the is enabled feature.
        /// </summary>
        public EnumYesNo IsEnabledFeature
        {
            get { return (EnumYesNo)GetValue(IsEnabledFeatureProperty); }
            set
            {
                SetValue(IsEnabledFeatureProperty, value);
                onPropertyChanged("IsEnabledFeature");
            }
        }

        /// <summary>
        /// Gets or sets the map config.
        /// </summary>
        public MapConfiguration MapConfig
        {
            get { return (MapConfiguration)GetValue(MapConfigProperty); }
            set { SetValue(MapConfigProperty, value); }
        }

        /// <summary>
        /// Gets or sets the el configuration.
        /// </summary>
        public SwiftElConfiguration ElConfiguration
        {
            get { return (SwiftElConfiguration)GetValue(ElConfigurationProperty); }
            set { SetValue(ElConfigurationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected name of the region.
        /// </summary>
        /// <value>The name of the region.</value>
        public string RegionNameText
        {
            get { return (string)GetValue(RegionNameTextProperty); }
            set
            {
                SetValue(RegionNameTextProperty, value);
                onPropertyChanged("RegionNameText");
            }
        }

        /// <summary>
        /// Gets or sets the region radius.
        /// </summary>
        public double RegionRadius
        {
            get { return (double)GetValue(RegionRadiusProperty); }
            set { SetValue(RegionRadiusProperty, value); }
        }

        /// <summary>
        /// Gets or sets the filter text.
        /// </summary>
        public string FilterText
        {
            get { return (string)GetValue(FilterTextProperty); }
            set
            {
                SetValue(FilterTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the map mode.
        /// </summary>
        public EnumMapMode MapMode
        {
            get { return (EnumMapMode)GetValue(MapModeProperty); }
            set
            {
                SetValue(MapModeProperty, value);
                onPropertyChanged("MapMode");
            }
        }

        /// <summary>
        /// Gets or sets the list of regions.
        /// </summary>
        /// <value>The regions collection.</value>
        public ObservableCollection<CpsRegionDatagridWrapper> RegionsList
        {
            get { return (ObservableCollection<CpsRegionDatagridWrapper>)GetValue(RegionsListProperty); }
            set
            {
                SetValue(RegionsListProperty, value);
                onPropertyChanged("RegionsList");
            }
        }

        /// <summary>
        /// Gets or sets the datagrid selected region.
        /// </summary>
        /// <value>
        /// The datagrid selected region.
        /// </value>
        public CpsRegionDatagridWrapper DatagridSelectedRegion
        {
            get { return (CpsRegionDatagridWrapper)GetValue(DatagridSelectedRegionProperty); }
            set
            {
                SetValue(DatagridSelectedRegionProperty, value);
                onPropertyChanged("DatagridSelectedRegion");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is delete all button enabled. 
        /// </summary>
        public bool IsActiveDeleteBtn
        {
            get { return (bool)GetValue(IsActiveDeleteBtnProperty); }
            set
            {
                SetValue(IsActiveDeleteBtnProperty, value);
                onPropertyChanged("IsActiveDeleteBtn");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is minimum panel.
        /// </summary>
        public bool IsMinimizedPanel
        {
            get { return (bool)GetValue(IsMinimizedPanelProperty); }
            set
            {
                SetValue(IsMinimizedPanelProperty, value);
                onPropertyChanged("IsMinimizedPanel");
                // Keeps the two panel flags opposite: setting one flag to a value equal to the
                // other flag flips the other. Example: setting IsMinimizedPanel to true while
                // IsMinimMicroPanel is true sets the micro flag to false; that setter then finds
                // IsMinimizedPanel already true, so the recursion stops after one step.
                if (IsMinimMicroPanel == value) IsMinimMicroPanel = !value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is minimm micro panel.
        /// </summary>
        public bool IsMinimMicroPanel
        {
            get { return (bool)GetValue(IsMinimMicroPanelProperty); }
            set
            {
                SetValue(IsMinimMicroPanelProperty, value);
                onPropertyChanged("IsMinimMicroPanel");
                if (IsMinimizedPanel == value) IsMinimizedPanel = !value;
            }
        }

        /// <summary>
        /// Gets or sets the zoom.
        /// </summary>
        /// <value>
        /// The zoom.
        /// </value>
        public int Zoom
        {
            get { return (int)GetValue(ZoomProperty); }
            set
            {
                SetValue(ZoomProperty, value);
                onPropertyChanged("Zoom");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is all is checked.
        /// </summary>
        /// <value>
        /// The all is checked.
        /// </value>
        public bool? AllIsChecked
        {
            get { return (bool?)GetValue(AllIsCheckedProperty); }
            set
            {
                SetValue(AllIsCheckedProperty, value);
                onPropertyChanged("AllIsChecked");
            }
        }

        /// <summary>
        /// Gets or sets the error text visibility.
        /// </summary>
        /// <value>
        /// The error text visibility.
        /// </value>
        public System.Windows.Visibility ErrorTextVisibility
        {
            get { return (System.Windows.Visibility)GetValue(ErrorTextVisibilityProperty); }
            set
            {
                SetValue(ErrorTextVisibilityProperty, value);
                onPropertyChanged("ErrorTextVisibility");
            }
        }

        /// <summary>
        /// Gets or sets the error text.
        /// </summary>
        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set
            {
                SetValue(ErrorTextProperty, value);
                onPropertyChanged("ErrorText");
            }
        }

        /// <summary>
        /// Gets or sets the move point mode.
        /// </summary>
        public EnumMovePointMode MovePointMode
        {
            // A plain field, not a dependency property. MapControl_PreviewMouseDown sets it to
            // choose a kind of drag, and MapControl_PreviewMouseLeftButtonUp always resets it to
            // None.
            get { return m_movePointMode; }
            set { m_movePointMode = value; }
        }

        /// <summary>
        /// Gets the open map configuration command.
        /// </summary>
        public ICommand OpenMapConfigCommand { get; private set; }

        /// <summary>
        /// Gets the start polygon region command.
        /// </summary>
        public ICommand StartDrawPolygonRegCommand { get; private set; }

        /// <summary>
        /// Gets the start radial region command.
        /// </summary>
        public ICommand StartDrawRadialRegCommand { get; private set; }

        /// <summary>
        /// Gets the cancel draw region command.
        /// </summary>
        public ICommand CancelDrawRegionCommand { get; private set; }

        /// <summary>
        /// Gets the final OK draw region command.
        /// </summary>
        public ICommand FinalOkDrawRegionCommand { get; private set; }

        /// <summary>
        /// Gets the region name changed command.
        /// </summary>
        public ICommand RegionNameChangedCommand { get; private set; }

        /// <summary>
        /// Gets the radius changed command.
        /// </summary>
        public ICommand RadiusChangedCommand { get; private set; }

        /// <summary>
        /// Gets the filter changed command.
        /// </summary>
        public ICommand FilterChangedCommand { get; private set; }

        /// <summary>
        /// Gets the all check click command.
        /// </summary>
        public ICommand AllCheckClickCommand { get; private set; }

        /// <summary>
        /// Gets the delete regions command.
        /// </summary>
        public ICommand DeleteRegionsCommand { get; private set; }


        /// <summary>
        /// Gets the edit regions command.
        /// </summary>
        public ICommand EditRegionCommand { get; private set; }

        /// <summary>
        /// Gets the minimize panel command.
        /// </summary>
        public ICommand MinimizePanelCommand { get; private set; }

        /// <summary>
        /// Gets the maximize panel command.
        /// </summary>
        public ICommand MaximizePanelCommand { get; private set; }

        /// <summary>
        /// Gets the 'Ctrl+C' key command.
        /// </summary>
        public ICommand KeyCtrlC_Command { get; private set; }

        /// <summary>
        /// Gets the 'Ctrl+V' key command.
        /// </summary>
        public ICommand KeyCtrlV_Command { get; private set; }

        /// <summary>
        /// Gets the 'Esc' key command.
        /// </summary>
        public ICommand KeyEsc_Command { get; private set; }

        /// <summary>
        /// Gets the 'Delete' key command.
        /// </summary>
        public ICommand KeyDelete_Command { get; private set; }

        /// <summary>
        /// Gets the 'Enter' key command.
        /// </summary>
        public ICommand KeyEnter_Command { get; private set; }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Keeps only allowed characters in the region name box, meaning the lower-case and
        /// upper-case forms of WpfControlsGlobalSettings.NameApplicableCharacterSet. When the text
        /// was filtered, the caret moves back one place, which matches a single rejected keystroke.
        /// Example: typing "$" after "ab" leaves "ab" and moves the caret from 3 to 2, just after
        /// "b". The caret never goes below 0.
        /// </summary>
        private void TextChangedEvent(object sender, TextChangedEventArgs e)
        {
            int position = tbRegName.SelectionStart;

            string allowedCharSet =
                WpfControlsGlobalSettings.NameApplicableCharacterSet +
                WpfControlsGlobalSettings.NameApplicableCharacterSet.ToUpper();

            string text = StringHelper.FilterSymbols(tbRegName.Text, allowedCharSet);

            if (string.Compare(tbRegName.Text, text) != 0)
            {
                tbRegName.Text = text;
                position--;
                if (position < 0) position = 0;
                tbRegName.SelectionStart = position;
            }
        }

        /// <summary>
        /// Ctrl+C acts only in Normal mode, and only when a grid row with a region is selected. The
        /// copy itself is deferred by 5 ms and taken from whatever row is selected at that moment.
        /// </summary>
        private void KeyCtrlC_Method(object param)
        {
            if (MapMode == EnumMapMode.Normal && DatagridSelectedRegion != null && DatagridSelectedRegion.Region != null)
            {
                execWithDelay(new Action(() => KeyCtrlC_MethodBody()), 5);
            }
        }

        /// <summary>
        /// Keeps the result of Region.Copy() as the clipboard that KeyCtrlV_Method reads; nothing
        /// outside this control is involved.
        /// </summary>
        private void KeyCtrlC_MethodBody()
        {
            m_regionForCopy = DatagridSelectedRegion.Region.Copy();
        }

        private void KeyCtrlV_Method(object param)
        {
            if (m_regionForCopy != null)
            {
                execWithDelay(new Action(() => KeyCtrlV_MethodBody()), 5);
            }
        }

        /// <summary>
        /// Pastes the copied region as a new shape. Any current drawing is cancelled first, the
        /// overlap baseline is taken from the full configuration, and m_editingRegion ends up null,
        /// so finalOkDrawRegionMethod treats the result as new and generates a unique name for it.
        /// </summary>
        private void KeyCtrlV_MethodBody()
        {
            cancelDrawRegionMethod();

            m_editingRegion = m_regionForCopy.Copy();
            m_regionsListBeforeEdit = getAllRegionsFromConfig();

            if (m_regionForCopy.IsRadial)
            {
                MapMode = EnumMapMode.DrawingEllipse;

                tbRadius.ValueFloat = m_editingRegion.Radius;
                RegionRadius = m_editingRegion.Radius;

                // The circle is centred at the last mouse position over the map, or at its own
                // centre if the mouse has not yet moved over the map. m_editingRegion is cleared
                // before setRadialRegion, so the circle is saved later as a new region.
                GeoPoint mousePosition = m_lastMousePosition == null ? m_editingRegion.Points[0].Copy() : m_lastMousePosition;

                double radius = m_editingRegion.Radius;

                m_editingRegion = null;

                setRadialRegion(mousePosition, radius);
            }
            else
            {
                MapMode = EnumMapMode.DrawingPolygonal;

                m_regionsOnMap.ClearPoints();
                clearSelection();

                // Each vertex goes into both the working polygon and the handle layer, and the
                // centre handle is then computed from the handles.
                foreach (GeoPoint point in m_editingRegion.Points)
                {
                    m_regionsOnMap.AddPoint(point);
                    m_customLocations.AddPoint(point);
                }

                showCentralPointForCustomLocations();

                // Stands in for a mouse-down on the centre handle. The anchor tile point and every
                // handle's tile position are recorded, and movePolygon then shifts all vertices by
                // the offset from the centre to the mouse. Example: a centre at tile (200,200)
                // with the mouse at (260,180) moves every vertex by (+60,-20).
                m_mouseDownTilePoint = MapCntrl.Map.GeoToPoint(m_centerPolygon.Points[0]);
                m_mouseDownPolygonState.Clear();
                foreach (var point in m_customLocations.Points)
                {
                    m_mouseDownPolygonState.Add(point.Id, new PointDetails(point, MapCntrl.Map.GeoToPoint(point)));
                }
                movePolygon(MapCntrl.Map.GeoToPoint(m_lastMousePosition ?? m_centerPolygon.Points[0]));
                m_editingRegion = null;
            }
        }

        /// <summary>
        /// Esc cancels any drawing or editing mode after a 5 ms delay; in Normal mode it does
        /// nothing.
        /// </summary>
        private void KeyEsc_Method(object param)
        {
            if (MapMode != EnumMapMode.Normal)
            {
                execWithDelay(new Action(() => cancelDrawRegionMethod()), 5);
            }
        }

        /// <summary>
        /// Delete acts only in Normal mode, so the key does not remove saved regions while a shape
        /// is being drawn.
        /// </summary>
        private void KeyDelete_Method(object param)
        {
            if (MapMode == EnumMapMode.Normal)
            {
                execWithDelay(new Action(() => deleteRegionsMethod()), 5);
            }
        }

        /// <summary>
        /// Enter commits the current shape. In CopyMovePolygon the editing region is dropped first,
        /// so the polygon is saved as new. In CopyMoveEllipse the circle is first placed at the
        /// last mouse position with the current radius. Normal mode ignores the key.
        /// </summary>
        private void KeyEnter_Method(object param)
        {
            if (MapMode == EnumMapMode.DrawingEllipse || MapMode == EnumMapMode.DrawingPolygonal ||
                MapMode == EnumMapMode.CopyMovePolygon)
            {
                if (MapMode == EnumMapMode.CopyMovePolygon) m_editingRegion = null;
                execWithDelay(new Action(() => finalOkDrawRegionMethod()), 5);
            }
            else if (MapMode == EnumMapMode.CopyMoveEllipse)
            {
                execWithDelay(new Action(() =>
                {
                    setRadialRegion(m_lastMousePosition, RegionRadius);
                    finalOkDrawRegionMethod();
                }), 5);
            }
        }

        /// <summary>
        /// Opens a modal MapConfigurationWindow for MapConfig, owned by the parent window. A
        /// non-null result is serialised and deserialised into the existing MapConfig, so the
        /// instance held by the dependency property stays the same. The map then receives that
        /// instance again, and its minimum zoom is reset to 3.
        /// </summary>
        private void openMapConfigMethod()
        {
            MapConfigurationWindow mcf =
                new MapConfigurationWindow(
                    MapConfig,
                    string.Empty);

            mcf.Owner = WpfHelper.GetParentWindow(this);
            mcf.Title = GALVETIX.Swift.WpfControls.Properties.Resources.txtMapConfiguration;
            mcf.ShowDialog();

            if (mcf.Result != null)
            {
                MapConfig.DeserializeXml(mcf.Result.SerializeXml("MapConfiguration"));

                MapCntrl.Map.MapConfig = MapConfig;

                MapCntrl.Map.Environment.MinZoom = 3;
            }
        }

        /// <summary>
        /// Starts a new polygon: any current drawing is cancelled, all configured regions are kept
        /// as the overlap baseline, and the mode is switched. Vertices are then added by clicks in
        /// MapControl_PreviewMouseLeftButtonUp.
        /// </summary>
        private void startDrawPolygonRegMethod()
        {
            cancelDrawRegionMethod();
            m_regionsListBeforeEdit = getAllRegionsFromConfig();
            m_editingRegion = null;
            MapMode = EnumMapMode.DrawingPolygonal;
        }

        /// <summary>
        /// Proposes a starting radius of one quarter of the distance from the view's top-left
        /// corner to its centre, capped at maxRegionRadius. Example: a distance of 40 gives 10; a
        /// distance of 400 gives 100, which is capped to 65. Writing tbRadius triggers the delayed
        /// applyNewRadius, which only records the value, because the centre-click flag is still set
        /// and no region is being edited.
        /// </summary>
        private void startDrawRadialRegMethod()
        {
            double centerLatitude = MapCntrl.Map.Centre.Latitude;
            double centerLongitude = MapCntrl.Map.Centre.Longitude;
            GeoPoint point = MapCntrl.Map.PointToGeo(0, 0);
            double radius = GeoHelper.CalcDelta(
                            point.Latitude,
                            point.Longitude,
                            centerLatitude,
                            centerLongitude) / 4;

            if (radius > maxRegionRadius)
            {
                radius = maxRegionRadius;
            }

            tbRadius.ValueFloat = radius;

            cancelDrawRegionMethod();
            m_regionsListBeforeEdit = getAllRegionsFromConfig();
            m_editingRegion = null;
            // The next plain click on the map sets the circle centre.
            // MapControl_PreviewMouseLeftButtonUp then clears this flag, and after that a typed
            // radius redraws the circle around that centre.
            m_allowSetRadialRegionByCentralClick = true;
            MapCntrl.Map.Invalidate();
            MapCntrl.AllowMouseToSelect = false;
            MapMode = EnumMapMode.DrawingEllipse;
        }

        /// <summary>
        /// Edits the region selected in the grid; nothing happens when no region is selected.
        /// </summary>
        private void startEditRegionMethod()
        {
            if (DatagridSelectedRegion != null && DatagridSelectedRegion.Region != null)
            {
                startEditRegionMethod(DatagridSelectedRegion.Region);
                return;
            }
        }

        /// <summary>
        /// Starts editing a saved region. The overlap baseline leaves out the region's own name.
        /// m_editingRegion holds a copy whose Name is the old name that saveRegionToElConfiguration
        /// and renameUsageRegion rely on later. The saved figure is removed from the map, so it is
        /// not drawn twice and does not fail the duplicate-name check on save.
        /// </summary>
        private void startEditRegionMethod(CpsRegion region)
        {
            cancelDrawRegionMethod();
            m_regionsListBeforeEdit = getAllRegionsFromConfig(region.Name);
            m_editingRegion = region.Copy();
            m_editingPoints.Clear();
            foreach (GeoPoint point in m_editingRegion.Points)
            {
                m_editingPoints.Add(new GeoPoint(point.Latitude, point.Longitude));
            }
            MapCntrl.AllowMouseToSelect = false;
            m_regionsOnMap.RemoveFigure(m_editingRegion.Name);
            if (m_editingRegion.IsRadial)
            {
                MapMode = EnumMapMode.DrawingEllipse;
                // For a circle, the centre and one handle on the circumference are shown.
                // m_prevCentralPoint and m_lastCentralPoint both start at the centre, and
                // m_lastAddedPointDate is set to MinValue, so the undo branch in
                // MapControl_MouseDoubleClick is skipped until the centre actually moves.
                GeoPoint c = m_editingRegion.Points[0];
                m_regionsOnMap.SetCenterRadialRegion(
                    c,
                    m_editingRegion.Radius);

                tbRadius.ValueFloat = m_editingRegion.Radius;
                visualizeTwoPointRadialRegion(c, m_editingRegion.Radius);

                m_prevCentralPoint = c;
                m_lastCentralPoint = c;
                m_lastAddedPointDate = DateTime.MinValue;
            }
            else
            {
                MapMode = EnumMapMode.DrawingPolygonal;

                clearSelection();

                foreach (GeoPoint point in m_editingRegion.Points)
                {
                    m_regionsOnMap.AddPoint(point);
                    m_customLocations.AddPoint(point);
                }

                showCentralPointForCustomLocations();
            }

            RegionNameText = m_editingRegion.Name;

            MapCntrl.Map.Invalidate();
        }

        /// <summary>
        /// These are the two handles of a circle: the centre and one point on the circumference.
        /// MapControl_PreviewMouseDown tells them apart by comparing each with m_lastCentralPoint.
        /// </summary>
        private void visualizeTwoPointRadialRegion(GeoPoint centralPoint, GeoPoint circlePoint)
        {
            m_customLocations.ClearAll();
            m_customLocations.AddPoint(centralPoint);
            m_customLocations.AddPoint(circlePoint);
        }

        /// <summary>
        /// Places the circumference handle at the centre's longitude, at the latitude that
        /// GeoHelper.GetLatitudeFromDistance gives for the radius, so the handle lies on the
        /// meridian through the centre.
        /// </summary>
        private void visualizeTwoPointRadialRegion(GeoPoint centralPoint, double radiusInKm)
        {
            GeoPoint p1 = new GeoPoint(
                GeoHelper.GetLatitudeFromDistance(centralPoint.Latitude, centralPoint.Longitude, radiusInKm),
                centralPoint.Longitude);
            visualizeTwoPointRadialRegion(centralPoint, p1);
        }

        /// <summary>
        /// Leaves any drawing or editing mode without saving. It restores the zoom limits and map
        /// mouse handling, clears every working layer, and rebuilds all figures from the
        /// configuration, so a region whose figure was removed for editing reappears unchanged.
        /// </summary>
        private void cancelDrawRegionMethod()
        {
            allowChangeZoom();
            MapCntrl.AllowMouseToMoveMap = true;
            MapCntrl.AllowMouseToSelect = true;

            m_regionsOnMap.ClearAll();
            clearSelection();
            m_centerPolygon.ClearAll();
            m_regionsOnMap.Radius = -1E-6;
            m_editingRegion = null;

            MapMode = EnumMapMode.Normal;

            loadRegionsToMap();

            MapCntrl.Map.Invalidate();
        }

        private void finalOkDrawRegionMethod()
        {
            // A new region, or an edited region whose name changed, gets a name that is unique in
            // the configuration; an unchanged name is kept during an edit. A blank name becomes a
            // bare number such as "1", so for a new region the empty-name check below cannot
            // trigger.
            if (m_editingRegion == null || string.Compare(RegionNameText, m_editingRegion.Name) != 0)
            {
                RegionNameText = generateUniqNameRegion(RegionNameText);
            }

            if (string.IsNullOrWhiteSpace(RegionNameText))
            {
                Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionNameIsEmpty, GALVETIX.Swift.WpfControls.Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, owner: this);
                return;
            }

            // Compares the name against the figures now on the map. The region being edited is not
            // among them, because startEditRegionMethod removed its figure.
            if (m_regionsOnMap.FindFigure(RegionNameText) != null)
            {
                Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtDuplicateRegionName, GALVETIX.Swift.WpfControls.Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, owner: this);
                return;
            }

            //polygonal region
            if (MapMode == EnumMapMode.DrawingPolygonal || MapMode == EnumMapMode.CopyMovePolygon)
            {
                // A polygon needs at least three working points. The overlap test builds a
                // temporary figure from the handle positions, which may have been dragged since
                // the working points were last synced, and compares it with every region in the
                // baseline.
                if (m_regionsOnMap.Points.Count < 3)
                {
                    Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtInsufficientQuantityPoints, GALVETIX.Swift.WpfControls.Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, owner: this);
                    return;
                }

                DrawRegions tdr = new DrawRegions();
                foreach (var p in m_customLocations.Points)
                {
                    tdr.AddPoint(p);
                }

                CpsRegion tr = tdr.CreatePolygonRegion(RegionNameText);
                if (IsItersectAnyRegion(m_regionsListBeforeEdit, tr))
                {
                    Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsIntersectionErrorText, GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsIntersectionErrorTitle,
                        EnumMsgIcons.Warning, owner: this);
                    return;
                }

                // The working points are rebuilt from the handles, so dragged vertices are saved
                // at their final positions. saveRegionToElConfiguration finds the stored region by
                // the old name in m_editingRegion. renameUsageRegion must run before
                // m_editingRegion is cleared further down, because it looks up rule references by
                // that old name.
                if (m_editingRegion != null) m_regionsOnMap.RemoveFigure(m_editingRegion.Name);
                MapCntrl.AllowMouseToMoveMap = true;
                MapCntrl.AllowMouseToSelect = true;

                //redraw only needed
                m_regionsOnMap.ClearPoints();
                m_centerPolygon.ClearAll();
                foreach (var p in m_customLocations.Points)
                {
                    m_regionsOnMap.AddPoint(p);
                }

                CpsRegion r = m_regionsOnMap.CreatePolygonRegion(RegionNameText);
                saveRegionToElConfiguration(r, m_editingRegion);
                renameUsageRegion(RegionNameText);

                clearSelection();
                MapCntrl.Map.Invalidate();
            }
            else if (MapMode == EnumMapMode.DrawingEllipse || MapMode == EnumMapMode.CopyMoveEllipse) //round region
            {
                // Radii between 0.000999 and 0.001 are lifted just above 0.001, so a value that
                // misses 0.001 only by rounding passes the lower bound. Example: 0.0009995 becomes
                // 0.0010000000001, while 0.0009 is rejected.
                if (RegionRadius < 0.001 && RegionRadius > 0.000999) RegionRadius = 0.0010000000001;

                if (RegionRadius < 0.001)
                {
                    Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtInvalidRegionRadius, GALVETIX.Swift.WpfControls.Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, owner: this);
                    return;
                }
                if (RegionRadius > maxRegionRadius)
                {
                    Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionIsTooLarge65, GALVETIX.Swift.WpfControls.Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, owner: this);
                    return;
                }

                // The overlap test uses the working circle's centre held by m_regionsOnMap. In
                // CopyMoveEllipse the editing region is dropped, so the circle is saved as a new
                // region instead of replacing the one it was copied from.
                CpsRegion tempRegion = new CpsRegion(m_regionsOnMap.CenterPoint, RegionRadius);
                if (IsItersectAnyRegion(m_regionsListBeforeEdit, tempRegion))
                {
                    Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsIntersectionErrorText, GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsIntersectionErrorTitle,
                        EnumMsgIcons.Warning, owner: this);
                    return;
                }

                if (MapMode == EnumMapMode.CopyMoveEllipse)
                {
                    m_editingRegion = null;
                }

                if (m_editingRegion != null) m_regionsOnMap.RemoveFigure(m_editingRegion.Name);
                MapCntrl.AllowMouseToMoveMap = true;
                MapCntrl.AllowMouseToSelect = true;

                CpsRegion region = m_regionsOnMap.CreateRadialRegion(
                    RegionNameText,
                    RegionRadius);

                saveRegionToElConfiguration(region, m_editingRegion);
                renameUsageRegion(RegionNameText);
                MapCntrl.Map.Invalidate();
                clearSelection();

                m_centerPolygon.ClearAll();
            }
            else
            {
                // Normal mode has nothing to commit, so the method returns without changing any
                // state.
                return;
            }

            // On success the mode returns to Normal, the zoom limits are restored, and the saved
            // name is remembered so the grid refresh selects the new or edited row.
            MapMode = EnumMapMode.Normal;
            allowChangeZoom();
            m_editingRegion = null;
            m_regionNameForSelectInDatagrid = RegionNameText;
            applyFilterToDataGrid();
        }

        /// <summary>
        /// Updates rule references to the edited region, found under its old name by
        /// RuleHelper.FindGeoRegionDependencies. A dependency without a condition refers to the
        /// region through a region-control rule, and one with a condition refers to it through a
        /// region condition. Either is renamed only when its region matches the old name while
        /// ignoring case. An attached geo-roaming record is renamed without that check. A new
        /// region, with m_editingRegion null, is skipped.
        /// </summary>
        private void renameUsageRegion(string newName)
        {
            if (m_editingRegion != null)
            {
                List<TimeLineDetails> rd = RuleHelper.FindGeoRegionDependencies(ElConfiguration, m_editingRegion.Name, null);

                foreach (var r in rd)
                {
                    if (r.Condition == null)
                    {
                        SwiftElRegionControlModule crm = r.Rule as SwiftElRegionControlModule;
                        if (crm != null)
                        {
                            if (string.Compare(crm.Region, m_editingRegion.Name, true) == 0)
                            {
                                crm.Region = newName;
                            }
                        }
                    }
                    else
                    {
                        SwiftElConditionRegion scr = r.Condition as SwiftElConditionRegion;
                        if (scr != null)
                        {
                            if (string.Compare(scr.Region, m_editingRegion.Name, true) == 0)
                            {
                                scr.Region = newName;
                            }
                        }
                    }

                    if (r.GeoRoamingRuleRecord != null)
                    {
                        r.GeoRoamingRuleRecord.Region = newName;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes all checked rows, or the selected row when none is checked. A region still used
        /// by rules is never deleted; the usage dialog is shown instead. The neighbour row is
        /// looked up first, so the grid can reselect it after the refresh that
        /// m_applyFilterRequestDate schedules through timer_Tick.
        /// </summary>
        private void deleteRegionsMethod()
        {
            m_regionNameForSelectInDatagrid = string.Empty;

            List<CpsRegionDatagridWrapper> regions = new List<CpsRegionDatagridWrapper>();

            // Counts every row in RegionsList, which holds only the rows that pass the current
            // filter. The fallback to the selected row therefore applies only while the grid shows
            // at least one row.
            int trueregionCount = 0;
            foreach (CpsRegionDatagridWrapper r in RegionsList)
            {
                trueregionCount++;
                if (r.IsChecked) regions.Add(r);
            }


            CpsRegionDatagridWrapper record = DataGridHelper.GetNeighbourRecord(dataGridRegions) as CpsRegionDatagridWrapper;
            if (record != null)
            {
                m_regionNameForSelectInDatagrid = record.RegionName;
            }


            if (regions.Count < 1 && DatagridSelectedRegion != null && trueregionCount > 0) regions.Add(DatagridSelectedRegion);

            if (regions.Count == 1)
            {
                List<TimeLineDetails> rd = RuleHelper.FindGeoRegionDependencies(ElConfiguration, regions[0].RegionName, null);
                if (rd == null || rd.Count < 1)
                {
                    string qstr = string.Format(GALVETIX.Swift.WpfControls.Properties.Resources.txtDoYouWantDeleteRegionXXXQuestion, regions[0].RegionName);
                    IMessageBoxState result = Base.MessageBox.ShowMessage(qstr, GALVETIX.Swift.WpfControls.Properties.Resources.txtDeleteRegion, EnumMsgIcons.Question,
                        EnumMessageDialogMode.OnlyCurCulture, EnumMsgBtns.YesNo, this);

                    // Only an explicit Yes deletes. The figure and the configuration entry are
                    // removed, and then all figures are rebuilt from the configuration.
                    if (result.Result.HasValue)
                    {
                        if (result.Result.Value)
                        {
                            m_regionsOnMap.RemoveFigure(regions[0].RegionName);
                            deleteRegionFromElConfiguration(regions[0].RegionName);
                            loadRegionsToMap();
                        }
                    }

                    m_applyFilterRequestDate = DateTime.Now;
                }
                else
                {
                    RegionUsageControl c = new RegionUsageControl(rd, 1);
                    c.ShowDialog(this, GALVETIX.Swift.WpfControls.Properties.Resources.txtDeleteRegion);
                }
            }
            else if (regions.Count > 1)
            {

                List<string> regionNames = new List<string>();
                foreach (CpsRegionDatagridWrapper r in regions)
                {
                    regionNames.Add(r.RegionName);
                }

                List<TimeLineDetails> rd = RuleHelper.FindGeoRegionDependencies(ElConfiguration, regionNames, null);

                if (rd == null || rd.Count < 1)
                {
                    string qstr = string.Format(GALVETIX.Swift.WpfControls.Properties.Resources.txtDoYouWantDeleteXXXRegionsQuestion, regions.Count.ToString());
                    IMessageBoxState result = Base.MessageBox.ShowMessage(qstr, GALVETIX.Swift.WpfControls.Properties.Resources.txtDeleteRegions, EnumMsgIcons.Question,
                        EnumMessageDialogMode.OnlyCurCulture, EnumMsgBtns.YesNo, this);

                    if (result.Result.HasValue)
                    {
                        if (result.Result.Value)
                        {
                            foreach (CpsRegionDatagridWrapper r in regions)
                            {
                                m_regionsOnMap.RemoveFigure(r.RegionName);
                                deleteRegionFromElConfiguration(r.RegionName);
                            }
                            loadRegionsToMap();
                        }
                    }

                    // RegionsList still holds the rows from before the deletion here, because the
                    // grid is refreshed later by the timer. If its first row is one of the deleted
                    // regions, scrollTo finds nothing and the grid scrolls to the top instead.
                    if (RegionsList.Count > 0)
                    {
                        m_regionNameForSelectInDatagrid = RegionsList[0].RegionName;
                    }

                    m_applyFilterRequestDate = DateTime.Now;
                }
                else
                {
                    RegionUsageControl c = new RegionUsageControl(rd, regionNames.Count);
                    c.ShowDialog(this, GALVETIX.Swift.WpfControls.Properties.Resources.txtDeleteRegion);
                }
            }
            else
            {
                // With no checked row and no selected row, only a warning is shown and nothing is
                // deleted.
                Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtNoSelectedRegions, GALVETIX.Swift.WpfControls.Properties.Resources.txtDeleteRegions, EnumMsgIcons.Warning, owner: this);
            }

            clearSelection();

            if (ElConfiguration.PolygonalRegions.Count < 1 && ElConfiguration.RadialRegions.Count < 1)
            {
                m_regionsOnMap.ClearAll();
            }

            MapCntrl.Map.Invalidate();
        }

        private void minimizePanelMethod()
        {
            IsMinimizedPanel = true;
        }

        private void maximizePanelMethod()
        {
            IsMinimizedPanel = false;
        }

        /// <summary>
        /// Imports radial regions from a text file through GeoHelper.ImportRegionsFromCsv, called
        /// with the arguments 0.1 and "Zone_1". Imported regions are always added to the existing
        /// ones, each under a name made unique against the configuration, with the centre built
        /// from Y as latitude and X as longitude.
        /// </summary>
        private void BtnImportRadial_TextFile(object sender, RoutedEventArgs e)
        {
            var fileDialog = new OpenFileDialog { Filter = @"All files (*.*)|*.*"};
            fileDialog.Title = StringHelper.CutTailIfEqual(GALVETIX.Swift.WpfControls.Properties.Resources.txtImport, "...");

            Window hostWindow = WpfHelper.GetParentWindow(this);
            bool? diagRes = fileDialog.ShowDialog(hostWindow);

            if (diagRes.HasValue && diagRes.Value)
            {
                if (!string.IsNullOrWhiteSpace(fileDialog.FileName))
                {
                    if (File.Exists(fileDialog.FileName))
                    {
                        var regions = GeoHelper.ImportRegionsFromCsv(fileDialog.FileName, 0.1, "Zone_1");
                        if (regions.Count < 1)
                        {
                            Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsNotFound, owner: this, icon: EnumMsgIcons.Error);
                            return;
                        }
                        else
                        {
                            foreach (Region r in regions)
                            {
                                SwiftElRadialRegion cr = new SwiftElRadialRegion();
                                cr.Name = generateUniqNameRegion(r.Name);
                                cr.Radius = r.Radius;
                                cr.CenterPoint = new SwiftGeoPoint(r.CentralPoint.Y, r.CentralPoint.X);
                                ElConfiguration.RadialRegions.Add(cr);
                            }

                            // The figures are rebuilt to obtain the list used for zooming. Then
                            // the grid and the figure lists are emptied, and
                            // cancelDrawRegionMethod rebuilds the figures once more while leaving
                            // any drawing mode. The grid is filled last, from those figures.
                            List<CpsRegion> newRegionList = loadRegionsToMap();

                            RegionsList.Clear();
                            m_regionsOnMap.Figures.Clear();
                            m_regionsOnMap.FiguresRadial.Clear();

                            cancelDrawRegionMethod();
                            applyFilterToDataGrid();

                            if (newRegionList.Count > 0)
                            {
                                CpsRegion sregion = CpsRegion.GetSuperRegion(newRegionList);
                                MapCntrl.Map.ZoomToGeoRegion(sregion.Points);
                            }
                            else
                            {
                                MapCntrl.Map.Zoom = 3;
                                MapCntrl.Map.SetPosition(20, -15);
                            }
                        }
                    }
                    else
                    {
                        Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtFileNotExist, owner: this, icon: EnumMsgIcons.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Imports regions from a KML file. When the configuration already holds regions, the user
        /// chooses Add or Replace, and any other answer imports nothing. Replace empties both
        /// region lists first. Each imported name goes through generateUniqNameRegion, which also
        /// sees regions added earlier in the same loop, so two imported regions named "Area" become
        /// "Area" and "Area1".
        /// </summary>
        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            var fileDialog = new OpenFileDialog { Filter = @"KML files (*.kml)|*.kml|All files (*.*)|*.*" };
            fileDialog.Title = StringHelper.CutTailIfEqual(GALVETIX.Swift.WpfControls.Properties.Resources.txtImport, "...");

            Window hostWindow = WpfHelper.GetParentWindow(this);
            bool? diagRes = fileDialog.ShowDialog(hostWindow);

            if (diagRes.HasValue && diagRes.Value)
            {
                if (!string.IsNullOrWhiteSpace(fileDialog.FileName))
                {
                    if (File.Exists(fileDialog.FileName))
                    {
                        var regions = GeoHelper.ImportRegionsFromKml(fileDialog.FileName);
                        if (regions.Count < 1)
                        {
                            Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtRegionsNotFound, owner: this, icon: EnumMsgIcons.Error);
                            return;
                        }
                        else
                        {
                            EnumActions act = EnumActions.Add;
                            if (ElConfiguration.PolygonalRegions.Count > 0 || ElConfiguration.RadialRegions.Count > 0)
                            {
                                act = AddOrReplaceRegionsQuery.ShowDlg(this, GALVETIX.Swift.WpfControls.Properties.Resources.txtImportRegionsTitle);
                            }


                            if (act == EnumActions.Add || act == EnumActions.Replace)
                            {


                                if (act == EnumActions.Replace)
                                {
                                    ElConfiguration.PolygonalRegions.Clear();
                                    ElConfiguration.RadialRegions.Clear();
                                }

                                foreach (Region r in regions)
                                {
                                    if (r.IsRadial)
                                    {
                                        SwiftElRadialRegion cr = new SwiftElRadialRegion();
                                        cr.Name = generateUniqNameRegion(r.Name);
                                        cr.Radius = r.Radius;
                                        cr.CenterPoint = new SwiftGeoPoint(r.CentralPoint.Y, r.CentralPoint.X);
                                        ElConfiguration.RadialRegions.Add(cr);
                                    }
                                    else
                                    {
                                        SwiftElPolygonalRegion pr = new SwiftElPolygonalRegion();
                                        pr.Name = generateUniqNameRegion(r.Name);
                                        // Each imported Point keeps latitude in Y and longitude in
                                        // X, which matches the SwiftGeoPoint(latitude, longitude)
                                        // order used in saveRegionToElConfiguration.
                                        foreach (Point p in r.Points)
                                        {
                                            SwiftGeoPoint gp = new SwiftGeoPoint(p.Y, p.X);
                                            pr.GeoPoints.Add(gp);
                                        }
                                        ElConfiguration.PolygonalRegions.Add(pr);
                                    }
                                }

                                List<CpsRegion> newRegionList = loadRegionsToMap();

                                RegionsList.Clear();
                                m_regionsOnMap.Figures.Clear();
                                m_regionsOnMap.FiguresRadial.Clear();

                                cancelDrawRegionMethod();
                                applyFilterToDataGrid();

                                if (newRegionList.Count > 0)
                                {
                                    CpsRegion sregion = CpsRegion.GetSuperRegion(newRegionList);
                                    MapCntrl.Map.ZoomToGeoRegion(sregion.Points);
                                }
                                else
                                {
                                    MapCntrl.Map.Zoom = 3;
                                    MapCntrl.Map.SetPosition(20, -15);
                                }


                            }
                        }
                    }
                    else
                    {
                        Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Properties.Resources.txtFileNotExist, owner: this, icon: EnumMsgIcons.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Exports every configured region, polygonal and radial, to a KML file. Each region is
        /// converted with ConvertToCommonRegion(12) before GeoHelper.ExportRegionsToKml writes the
        /// list. The dialog is owned by the application's main window, not by the control's parent
        /// window.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            var fileDialog = new SaveFileDialogCustom
            {
                Filter = @"KML files (*.kml)|*.kml|All files (*.*)|*.*"
            };
            fileDialog.Title = StringHelper.CutTailIfEqual(GALVETIX.Swift.WpfControls.Properties.Resources.txtExport, "...");

            if (fileDialog.ShowDialog(global::System.Windows.Application.Current.MainWindow) == true)
            {
                var regions = new List<Region>();

                //from config
                var configRegions = getAllRegionsFromConfig();
                regions.AddRange(configRegions.Select(region => region.ConvertToCommonRegion(12)));

                GeoHelper.ExportRegionsToKml(regions, fileDialog.FileName);
            }
        }

        /// <summary>
        /// Removes a region by its exact, case-sensitive name from both lists, so a name present in
        /// both lists is removed from both.
        /// </summary>
        private void deleteRegionFromElConfiguration(string regionName)
        {
            SwiftElRadialRegion cr = elConfiguration_FindRadialRegion(regionName);
            if (cr != null) ElConfiguration.RadialRegions.Remove(cr);
            SwiftElPolygonalRegion pr = elConfiguration_FindPolygonalRegion(regionName);
            if (pr != null) ElConfiguration.PolygonalRegions.Remove(pr);
        }

        /// <summary>
        /// Writes a committed shape to the configuration. The stored region is looked up by the old
        /// name when one is given, and otherwise by the new name, searching only the list for the
        /// new shape's kind. A match is updated in place, including its name; with no match a new
        /// entry is appended. Example: editing "A" into "B" updates the entry "A" and renames it to
        /// "B".
        /// </summary>
        private void saveRegionToElConfiguration(CpsRegion newRegion, CpsRegion oldRegion)
        {
            string origName = newRegion.Name;
            if (oldRegion != null) origName = oldRegion.Name;
            if (newRegion.IsRadial == true)
            {
                SwiftElRadialRegion r = elConfiguration_FindRadialRegion(origName);
                if (r == null)
                {
                    ElConfiguration.RadialRegions.Add(newRegion.CreateSwiftElRadialRegion());
                }
                else
                {
                    GeoPoint cp = newRegion.Points[0];
                    r.CenterPoint = new SwiftGeoPoint(cp.Latitude, cp.Longitude);
                    r.Radius = newRegion.Radius;
                    r.Name = newRegion.Name;
                }
            }
            else
            {
                SwiftElPolygonalRegion r = elConfiguration_FindPolygonalRegion(origName);
                if (r == null)
                {
                    ElConfiguration.PolygonalRegions.Add(newRegion.CreateSwiftElPolygonalRegion());
                }
                else
                {
                    r.Name = newRegion.Name;
                    r.GeoPoints.Clear();
                    foreach (GeoPoint point in newRegion.Points)
                    {
                        r.GeoPoints.Add(new SwiftGeoPoint(point.Latitude, point.Longitude));
                    }
                }
            }
        }

        /// <summary>
        /// Linear search by exact name. string.Compare is case-sensitive here, unlike the
        /// case-insensitive matching in getAllRegionsFromConfig and renameUsageRegion. Returns the
        /// first match, or null.
        /// </summary>
        private SwiftElRadialRegion elConfiguration_FindRadialRegion(string regionName)
        {
            SwiftElRadialRegion r = null;
            foreach (SwiftElRadialRegion region in ElConfiguration.RadialRegions)
            {
                if (string.Compare(region.Name, regionName) == 0)
                {
                    r = region;
                    break;
                }
            }

            return r;
        }

        private SwiftElPolygonalRegion elConfiguration_FindPolygonalRegion(string regionName)
        {
            SwiftElPolygonalRegion r = null;
            foreach (SwiftElPolygonalRegion region in ElConfiguration.PolygonalRegions)
            {
                if (string.Compare(region.Name, regionName) == 0)
                {
                    r = region;
                    break;
                }
            }

            return r;
        }

        /// <summary>
        /// Handles a click on the header checkbox. When every row is checked, all rows are
        /// unchecked; in every other case, including mixed rows, no checked rows and an empty grid,
        /// all rows are checked. Example: 2 of 5 checked becomes 5 of 5.
        /// </summary>
        private void allCheckClickMethod()
        {
            bool innetT = false;
            bool? t = calculateIntegralAllIsCheckedValue();
            if (t != null && t.Value == true)
            {
                innetT = false;
            }
            else
            {
                innetT = true;
            }

            setCheckAll(innetT);
            AllIsChecked = innetT;
        }

        /// <summary>
        /// m_allowWorkAllIsChecked is cleared during the bulk update, so
        /// regionsListContainer_ListChanged does not recompute AllIsChecked after each row. The
        /// finally block restores the flag even if a setter throws, and allCheckClickMethod sets
        /// the final value itself.
        /// </summary>
        private void setCheckAll(bool value)
        {
            try
            {
                m_allowWorkAllIsChecked = false;

                foreach (CpsRegionDatagridWrapper item in RegionsList)
                {
                    item.IsChecked = value;
                }
            }
            finally
            {
                m_allowWorkAllIsChecked = true;
            }
        }

        /// <summary>
        /// Example: three rows with three checked give true, with none checked give false, and with
        /// one checked give null. An empty list also gives null.
        /// </summary>
        private bool? calculateIntegralAllIsCheckedValue()
        {
            bool? result = null;

            int isCheckedCount = 0;
            int isUncheckedCount = 0;

            foreach (CpsRegionDatagridWrapper item in RegionsList)
            {
                if (item.IsChecked)
                {
                    isCheckedCount++;

                }
                else
                {
                    isUncheckedCount++;
                }
            }

            if (isUncheckedCount == 0 && isCheckedCount == 0)
            {
                result = null;
            }
            else if (isCheckedCount == 0)
            {
                result = false;
            }
            else if (isUncheckedCount == 0)
            {
                result = true;
            }
            else
            {
                result = null;
            }

            return result;
        }

        private void regionsListContainer_ListChanged(object sender, EventArgs e)
        {
            // Skipped while setCheckAll is updating the rows in bulk.
            if (m_allowWorkAllIsChecked == true)
            {
                AllIsChecked = calculateIntegralAllIsCheckedValue();
            }

            bool isCheckedRecordFound = false;

            foreach (CpsRegionDatagridWrapper item in RegionsList)
            {
                isCheckedRecordFound = true;
                break;
            }

            IsActiveDeleteBtn = isCheckedRecordFound;
        }

        /// <summary>
        /// Applies the filter to data grid.
        /// </summary>
        private void applyFilterToDataGrid()
        {
            // Clears any pending refresh request first, so timer_Tick does not run this again. The
            // rows are rebuilt from the figures on the map, not from the configuration, as new
            // wrapper objects each time. The remembered region name is then selected; when that
            // name is blank or filtered out, the grid scrolls to its first row.
            m_applyFilterRequestDate = DateTime.MinValue;

            List<CpsRegionDatagridWrapper> regionsOnMap = getRegionsFromMap2();

            fillRegionsListAccordingFilter(regionsOnMap, FilterText);

            m_regionsListContainer.ListChangedThrowEvent();

            if (!scrollTo(m_regionNameForSelectInDatagrid))
            {
                DataGridHelper.ScrollTo(dataGridRegions, 0);
            }
        }

        /// <summary>
        /// Gets the regions from map.
        /// </summary>
        /// <returns></returns>
        private List<CpsRegion> getRegionsFromMap()
        {
            // Collects the polygon figures and then the radial figures that are CpsRegion
            // instances. Before CpsMap_Loaded creates the layer, the result is empty.
            List<CpsRegion> result = new List<CpsRegion>();

            if (m_regionsOnMap != null)
            {
                foreach (IFigure f in m_regionsOnMap.Figures)
                {
                    CpsRegion r = f as CpsRegion;
                    if (r != null)
                    {
                        result.Add(r);
                    }
                }

                foreach (IFigure f in m_regionsOnMap.FiguresRadial)
                {
                    CpsRegion r = f as CpsRegion;
                    if (r != null)
                    {
                        result.Add(r);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the regions from map2.
        /// </summary>
        /// <returns></returns>
        private List<CpsRegionDatagridWrapper> getRegionsFromMap2()
        {
            List<CpsRegionDatagridWrapper> result = new List<CpsRegionDatagridWrapper>();
            foreach (CpsRegion region in getRegionsFromMap())
            {
                result.Add(new CpsRegionDatagridWrapper(region, m_regionsListContainer));
            }
            return result;
        }

        /// <summary>
        /// Fills the regions list according filter.
        /// </summary>
        /// <param name="sourceList">The source list.</param>
        /// <param name="regionNameFilter">The region name filter.</param>
        private void fillRegionsListAccordingFilter(
            List<CpsRegionDatagridWrapper> sourceList,
            string regionNameFilter)
        {
            RegionsList.Clear();
            foreach (CpsRegionDatagridWrapper region in sourceList)
            {
                // A row passes when the filter is empty, or when its name contains the filter
                // under a current-culture, case-insensitive comparison. Example: the filter "ar"
                // keeps both "Area1" and "Harbor".
                if (string.IsNullOrEmpty(regionNameFilter) ||
                    region.RegionName.IndexOf(regionNameFilter, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    RegionsList.Add(region);
                }
            }
        }

        private static void setZoomStaticMethod(
            DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            CpsMap c = o as CpsMap;
            if (c != null)
            {
                // The callback runs only when the value actually changes, so the timer writing
                // back an unchanged map zoom does not touch the map or the slider.
                c.setZoom((int)e.NewValue);
            }
        }

        private void setZoom(int newZoom)
        {
            MapCntrl.Map.Zoom = newZoom;
            SliderZoom.Value = newZoom;
        }

        private void ZoomPlus_OnClick(object sender, RoutedEventArgs e)
        {
            MapCntrl.Map.Zoom += 1;
        }

        /// <summary>
        /// Zooming out stops at 3, the same minimum that CpsMap_Loaded sets. Zooming in is not
        /// bounded by this handler.
        /// </summary>
        private void ZoomMinus_OnClick(object sender, RoutedEventArgs e)
        {
            if (MapCntrl.Map.Zoom > 3)
            {
                MapCntrl.Map.Zoom -= 1;
            }
        }

        public void Map_ZoomEnded(object sender, EventArgs e)
        {
            // After a zoom ends, the regions layer is told to rebuild its points with AddedPoints;
            // Map_ZoomHappened calls ClearBeforMove while the zoom is in progress.
            if (m_regionsOnMap != null)
            {
                m_regionsOnMap.AddedPoints();
            }
        }

        public void Map_ZoomHappened(object sender, EventArgs e)
        {
            if (m_regionsOnMap != null)
            {
                m_regionsOnMap.ClearBeforMove();
            }
        }

        private void regionNameChangedMethod(object textBox)
        {
            // Stores the text of the bound name box; a parameter that is not a TextBox is ignored.
            TextBox t = null;
            t = textBox as TextBox;
            if (t != null)
            {
                RegionNameText = t.Text;
            }
        }

        private void radiusChangedMethod(object radiusFloat)
        {
            // Only a boxed double is accepted; any other parameter leaves RegionRadius unchanged.
            if (radiusFloat is double)
                RegionRadius = (double)radiusFloat;
        }

        /// <summary>
        /// Only requests a refresh. Each call moves the request time forward, and timer_Tick
        /// applies the filter once the request is 500 ms old, which happens 500 to 700 ms after the
        /// last keystroke given the 200 ms tick. Example: three letters typed 100 ms apart cause a
        /// single refresh.
        /// </summary>
        private void filterChangedMethod(object textBox)
        {
            TextBox t = null;
            t = textBox as TextBox;
            if (t != null)
            {
                FilterText = t.Text;
            }
            m_applyFilterRequestDate = DateTime.Now;
        }

        private void TbRadius_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The radius is applied 10 ms later, on the dispatcher through execWithDelay, rather
            // than inside the TextChanged event.
            execWithDelay(new Action(() => applyNewRadius()), 10);
        }

        /// <summary>
        /// Applies a typed radius when it differs from RegionRadius. The circle is redrawn only in
        /// DrawingEllipse with a known centre, and only while editing a saved region or after the
        /// first click has placed the centre. The circumference point is built on the centre's
        /// meridian. Passing false stops setRadialRegion from writing tbRadius back, which would
        /// raise TextChanged again.
        /// </summary>
        private void applyNewRadius()
        {
            if (!ConvertHelper.IsEqualDouble(RegionRadius, tbRadius.ValueFloat))
            {
                RegionRadius = tbRadius.ValueFloat;
                if (MapMode == EnumMapMode.DrawingEllipse && m_lastCentralPoint != null)
                {
                    if (m_editingRegion != null || m_allowSetRadialRegionByCentralClick == false)
                    {
                        GeoPoint mousePosition = new GeoPoint(
                        GeoHelper.GetLatitudeFromDistance(
                            m_lastCentralPoint.Latitude,
                            m_lastCentralPoint.Longitude,
                            RegionRadius),
                            m_lastCentralPoint.Longitude);
                        setRadialRegion(m_lastCentralPoint, mousePosition, false);
                    }
                }
            }
        }

        /// <summary>
        /// Fits the region into the view and then centres on it. For a circle the fit uses the
        /// centre and a point five radii away along the meridian, so a 2 km circle is fitted as a
        /// 10 km span. For a polygon the fit uses point 0 of its super region and a point twice the
        /// distance from point 0 to point 2 away, and the view is then centred on point 0.
        /// </summary>
        private void scrollMapToRegion(CpsRegion region)
        {
            List<GeoPoint> list = new List<GeoPoint>();
            double deltaLat, deltaLon;
            if (region.IsRadial)
            {
                deltaLat = GeoHelper.GetLatitudeFromDistance(
                    region.Points[0].Latitude,
                    region.Points[0].Longitude,
                    region.Radius * 5);

                deltaLon = region.Points[0].Longitude;

                list.Add(region.Points[0]);

                list.Add(new GeoPoint(deltaLat, deltaLon));

                MapCntrl.Map.ZoomToGeoRegion(list);
                MapCntrl.Map.SetPosition(region.Points[0]);
            }
            else
            {
                List<CpsRegion> regions = new List<CpsRegion>();
                regions.Add(region);

                CpsRegion sregion = CpsRegion.GetSuperRegion(regions);

                GeoPoint p1 = sregion.Points[0];
                GeoPoint p2 = sregion.Points[2];

                double delta = GeoHelper.CalcDelta(p1.Latitude, p1.Longitude, p2.Latitude, p2.Longitude);

                deltaLat = GeoHelper.GetLatitudeFromDistance(
                    p1.Latitude,
                    p1.Longitude,
                    delta * 2);

                list.Add(p1);

                list.Add(new GeoPoint(deltaLat, p1.Longitude));

                MapCntrl.Map.ZoomToGeoRegion(list);
                MapCntrl.Map.SetPosition(p1);
            }
        }

        /// <summary>
        /// Clears the highlight layer, the handle layer and the working shape of m_regionsOnMap,
        /// but keeps its saved figures. The same Radius value is written in cancelDrawRegionMethod.
        /// </summary>
        private void clearSelection()
        {
            m_customLocations.ClearAll();
            m_selectedRegion.ClearAll();
            m_regionsOnMap.ClearPoints();
            m_regionsOnMap.Radius = -1E-6;
        }

        /// <summary>
        /// Pins both zoom limits to the current zoom. allowChangeZoom undoes this using the limits
        /// cached in CpsMap_Loaded.
        /// </summary>
        private void stopChangeZoom()
        {
            MapCntrl.Map.Environment.MinZoom = MapCntrl.Map.Zoom;
            MapCntrl.Map.Environment.MaxZoom = MapCntrl.Map.Zoom;
        }

        private void allowChangeZoom()
        {
            MapCntrl.Map.Environment.MinZoom = m_minZoom;
            MapCntrl.Map.Environment.MaxZoom = m_maxZoom;
        }

        /// <summary>
        /// The centre handle exists only when there are three or more vertices. With fewer, it is
        /// removed, so a whole-polygon move cannot start.
        /// </summary>
        private void showCentralPointForCustomLocations()
        {
            if (m_customLocations.Points.Count >= 3)
            {
                CpsRegion r = new CpsRegion();
                r.Points.AddRange(m_customLocations.Points);
                showCentralPoint(r);
            }
            else
            {
                m_centerPolygon.ClearAll();
            }
        }

        private void showCentralPoint(CpsRegion region)
        {
            showCentralPoint(getSimpleCentre(region));
        }

        /// <summary>
        /// An existing handle is reused and moved in place, because movePolygon and the hit tests
        /// read m_centerPolygon.Points[0] directly. Otherwise the layer is reset to a single copied
        /// point, so the handle is not shared with the caller's point.
        /// </summary>
        private void showCentralPoint(GeoPoint geopoint)
        {
            if (m_centerPolygon.Points.Count != 1)
            {
                m_centerPolygon.ClearAll();
                m_centerPolygon.AddPoint(geopoint.Copy());
            }
            else
            {
                m_centerPolygon.Points[0].Latitude = geopoint.Latitude;
                m_centerPolygon.Points[0].Longitude = geopoint.Longitude;

            }
        }

        /// <summary>
        /// Creates the color.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns></returns>
        private Brush createColor(string color)
        {
            var converter = new BrushConverter();
            return (Brush)converter.ConvertFrom(color);
        }

        /// <summary>
        /// Gets the central simple for mass GeoPoint.
        /// </summary>
        /// <param name="region">Mass.</param>
        /// <returns></returns>
        private GeoPoint getSimpleCentre(CpsRegion region)
        {
            // Returns the screen midpoint of points 0 and 2 of the super region that
            // CpsRegion.GetSuperRegion builds for this one region.
            CpsRegion regPolygon = CpsRegion.GetSuperRegion(new List<CpsRegion>() { region });
            return getCentreLine(regPolygon.Points[0], regPolygon.Points[2]);
        }

        /// <summary>
        /// Gets the centre line.
        /// </summary>
        /// <param name="point1">The point1.</param>
        /// <param name="point2">The point2.</param>
        /// <returns></returns>
        private GeoPoint getCentreLine(GeoPoint point1, GeoPoint point2)
        {
            // The midpoint is computed on integer tile coordinates at the current zoom. calcCentre
            // truncates, so 3 and 6 give 4.
            TilePointInt tp1 = MapCntrl.Map.GeoToPoint(point1);
            TilePointInt tp2 = MapCntrl.Map.GeoToPoint(point2);

            int pointx = calcCentre(tp1.X, tp2.X);
            int pointy = calcCentre(tp1.Y, tp2.Y);
            return MapCntrl.Map.PointToGeo(pointx, pointy);
        }

        /// <summary>
        /// Calculate middle value.
        /// </summary>
        /// <param name="val1">Value 1</param>
        /// <param name="val2">Value 2</param>
        /// <returns></returns>
        private static int calcCentre(int val1, int val2)
        {
            return (val1 + val2) / 2;
        }

        /// <summary>
        /// Scrolls to the specified region in grid.
        /// </summary>
        /// <param name="regionNameForScroll">Text filter.</param>
        /// <returns>True, if scroll completed successfully; otherwise - false.</returns>
        private bool scrollTo(string regionNameForScroll)
        {
            // Selects the first row whose name matches exactly and case-sensitively. Setting
            // DatagridSelectedRegion also highlights the region on the map through
            // setNewSelectedRecord. Returns false for a blank name or when no row matches.
            if (string.IsNullOrWhiteSpace(regionNameForScroll))
            {
                return false;
            }
            CpsRegionDatagridWrapper dgr = null;
            foreach (CpsRegionDatagridWrapper r in RegionsList)
            {
                if (string.Compare(r.RegionName, regionNameForScroll) == 0)
                {
                    dgr = r;
                    break;
                }
            }

            if (dgr != null)
            {
                DatagridSelectedRegion = dgr;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the nearest geopoint.
        /// </summary>
        /// <param name="geopoint">The geopoint.</param>
        /// <returns></returns>
        private GeoPoint findNearestGeopoint(GeoPoint geopoint)
        {
            // Finds the working point of m_regionsOnMap closest by DistanceTo; 1E9 serves as a
            // large starting bound. Returns null when there are no points.
            double delta = 1E9;
            GeoPoint nearest = null;
            foreach (GeoPoint gp in m_regionsOnMap.Points)
            {
                double d1 = geopoint.DistanceTo(gp);
                if (d1 < delta)
                {
                    delta = d1;
                    nearest = gp;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Finds the nearest geopoint from custom location.
        /// </summary>
        /// <param name="geopoint">The geopoint.</param>
        /// <returns></returns>
        private GeoPoint findNearestGeopointFromCustomLocation(GeoPoint geopoint)
        {
            // The same search over the handle points. MapControl_PreviewMouseDown uses it to map a
            // working point to its handle, because drags update handles by Id.
            double delta = 1E9;
            GeoPoint nearest = null;
            foreach (GeoPoint gp in m_customLocations.Points)
            {
                double d1 = geopoint.DistanceTo(gp);
                if (d1 < delta)
                {
                    delta = d1;
                    nearest = gp;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Determines whether [is side by side points] [the specified geo point1].
        /// </summary>
        /// <param name="geoPoint1">The geo point1.</param>
        /// <param name="geoPoint2">The geo point2.</param>
        /// <returns></returns>
        private bool isSideBySidePoints(GeoPoint geoPoint1, GeoPoint geoPoint2)
        {
            // Hit test in tile pixels at the current zoom: both axis differences must be below 7.
            // Example: (100,100) and (106,94) count as side by side, while (100,100) and (107,100)
            // do not.
            TilePointInt p1 = MapCntrl.Map.GeoToPoint(geoPoint1);
            TilePointInt p2 = MapCntrl.Map.GeoToPoint(geoPoint2);

            return Math.Abs(p1.X - p2.X) < 7 && Math.Abs(p1.Y - p2.Y) < 7;
        }

        /// <summary>
        /// Executes the with delay.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="delayMillisec">The delay millisec.</param>
        private void execWithDelay(Delegate method, int delayMillisec)
        {
            // Sleeps on a thread-pool thread, then posts the delegate to the application
            // dispatcher at Normal priority, so the delegate runs on the UI thread no sooner than
            // the delay. Exceptions during the sleep or the post are swallowed. Exceptions thrown
            // by the delegate happen later on the dispatcher and are not caught here.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Thread.Sleep(delayMillisec);
                    Application.Current.Dispatcher.BeginInvoke(
                        System.Windows.Threading.DispatcherPriority.Normal,
                        method);
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Generates the uniq name of region.
        /// </summary>
        /// <param name="sourceName">Source name.</param>
        /// <returns>Uniq name of region.</returns>
        private string generateUniqNameRegion(string sourceName)
        {
            // Returns the name unchanged when no region of either kind has exactly that name.
            // Otherwise trailing digits are peeled off by the CutTailIfEqual calls, repeated until
            // a pass changes nothing, and the lowest free number is appended. Example: with
            // "Zone12" and "Zone1" taken, "Zone12" gives base "Zone" and result "Zone2". A blank
            // name gives "1", or the next free number.
            if (string.IsNullOrWhiteSpace(sourceName))
            {
                sourceName = string.Empty;
            }
            else
            {
                var polygonalRegion = elConfiguration_FindPolygonalRegion(sourceName);
                var radialRegion = elConfiguration_FindRadialRegion(sourceName);

                //регион с таким именем не найден, поэтому просто его возвращаем
                if (polygonalRegion == null && radialRegion == null)
                {
                    return sourceName;
                }
            }

            //регион с таким именем уже есть, поэтому дописываем цифры
            string baseName = sourceName;

            if (!string.IsNullOrEmpty(baseName))
            {
                string previousBaseName;
                do
                {
                    // A name made only of digits, such as "123", is reduced to an empty base, so
                    // the result is a bare number.
                    if (string.IsNullOrWhiteSpace(baseName))
                    {
                        baseName = string.Empty;
                        break;
                    }

                    previousBaseName = baseName;
                    baseName = StringHelper.CutTailIfEqual(baseName, "0");
                    baseName = StringHelper.CutTailIfEqual(baseName, "1");
                    baseName = StringHelper.CutTailIfEqual(baseName, "2");
                    baseName = StringHelper.CutTailIfEqual(baseName, "3");
                    baseName = StringHelper.CutTailIfEqual(baseName, "4");
                    baseName = StringHelper.CutTailIfEqual(baseName, "5");
                    baseName = StringHelper.CutTailIfEqual(baseName, "6");
                    baseName = StringHelper.CutTailIfEqual(baseName, "7");
                    baseName = StringHelper.CutTailIfEqual(baseName, "8");
                    baseName = StringHelper.CutTailIfEqual(baseName, "9");

                } while (string.Compare(previousBaseName, baseName) != 0);
            }

            int number = 0;
            string candidateName;
            do
            {
                number++;
                candidateName = baseName + number;
            } while (elConfiguration_FindPolygonalRegion(candidateName) != null || elConfiguration_FindRadialRegion(candidateName) != null);

            return candidateName;
        }

        private int getPositionForInsert(GeoPoint mouseClick)
        {
            // Uses the working polygon of m_regionsOnMap as the vertex list.
            return getPositionForInsert(m_regionsOnMap.Points, mouseClick);
        }

        /// <summary>
        /// Gets the index for position in polygon for new point.
        /// </summary>
        /// <param name="regionPoints">The region points.</param>
        /// <param name="sourcePoint">The source point.</param>
        /// <returns>Position in polygon for new point. Value -1, if error.</returns>
        private int getPositionForInsert(IEnumerable<GeoPoint> regionPoints, GeoPoint sourcePoint)
        {
            // Returns the index just after the first segment whose thin band contains the point,
            // so the new vertex lands between that segment's two ends. Example: a click on the
            // segment between points 2 and 3 returns 3. Only segments between consecutive points
            // are tested; the closing edge from the last point back to the first is not, and a
            // click there returns -1.
            List<GeoPoint> list = new List<GeoPoint>();
            foreach (var p in regionPoints)
            {
                list.Add(p);
            }

            for (int i = 0; i < list.Count - 1; i++)
            {
                CpsRegion cr = createBorderRegion(list[i], list[i + 1]);
                if (cr.IsInRegion(sourcePoint))
                {
                    return i + 1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Create temporary region by specified points.
        /// </summary>
        /// <param name="gPoint1">First geopoint.</param>
        /// <param name="gPoint2">Second geopoint.</param>
        /// <returns></returns>
        private CpsRegion createBorderRegion(GeoPoint gPoint1, GeoPoint gPoint2)
        {
            TilePointInt p1 = MapCntrl.Map.GeoToPoint(gPoint1);
            TilePointInt p2 = MapCntrl.Map.GeoToPoint(gPoint2);

            return createBorderRegion(p1, p2);
        }

        /// <summary>
        /// Create temporary region by specified points.
        /// </summary>
        /// <param name="point1">First point.</param>
        /// <param name="point2">Second point.</param>
        /// <returns></returns>
        private CpsRegion createBorderRegion(TilePointInt point1, TilePointInt point2)
        {
            // Builds a band around a segment in tile pixels. The two ends are ordered by X, and
            // each end is then pushed 4 pixels to both sides in a direction chosen by the sign of
            // the slope. Example: ends (10,10) and (20,30) give the corners (14,6), (6,14),
            // (16,34) and (24,26). The band depends on the current zoom.
            if (point1.X > point2.X)
            {
                return createBorderRegion(point2, point1);
            }

            int delta = 4;
            TilePointInt pt1;
            TilePointInt pt2;
            TilePointInt pt3;
            TilePointInt pt4;
            if (point2.Y > point1.Y)
            {
                pt1 = new TilePointInt(point1.X + delta, point1.Y - delta);
                pt2 = new TilePointInt(point1.X - delta, point1.Y + delta);
                pt3 = new TilePointInt(point2.X - delta, point2.Y + delta);
                pt4 = new TilePointInt(point2.X + delta, point2.Y - delta);
            }
            else
            {
                pt1 = new TilePointInt(point1.X - delta, point1.Y - delta);
                pt2 = new TilePointInt(point1.X + delta, point1.Y + delta);
                pt3 = new TilePointInt(point2.X + delta, point2.Y + delta);
                pt4 = new TilePointInt(point2.X - delta, point2.Y - delta);
            }

            GeoPoint geo1 = MapCntrl.Map.PointToGeo(pt1.X, pt1.Y);
            GeoPoint geo2 = MapCntrl.Map.PointToGeo(pt2.X, pt2.Y);
            GeoPoint geo3 = MapCntrl.Map.PointToGeo(pt3.X, pt3.Y);
            GeoPoint geo4 = MapCntrl.Map.PointToGeo(pt4.X, pt4.Y);

            CpsRegion r = new CpsRegion();
            r.Name = "tempRegion";
            r.Points.Add(geo1);
            r.Points.Add(geo2);
            r.Points.Add(geo3);
            r.Points.Add(geo4);

            return r;
        }

        /// <summary>
        /// Finds the record in data grid by name.
        /// </summary>
        /// <param name="regionName">Name of the region.</param>
        /// <returns></returns>
        private CpsRegionDatagridWrapper findRecordInDataGrid(string regionName)
        {
            // Exact, case-sensitive match on the wrapped region's name. Returns null when the
            // region is filtered out of the grid.
            foreach (CpsRegionDatagridWrapper cpsr in RegionsList)
            {
                if (string.Compare(regionName, cpsr.Region.Name) == 0)
                {
                    return cpsr;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the regions to el configuration.
        /// </summary>
        /// <param name="regions">The regions.</param>
        public void AddRegionsToElConfiguration(IEnumerable<CpsRegion> regions)
        {
            // Each region is saved with no old region, so it is matched by its own name and
            // overwrites a stored region of the same kind and name instead of being added twice.
            // Map figures and the grid are not refreshed by this method.
            foreach (CpsRegion region in regions)
            {
                saveRegionToElConfiguration(region, null);
            }
        }

        /// <summary>
        /// Gets the regions from el configuration.
        /// </summary>
        public List<CpsRegion> GetRegionsFromElConfiguration()
        {
            // Returns new CpsRegion objects for all configured regions, polygonal ones first,
            // without the name exclusion that getAllRegionsFromConfig offers.
            List<CpsRegion> regions = new List<CpsRegion>();
            foreach (SwiftElPolygonalRegion region in ElConfiguration.PolygonalRegions)
            {
                regions.Add(CpsRegion.CreateRegion(region));
            }
            foreach (SwiftElRadialRegion region in ElConfiguration.RadialRegions)
            {
                regions.Add(CpsRegion.CreateRegion(region));
            }
            return regions;
        }

        #endregion Commands

        #region INotifyPropertyChanged interface utility members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies the client that a property value is changed.
        /// </summary>
        /// <param name="propertyName"></param>
        protected void onPropertyChanged(string propertyName)
        {
            // The event is raised only when it has subscribers.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion INotifyPropertyChanged interface utility members

        #region Using the timer

        /// <summary>
        /// This method starts the timer.
        /// </summary>
        private void startTimer()
        {
            // Any existing timer is stopped and unhooked first, so repeated Loaded events never
            // leave two timers ticking. The interval is 200 ms.
            stopTimer();

            m_timer = new DispatcherTimer();
            // Hook up the Tick event for the timer.
            m_timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            m_timer.Tick += timer_Tick;

            // Start the timer
            m_timer.Start();
        }

        /// <summary>
        /// This method stops and destroys the timer.
        /// </summary>
        private void stopTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Tick -= timer_Tick;
                m_timer = null;
            }
        }

        /// <summary>
        /// When the timer reaches its interval, execute this method.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // MinValue means no refresh is pending. A request is served once it is 500 ms old, so
            // rapid filter changes or deletions collapse into one refresh. The map's zoom is
            // copied into Zoom on every tick, which keeps the slider in step with zooming by wheel
            // or buttons.
            if (m_applyFilterRequestDate != DateTime.MinValue)
            {
                if (DateHelper.TimeExpired(m_applyFilterRequestDate, 500))
                {
                    applyFilterToDataGrid();
                }
            }

            Zoom = MapCntrl.Map.Centre.Zoom;
        }

        #endregion Using the timer

        /// <summary>
        /// Bind key press commands to host window.
        /// </summary>
        private void bindKeyPressCommands()
        {
            // New KeyBinding instances are created on each call and added to the parent window's
            // InputBindings, so the keys work anywhere in that window while the control is loaded.
            // unbindKeyPressCommands removes exactly these instances.
            m_KeyBindCtrlC = new KeyBinding(KeyCtrlC_Command, Key.C, ModifierKeys.Control);
            m_KeyBindCtrlV = new KeyBinding(KeyCtrlV_Command, Key.V, ModifierKeys.Control);
            m_KeyBindEsc = new KeyBinding(KeyEsc_Command, Key.Escape, ModifierKeys.None);
            m_KeyBindDelete = new KeyBinding(KeyDelete_Command, Key.Delete, ModifierKeys.None);
            m_KeyBindEnter = new KeyBinding(KeyEnter_Command, Key.Return, ModifierKeys.None);

            m_hostWindow = WpfHelper.GetParentWindow(this);

            m_hostWindow.InputBindings.Add(m_KeyBindCtrlC);
            m_hostWindow.InputBindings.Add(m_KeyBindCtrlV);
            m_hostWindow.InputBindings.Add(m_KeyBindEsc);
            m_hostWindow.InputBindings.Add(m_KeyBindDelete);
            m_hostWindow.InputBindings.Add(m_KeyBindEnter);
        }

        /// <summary>
        /// Unbind key press commands from host window.
        /// </summary>
        private void unbindKeyPressCommands()
        {
            // Each binding is removed and its field cleared, so a second call does nothing.
            if (m_hostWindow != null)
            {
                if (m_KeyBindCtrlC != null)
                {
                    m_hostWindow.InputBindings.Remove(m_KeyBindCtrlC);
                    m_KeyBindCtrlC = null;
                }

                if (m_KeyBindCtrlV != null)
                {
                    m_hostWindow.InputBindings.Remove(m_KeyBindCtrlV);
                    m_KeyBindCtrlV = null;
                }

                if (m_KeyBindEsc != null)
                {
                    m_hostWindow.InputBindings.Remove(m_KeyBindEsc);
                    m_KeyBindEsc = null;
                }

                if (m_KeyBindDelete != null)
                {
                    m_hostWindow.InputBindings.Remove(m_KeyBindDelete);
                    m_KeyBindDelete = null;
                }

                if (m_KeyBindEnter != null)
                {
                    m_hostWindow.InputBindings.Remove(m_KeyBindEnter);
                    m_KeyBindEnter = null;
                }
            }
        }

        /// <summary>
        /// Callback for DatagridSelectedRegion. It accepts either a grid wrapper or a bare
        /// CpsRegion as the new value; null or any other value leaves the map highlight untouched.
        /// </summary>
        private static void setNewSelectedRecord(
            DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            CpsMap c = o as CpsMap;
            if (c != null)
            {
                CpsRegionDatagridWrapper dgSelectedItem = e.NewValue as CpsRegionDatagridWrapper;
                CpsRegion region = e.NewValue as CpsRegion;
                if (dgSelectedItem != null)
                {
                    c.poroceessNewSelectedRecord(dgSelectedItem.Region);
                }
                else if (region != null)
                {
                    c.poroceessNewSelectedRecord(region);
                }
            }
        }

        /// <summary>
        /// Highlights the region: a circle through the working circle of m_regionsOnMap, a polygon
        /// through m_selectedRegion. The map scrolls to the region only when the grid was clicked
        /// or used from the keyboard within the last 500 ms, so selecting a region by clicking the
        /// map leaves the view where it is.
        /// </summary>
        private void poroceessNewSelectedRecord(CpsRegion newSelectedObject)
        {
            if (newSelectedObject != null)
            {
                clearSelection();

                if (newSelectedObject.IsRadial)
                {
                    m_regionsOnMap.SetCenterRadialRegion(
                         newSelectedObject.Points[0],
                         newSelectedObject.Radius);
                }
                else
                {
                    foreach (GeoPoint point in newSelectedObject.Points)
                    {
                        m_selectedRegion.AddPoint(point);
                    }
                }
            }

            MapCntrl.Map.Invalidate();

            if (!DateHelper.TimeExpired(m_lastDataGridActivity, 500))
                scrollMapToRegion(newSelectedObject);
        }

        private List<CpsRegion> getRegionsByPoint(GeoPoint point)
        {
            // Lists every figure that contains the point, polygons first; callers act on the first
            // match.
            List<CpsRegion> rl = new List<CpsRegion>();
            foreach (CpsRegion r in getRegionsFromMap())
            {
                if (r.IsInRegion(point))
                {
                    rl.Add(r);
                }
            }

            return rl;
        }

        /// <summary>
        /// Editing starts only in Normal mode, and only when the double-click lands on a grid row
        /// rather than on the header or on empty space.
        /// </summary>
        private void dataGridRegions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (MapMode == EnumMapMode.Normal)
            {
                CpsRegionDatagridWrapper dgSelectedItem = this.DatagridSelectedRegion;

                DataGridRow row = ItemsControl.ContainerFromElement((DataGrid)sender, e.OriginalSource as DependencyObject) as DataGridRow;

                if (dgSelectedItem != null && row != null)
                {
                    startEditRegionMethod();
                }
            }
        }

        /// <summary>
        /// Records the view's top-left geo position and zoom; the button-up handler compares them
        /// to tell a click from a map drag. Every handle's tile position is also saved by Id for
        /// shiftPointLocation. In drawing modes, a press near a vertex or the centre handle starts
        /// a drag and stops the map from panning.
        /// </summary>
        private void MapControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            m_mouseDownMapLocation = MapCntrl.Map.PointToGeo(0, 0);
            m_mouseDownMapZoom = MapCntrl.Map.Centre.Zoom;

            m_mouseDownPointWhenMove = MapCntrl.Map.PointToGeo(
                e.GetPosition(MapCntrl));

            GeoPoint mousePosition = MapCntrl.Map.PointToGeo(
                e.GetPosition(MapCntrl));

            m_mouseDownTilePoint = MapCntrl.Map.GeoToPoint(mousePosition);

            m_mouseDownPolygonState.Clear();

            foreach (GeoPoint point in m_customLocations.Points)
            {
                m_mouseDownPolygonState.Add(point.Id, new PointDetails(point, MapCntrl.Map.GeoToPoint(point)));
            }

            MapCntrl.Focus();

            if (MapMode == EnumMapMode.DrawingPolygonal)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // The working points are searched first, and the nearest one is then mapped to
                    // its handle, because the drag moves handles by Id. A nearby vertex takes
                    // precedence over the centre handle when both are within reach.
                    GeoPoint nrr = findNearestGeopoint(mousePosition);
                    if (nrr != null && isSideBySidePoints(mousePosition, nrr))
                    {
                        m_mouseDownPointWhenMove = findNearestGeopointFromCustomLocation(nrr);
                        MapCntrl.AllowMouseToMoveMap = false;
                        MapCntrl.SetNormalMouseMode();
                        MovePointMode = EnumMovePointMode.MovePointPolygonal;
                        return;
                    }
                    else if (m_centerPolygon.Points.Count == 1 && isSideBySidePoints(mousePosition, m_centerPolygon.Points[0]))
                    {
                        //click on control point on the polygon (for move whole polygon)
                        MapCntrl.AllowMouseToMoveMap = false;
                        MapCntrl.SetNormalMouseMode();
                        MovePointMode = EnumMovePointMode.MovePolygonWhole;
                        return;
                    }
                }
            }
            else if (MapMode == EnumMapMode.DrawingEllipse)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    GeoPoint np = findNearestGeopointFromCustomLocation(mousePosition);
                    if (np != null && isSideBySidePoints(mousePosition, np))
                    {
                        m_mouseDownPointWhenMove = np;
                        MapCntrl.AllowMouseToMoveMap = false;
                        MapCntrl.SetNormalMouseMode();
                        // On a circle, the handle equal to m_lastCentralPoint moves the centre;
                        // the other handle changes the radius.
                        if (GeoPoint.IsSame(m_lastCentralPoint, np))
                        {
                            MovePointMode = EnumMovePointMode.MovePointCentreEllipse;
                        }
                        else
                        {
                            //circle
                            MovePointMode = EnumMovePointMode.ChangeRadiusCircle;
                        }
                    }
                }
            }
        }

        private void mapControl_MouseMove(object sender, MouseEventArgs e)
        {
            
            // m_lastMousePosition is updated in every mode, because paste and Enter read it. The
            // rest runs only outside Normal mode: an active drag moves a vertex, the centre, the
            // radius or the whole polygon; the copy-move modes make the shape follow the mouse;
            // otherwise the cursor shows what a click would do.
            m_lastMousePosition = MapCntrl.Map.PointToGeo(
                e.GetPosition(MapCntrl));

            if (MapMode != EnumMapMode.Normal)
            {
                GeoPoint mousePosition = m_lastMousePosition.Copy();

                if (m_mouseDownPointWhenMove != null && MovePointMode != EnumMovePointMode.None)
                {
                    //drag-n-drop points
                    if (MovePointMode == EnumMovePointMode.MovePointPolygonal)
                    {
                        // Only the handle moves during the drag. The working polygon is resynced
                        // from the handles on button up.
                        m_customLocations.UpdatePointPosition(m_mouseDownPointWhenMove.Id, mousePosition);
                    }
                    else if (MovePointMode == EnumMovePointMode.MovePointCentreEllipse)
                    {
                        setRadialRegion(mousePosition, RegionRadius);
                    }
                    else if (MovePointMode == EnumMovePointMode.ChangeRadiusCircle)
                    {
                        setRadialRegion(m_lastCentralPoint, mousePosition, true);
                    }
                    else if (MovePointMode == EnumMovePointMode.MovePolygonWhole)
                    {
                        TilePointInt p = MapCntrl.Map.GeoToPoint(mousePosition);
                        movePolygon(p);
                    }

                    MapCntrl.Map.Invalidate();
                }
                //move edit ellipse
                else if (MapMode == EnumMapMode.CopyMoveEllipse)
                {
                    setRadialRegion(mousePosition, RegionRadius);
                    MapCntrl.Map.Invalidate();
                }
                //move edit polygon
                else if (MapMode == EnumMapMode.CopyMovePolygon)
                {
                    TilePointInt p = MapCntrl.Map.GeoToPoint(mousePosition);
                    movePolygon(p);
                    MapCntrl.Map.Invalidate();
                }
                else
                {
                    GeoPoint nrr = findNearestGeopointFromCustomLocation(mousePosition);
                    if (nrr != null && isSideBySidePoints(mousePosition, nrr))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        if (MapMode == EnumMapMode.DrawingPolygonal)
                        {
                            if (m_centerPolygon.Points.Count == 1 &&
                                isSideBySidePoints(mousePosition, m_centerPolygon.Points[0]))
                            {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                            }
                            else
                            {
                                // Over an edge where a click would insert a vertex, the custom
                                // cursor is shown; elsewhere the arrow is shown.
                                int posIfInsert = getPositionForInsert(mousePosition);
                                if (posIfInsert >= 0)
                                {
                                    System.Windows.Forms.Cursor.Current = Swift.WpfControls.Helpers.CustomCursors.CursorWithBall;
                                }
                                else
                                {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The centre handle jumps to the new location. Every handle is placed at its mouse-down
        /// tile position plus the offset from m_mouseDownTilePoint, so repeated calls during one
        /// drag do not accumulate error. Every handle must be in m_mouseDownPolygonState, or the
        /// dictionary lookup throws.
        /// </summary>
        private void movePolygon(TilePointInt newLocation)
        {
            if (m_centerPolygon.Points.Count == 1)
            {
                GeoPoint ng = MapCntrl.Map.PointToGeo(newLocation.X, newLocation.Y);
                m_centerPolygon.Points[0].Latitude = ng.Latitude;
                m_centerPolygon.Points[0].Longitude = ng.Longitude;
            }

            foreach (GeoPoint point in m_customLocations.Points)
            {
                shiftPointLocation(point, m_mouseDownTilePoint, newLocation);
            }
        }

        private void shiftPointLocation(GeoPoint gpoint, TilePointInt oldLocation, TilePointInt newLocation)
        {
            // Example: mouse down at tile (100,100), handle at (120,80), and mouse now at
            // (130,110). The offset (30,10) moves the handle to (150,90), which is then converted
            // back to geo coordinates at the current zoom.
            int dltX = newLocation.X - oldLocation.X;
            int dltY = newLocation.Y - oldLocation.Y;
            PointDetails pd = m_mouseDownPolygonState[gpoint.Id];
            int x = pd.TilePoint.X + dltX;
            int y = pd.TilePoint.Y + dltY;

            GeoPoint ng = MapCntrl.Map.PointToGeo(x, y);
            gpoint.Latitude = ng.Latitude;
            gpoint.Longitude = ng.Longitude;
        }

        private void MapControl_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The drag point is read and cleared first, so mouse-move stops dragging whichever
            // branch runs below.
            GeoPoint pointWhenMove = m_mouseDownPointWhenMove;
            m_mouseDownPointWhenMove = null;

            GeoPoint mousePosition = MapCntrl.Map.PointToGeo(e.GetPosition(MapCntrl));
            // In Normal mode a click selects the first region under the cursor that has a grid
            // row. When none of those regions is in the filtered grid, the first region is
            // highlighted without changing the grid selection.
            if (MapMode == EnumMapMode.Normal)
            {
                List<CpsRegion> rl = getRegionsByPoint(mousePosition);
                if (rl.Count > 0)
                {
                    CpsRegionDatagridWrapper cpsr = null;
                    foreach (CpsRegion r in rl)
                    {
                        cpsr = findRecordInDataGrid(r.Name);
                        if (cpsr != null) break;
                    }

                    if (cpsr != null)
                    {
                        DatagridSelectedRegion = cpsr;
                        poroceessNewSelectedRecord(DatagridSelectedRegion.Region);
                    }
                    else
                    {
                        poroceessNewSelectedRecord(rl[0]);
                    }
                }
            }
            else if (MapMode == EnumMapMode.CopyMoveEllipse)
            {
                GeoPoint loc1 = MapCntrl.Map.PointToGeo(0, 0);
                GeoPoint loc2 = m_mouseDownMapLocation;
                int zoom1 = MapCntrl.Map.Centre.Zoom;
                int zoom2 = m_mouseDownMapZoom;

                // The view counts as unmoved when the top-left corner and the zoom equal those
                // recorded at mouse-down. Only then is the release treated as a click that places
                // and saves the shape; a drag that panned the map does nothing.
                if (GeoPoint.IsSame(loc1, loc2) && zoom1 == zoom2)
                {
                    setRadialRegion(mousePosition, RegionRadius);
                    finalOkDrawRegionMethod();
                }
            }
            // draw/move edit polygon
            else if (MapMode == EnumMapMode.CopyMovePolygon)
            {
                GeoPoint loc1 = MapCntrl.Map.PointToGeo(0, 0);
                GeoPoint loc2 = m_mouseDownMapLocation;
                int zoom1 = MapCntrl.Map.Centre.Zoom;
                int zoom2 = m_mouseDownMapZoom;

                if (GeoPoint.IsSame(loc1, loc2) && zoom1 == zoom2)
                {
                    m_editingRegion = null;
                    finalOkDrawRegionMethod();

                }
            }
            //drawing polygon with moving points
            else if (MapMode == EnumMapMode.DrawingPolygonal &&
                MovePointMode == EnumMovePointMode.MovePointPolygonal)
            {
                // After a vertex drag, the working polygon is rebuilt from the handles and the
                // centre handle is recomputed.
                MovePointMode = EnumMovePointMode.None;

                if (pointWhenMove != null)
                {
                    if (DateHelper.TimeExpired(m_mouseDownDate, 200))
                    {
                        m_customLocations.UpdatePointPosition(pointWhenMove.Id, mousePosition);
                        m_regionsOnMap.ClearPoints();
                        foreach (GeoPoint point in m_customLocations.Points)
                        {
                            m_regionsOnMap.AddPoint(point);
                        }
                    }
                }

                showCentralPointForCustomLocations();

                MapCntrl.Map.Invalidate();
            }
            //drawing polygon with moving whole polygon
            else if (MapMode == EnumMapMode.DrawingPolygonal &&
                MovePointMode == EnumMovePointMode.MovePolygonWhole)
            {
                MovePointMode = EnumMovePointMode.None;
                MapCntrl.Map.Invalidate();
            }
            //drawing polygon with adding new point
            else if (MapMode == EnumMapMode.DrawingPolygonal)
            {
                GeoPoint loc1 = MapCntrl.Map.PointToGeo(0, 0);
                GeoPoint loc2 = m_mouseDownMapLocation;
                int zoom1 = MapCntrl.Map.Centre.Zoom;
                int zoom2 = m_mouseDownMapZoom;

                if (GeoPoint.IsSame(loc1, loc2) && zoom1 == zoom2)
                {
                    // The click location is copied, and the point is added 100 ms later. A
                    // double-click in between sets m_lastDoubleClick, and addPolygonPoint then
                    // skips the add because fewer than 500 ms have passed.
                    GeoPoint clickLocation =
                        new GeoPoint(mousePosition.Latitude, mousePosition.Longitude);

                    execWithDelay(new Action(delegate
                    {
                        addPolygonPoint(clickLocation);
                    }), 100);
                }
            }
            else if (MapMode == EnumMapMode.DrawingEllipse &&
                MovePointMode == EnumMovePointMode.None &&
                m_editingRegion == null &&
                m_allowSetRadialRegionByCentralClick)
            {
                GeoPoint loc1 = MapCntrl.Map.PointToGeo(0, 0);
                GeoPoint loc2 = m_mouseDownMapLocation;
                int zoom1 = MapCntrl.Map.Centre.Zoom;
                int zoom2 = m_mouseDownMapZoom;

                if (GeoPoint.IsSame(loc1, loc2) && zoom1 == zoom2)
                {
                    // The first unmoved click places the circle centre. Its time is recorded so
                    // MapControl_MouseDoubleClick ignores a double-click within the next second,
                    // and further centre clicks are turned off. The radius is read now and applied
                    // 100 ms later.
                    m_radialRegionFirstClickDate = DateTime.Now;
                    m_allowSetRadialRegionByCentralClick = false;
                    
                    GeoPoint clickLocation =
                        new GeoPoint(mousePosition.Latitude, mousePosition.Longitude);

                    double radius = RegionRadius;
                    
                    execWithDelay(new Action(delegate
                    {
                        setRadialRegion(clickLocation, radius);
                    }), 100);
                }
            }

            // Every release re-enables map panning and ends any drag mode.
            MapCntrl.AllowMouseToMoveMap = true;
            MovePointMode = EnumMovePointMode.None;
        }

        private void addPolygonPoint(GeoPoint clickLocation)
        {
            // Skipped within 500 ms of a double-click. A click on an edge is inserted between that
            // edge's two ends, in both the working polygon and the handles; otherwise the point is
            // appended. The point and its time are recorded so a double-click can take it back.
            if (DateHelper.TimeExpired(m_lastDoubleClick, 500))
            {
                int posIfInsert = getPositionForInsert(clickLocation);
                if (posIfInsert >= 0)
                {
                    m_regionsOnMap.InsertPoint(clickLocation, posIfInsert);
                    m_customLocations.InsertPoint(clickLocation, posIfInsert);
                }
                else
                {
                    m_regionsOnMap.AddPoint(clickLocation);
                    m_customLocations.AddPoint(clickLocation);
                }
                m_lastAddedPoint = clickLocation;
                m_lastAddedPointDate = DateTime.Now;

                showCentralPointForCustomLocations();

                MapCntrl.Map.Invalidate();
            }
        }

        private void setRadialRegion(GeoPoint centerPoint, double radiusInKm)
        {
            // Skipped within 500 ms of a double-click. The previous centre is kept in
            // m_prevCentralPoint, so MapControl_MouseDoubleClick can undo a centre that moved just
            // before a double-click. This overload does not cap the radius.
            if (DateHelper.TimeExpired(m_lastDoubleClick, 500))
            {
                m_regionsOnMap.SetCenterRadialRegion(
                    centerPoint,
                    radiusInKm);
                //show two-points line (center and planned radius)
                visualizeTwoPointRadialRegion(centerPoint, radiusInKm);

                m_prevCentralPoint = m_lastCentralPoint;
                m_lastCentralPoint = centerPoint;
                m_lastAddedPointDate = DateTime.Now;
                MapCntrl.Map.Invalidate();
            }
        }

        private void setRadialRegion(
            GeoPoint centerPoint,
            GeoPoint circlePoint,
            bool withSetTextBoxRadius)
        {
            // The radius is the distance from the centre to the circumference point, capped at
            // maxRegionRadius; for example, a point 80 away gives 65. With withSetTextBoxRadius
            // the text box is updated too, which raises TextChanged and a delayed applyNewRadius
            // that normally finds both values equal and does nothing.
            if (DateHelper.TimeExpired(m_lastDoubleClick, 500))
            {
                double radius = GeoHelper.CalcDelta(
                    centerPoint.Latitude,
                    centerPoint.Longitude,
                    circlePoint.Latitude,
                    circlePoint.Longitude);

                if (radius > maxRegionRadius)
                {
                    radius = maxRegionRadius;
                }

                RegionRadius = radius;
                if (withSetTextBoxRadius)
                {
                    tbRadius.ValueFloat = RegionRadius;
                }

                m_regionsOnMap.SetCenterRadialRegion(
                    centerPoint,
                    RegionRadius);

                //show two-points line (center and planned radius)
                visualizeTwoPointRadialRegion(centerPoint, RegionRadius);

                MapCntrl.Map.Invalidate();
            }
        }

        private void MapControl_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            GeoPoint mousePosition = MapCntrl.Map.PointToGeo(e.GetPosition(MapCntrl));
            // A right click in polygon mode removes the vertex under the cursor, or the last
            // vertex when none is near, and then updates the centre handle. Other modes ignore the
            // right click.
            if (MapMode == EnumMapMode.DrawingPolygonal)
            {
                GeoPoint nrr = findNearestGeopoint(mousePosition);
                if (nrr != null && isSideBySidePoints(mousePosition, nrr))
                {
                    m_regionsOnMap.RemovePoint(nrr);
                    m_customLocations.RemovePoint(nrr);
                }
                else
                {
                    int i = m_regionsOnMap.Points.Count;
                    if (i > 0)
                    {
                        GeoPoint gp = m_regionsOnMap.Points[i - 1];
                        m_regionsOnMap.RemovePoint(gp);
                        m_customLocations.RemovePoint(gp);
                    }
                }

                showCentralPointForCustomLocations();
                MapCntrl.Map.Invalidate();
            }
        }

        private void MapControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (MapMode == EnumMapMode.DrawingEllipse)
            {
                // In circle mode, a double-click within one second of the click that placed the
                // centre is ignored, so the clicks that placed the centre do not also save it.
                if (!DateHelper.TimeExpired(m_radialRegionFirstClickDate, 1000))
                {
                    return;
                }
            }

            if (e.ChangedButton == MouseButton.Left)
            {
                m_lastDoubleClick = DateTime.Now;

                // In Normal mode, double-clicking a region on the map starts editing the first
                // region under the cursor.
                if (MapMode == EnumMapMode.Normal)
                {
                    GeoPoint geopoint = MapCntrl.Map.PointToGeo(
                            e.GetPosition(MapCntrl));

                    List<CpsRegion> rl = getRegionsByPoint(geopoint);
                    if (rl.Count > 0)
                    {
                        startEditRegionMethod(rl[0]);
                    }
                }
                else if (MapMode == EnumMapMode.DrawingPolygonal)
                {
                    // A vertex added in the last 500 ms, by the first click of this double-click,
                    // is taken back before the polygon is saved. An add queued afterwards is
                    // skipped by the m_lastDoubleClick check in addPolygonPoint.
                    if (m_lastAddedPoint != null && !DateHelper.TimeExpired(m_lastAddedPointDate, 500))
                    {
                        m_regionsOnMap.RemovePoint(m_lastAddedPoint);
                        m_customLocations.RemovePoint(m_lastAddedPoint);
                    }

                    finalOkDrawRegionMethod();
                }
                else if (MapMode == EnumMapMode.DrawingEllipse)
                {
                    // Likewise, a centre that moved in the last 500 ms is put back to the previous
                    // centre before the circle is saved.
                    if (!DateHelper.TimeExpired(m_lastAddedPointDate, 500))
                    {
                        m_regionsOnMap.SetCenterRadialRegion(m_prevCentralPoint, RegionRadius);
                        visualizeTwoPointRadialRegion(m_prevCentralPoint, RegionRadius);
                    }
                    finalOkDrawRegionMethod();
                }
            }
        }

        private void dataGridRegions_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            m_lastDataGridActivity = DateTime.Now;
        }

        private void dataGridRegions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            m_lastDataGridActivity = DateTime.Now;
        }

        private bool IsItersectAnyRegion(IEnumerable<CpsRegion> regionsList, CpsRegion region)
        {
            // Stops at the first overlap found. Pairs of circles are compared by centre distance,
            // pairs of polygons by edge crossings, and mixed pairs by approximating the circle
            // with a polygon. A null list means no overlap.
            if (regionsList == null)
            {
                return false;
            }
            bool res = false;
            foreach (CpsRegion r in regionsList)
            {
                if (r.IsRadial && region.IsRadial)
                {
                    res = isItersectRadialAndRadial(r, region);
                }
                else if (r.IsRadial == false && region.IsRadial == false)
                {
                    res = isItersectPolygonAndPolygon(r, region);
                }
                else
                {
                    res = isItersectPolygonAndRadial(r, region);
                }

                if (res)
                {
                    break;
                }
            }

            return res;
        }

        private bool isItersectPolygonAndRadial(CpsRegion region1, CpsRegion region2)
        {
            // Same-kind pairs return false here. The circle is approximated by
            // radial.ConvertToPolygon(24), and the check becomes a polygon test; a polygon with
            // fewer than two points never overlaps.
            if (region1.IsRadial && region2.IsRadial)
            {
                return false;
            }
            if (region1.IsRadial == false && region2.IsRadial == false)
            {
                return false;
            }

            CpsRegion poly;
            CpsRegion radial;

            if (region1.IsRadial)
            {
                radial = region1;
                poly = region2;
            }
            else
            {
                radial = region2;
                poly = region1;
            }

            if (poly.Points.Count < 2)
            {
                return false;
            }

            CpsRegion pp = radial.ConvertToPolygon(24);
            return isItersectPolygonAndPolygon(poly, pp);
        }

        private bool isItersectPolygonAndPolygon(CpsRegion region1, CpsRegion region2)
        {
            // Tests the edges of each polygon against the other polygon in turn, because
            // isItersectPolygonAndPolygonTemp checks only one direction.
            bool res = isItersectPolygonAndPolygonTemp(region1, region2);

            if (!res)
            {
                res = isItersectPolygonAndPolygonTemp(region2, region1);
            }

            return res;
        }

        private bool isItersectPolygonAndPolygonTemp(CpsRegion region1, CpsRegion region2)
        {
            // Only the edges between consecutive points of region2 are passed to
            // CpsRegion.IsIntersectLinePolygon; the closing edge from the last point back to the
            // first is not among them.
            bool res = false;
            if (region1.IsRadial || region2.IsRadial)
            {
                return false;
            }
            else if (region1.Points.Count < 2 || region2.Points.Count < 2)
            {
                return false;
            }
            for (int i = 0; i < region2.Points.Count - 1; i++)
            {
                res = CpsRegion.IsIntersectLinePolygon(region1, region2.Points[i], region2.Points[i + 1]);

                if (res)
                {
                    break;
                }
            }

            return res;
        }

        private bool isItersectRadialAndRadial(CpsRegion region1, CpsRegion region2)
        {
            // Circles overlap when the distance between their centres is at most the sum of their
            // radii, so touching counts as overlap. Example: radii 10 and 5 with centres 15 apart
            // overlap, but centres 16 apart do not.
            if (!region1.IsRadial || !region2.IsRadial)
            {
                return false;
            }

            double delta = GeoHelper.CalcDelta(
                region1.Points[0].Latitude,
                region1.Points[0].Longitude,
                region2.Points[0].Latitude,
                region2.Points[0].Longitude);

            return (delta <= region1.Radius + region2.Radius);
        }

        private bool isIntersectSegmentWithRadialRegion(GeoPoint point1, GeoPoint point2, CpsRegion radial)
        {
            // Tests a segment against a circle in tile pixels at the current zoom. The centre, a
            // point on the circle along the meridian and both segment ends are converted, then
            // passed to GeoHelper.IsIntersectLineCycle.
            GeoPoint p1 =
            radial.Points[0];
            GeoPoint p2 =
                new GeoPoint(
            GeoHelper.GetLatitudeFromDistance(
                p1.Latitude,
                p1.Longitude,
                radial.Radius),
                p1.Longitude);

            TilePointInt t1 = MapCntrl.Map.GeoToPoint(p1);
            TilePointInt t2 = MapCntrl.Map.GeoToPoint(p2);
            TilePointInt t3 = MapCntrl.Map.GeoToPoint(point1);
            TilePointInt t4 = MapCntrl.Map.GeoToPoint(point2);

            return GALVETIX.Common.Helpers.GeoHelper.IsIntersectLineCycle(t1.X, t1.Y, t2.X, t2.Y, t3.X, t3.Y, t4.X, t4.Y);
        }
    }
}
