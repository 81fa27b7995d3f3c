/*
 * A dialog that edits map options, map flags and the coordinate format. On Apply it writes them to
 * a live map if there is one, saves them to a file if a name is given, and exposes them as Result.
 * All three constructors funnel into one that stores the inputs. Any null input hides its tab, and
 * every later step skips that section. Window_Loaded gives each editing control a copy, so the
 * originals stay untouched until Apply or Cancel.
 */
using System;
using System.Windows;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Map.Wpf.UI.Config
{
    public partial class MapConfigurationWindow : Window
    {
        /// <summary>
        /// This field is set only by the MapRender constructor, and it decides whether Apply pushes
        /// values into a live map.
        /// </summary>
        MapRender            m_map              = null;
        MapOptions           m_mapOptions       = null;
        MapFlags             m_mapFlags         = null;
        CoordinatesStringBuilder m_coordinatesBuilder = null;
        string               m_configFileName   = null;

        #region Construction

        /// <summary>
        /// Options come from CloneMapOptions, but the flags and builder are the map's own objects,
        /// which Apply later overwrites in place. m_map is set after the chained constructor has
        /// run.
        /// </summary>
        public MapConfigurationWindow(MapRender map, string configFileName) : this(map.Environment.CloneMapOptions(), map.Flags, map.CoordinatesBuilder, configFileName)
        {
            m_map = map;
        }


        /// <summary>
        /// With no map, Apply only saves to the file and fills Result.
        /// </summary>
        public MapConfigurationWindow(MapConfiguration mapConfiguration, string configFileName) : this(mapConfiguration.Options, mapConfiguration.Flags, mapConfiguration.CoordinatesBuilder, configFileName)
        {
        }

        public MapConfigurationWindow(MapOptions mapOptions, MapFlags mapFlags, CoordinatesStringBuilder coordinatesBuilder, string configFileName)
        {
            InitializeComponent();

            this.Width  = 630;
            this.Height = 550;

            // This call must follow InitializeComponent, because it changes the visibility of tab
            // items that InitializeComponent creates.
            init(mapOptions, mapFlags, coordinatesBuilder, configFileName);

            Title = Configuration_Loca.Title;
            m_tabMapOptions.Header          = Configuration_Loca.TabOptionsCaption;
            m_tabFlags.Header               = Configuration_Loca.TabFlagsCaption;
            m_tabCoordinatesBuilder.Header  = Configuration_Loca.TabCoordinatesBuilderCaption;
            m_btnOk.Content                 = Configuration_Loca.ButtonApply;
            m_btnClose.Content              = Configuration_Loca.ButtonCancel;
        }

        private void init(MapOptions mapOptions, MapFlags mapFlags, CoordinatesStringBuilder coordinatesBuilder, string configFileName)
        {
            m_mapOptions         = mapOptions;
            m_mapFlags           = mapFlags;
            m_coordinatesBuilder = coordinatesBuilder;
            m_configFileName     = configFileName;

            // A collapsed tab's control is never filled in Window_Loaded.
            if (m_mapOptions == null)
                m_tabMapOptions.Visibility = Visibility.Collapsed;

            if (m_mapFlags == null)
                m_tabFlags.Visibility = Visibility.Collapsed;

            if (m_coordinatesBuilder == null)
                m_tabCoordinatesBuilder.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The settings as applied in the dialog; null until Apply is clicked. Callers that keep
        /// their own map configuration copy it from here.
        /// </summary>
        public MapConfiguration Result { get; private set; }

        #endregion

        #region EventHandler

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if(m_mapOptions != null)
            {
                // The options are copied into the control's own MapOptions before Init, so the
                // caller's object is not edited directly.
                m_mapOptionsControl.MapOptions.CopyFrom(m_mapOptions);
                m_mapOptionsControl.Init();
            }

            if(m_mapFlags != null)
            {
                // The flags control binds two-way, so it gets a fresh copy and m_mapFlags stays
                // unchanged until Apply.
                var flags = new MapFlags();
                flags.CopyFrom(m_mapFlags);
                m_mapFlagsControl.MapFlagsValue = flags;
            }

            if(m_coordinatesBuilder != null)
            {
                var builder = new CoordinatesStringBuilder();
                builder.CopyFrom(m_coordinatesBuilder);
                m_coordinatesBuilderControl.CoordinatesBuilder = builder;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Destroy runs even when the options tab was collapsed.
            m_mapOptionsControl.Destroy();
            if (Owner != null)
                Owner.Activate();
        }

        private void m_btnOk_Click(object sender, RoutedEventArgs e)
        {
            if(m_map != null)
            {
                if (m_mapOptions != null)
                {
                    // GetControlsValues pulls the control state into the control's MapOptions
                    // before that object is handed to the environment.
                    m_mapOptionsControl.GetControlsValues();
                    m_map.Environment.UpdateMapOptions(m_mapOptionsControl.MapOptions);
                }

                if (m_mapFlags != null)
                {
                    // The edited copy is written into the original flags object. With the
                    // MapRender constructor, that object is the map's own Flags.
                    m_mapFlags.CopyFrom(m_mapFlagsControl.MapFlagsValue);
                }

                if (m_coordinatesBuilder != null)
                {
                    m_coordinatesBuilder.CopyFrom(m_coordinatesBuilderControl.CoordinatesBuilder);
                }
            }

            // The file section runs even without a map. It reads the flags and builder from the
            // editing controls, so the edits are saved with or without a map.
            if (!String.IsNullOrWhiteSpace(m_configFileName))
            {
                // Sections whose input was null are not copied, so the file holds whatever a new
                // MapConfiguration has there.
                var mapConfiguration = new MapConfiguration();
                if (m_mapOptions != null)
                {
                    // When a map exists, the control values were already read above.
                    if (m_map == null)
                        m_mapOptionsControl.GetControlsValues();
                    mapConfiguration.Options.CopyFrom(m_mapOptionsControl.MapOptions);
                }
                if (m_mapFlags != null)
                {
                    mapConfiguration.Flags.CopyFrom(m_mapFlagsControl.MapFlagsValue);
                }
                if (m_coordinatesBuilder != null)
                {
                    mapConfiguration.CoordinatesBuilder.CopyFrom(m_coordinatesBuilderControl.CoordinatesBuilder);
                }

                MapConfiguration.XmlSaveToFile(m_configFileName, mapConfiguration);
            }

            // Result is built on every Apply, whether or not there is a map or a file name.
            Result = new MapConfiguration();
            if (m_mapOptions != null)
            {
                // The controls are read again here, because with no map and no file name no
                // earlier step read them.
                m_mapOptionsControl.GetControlsValues();
                Result.Options.CopyFrom(m_mapOptionsControl.MapOptions);
            }
            if (m_mapFlags != null)
            {
                Result.Flags.CopyFrom(m_mapFlagsControl.MapFlagsValue);
            }
            if (m_coordinatesBuilder != null)
            {
                Result.CoordinatesBuilder.CopyFrom(m_coordinatesBuilderControl.CoordinatesBuilder);
            }

            Close();
        }

        private void m_btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves Result null and drops the edited copies.
            Close();
        }

        #endregion
    }
}
