namespace GALVETIX.Map.Common.Localization {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the texts of the map settings window.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Configuration_Loca {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Configuration_Loca() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GALVETIX.Map.Common.Localization.Configuration_Loca", typeof(Configuration_Loca).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string ButtonApply {
            get {
                return ResourceManager.GetString("ButtonApply", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Degrees sign:.
        /// </summary>
        public static string CoordinatesDegreesSign {
            get {
                return ResourceManager.GetString("CoordinatesDegreesSign", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delimiter:.
        /// </summary>
        public static string CoordinatesDelimiter {
            get {
                return ResourceManager.GetString("CoordinatesDelimiter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minutes.
        /// </summary>
        public static string CoordinatesMinutes {
            get {
                return ResourceManager.GetString("CoordinatesMinutes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minutes sign:.
        /// </summary>
        public static string CoordinatesMinutesSign {
            get {
                return ResourceManager.GetString("CoordinatesMinutesSign", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to N, S, E, W letters.
        /// </summary>
        public static string CoordinatesNSEW {
            get {
                return ResourceManager.GetString("CoordinatesNSEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delimiter with letters:.
        /// </summary>
        public static string CoordinatesNSEWDelimiter {
            get {
                return ResourceManager.GetString("CoordinatesNSEWDelimiter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Letters first.
        /// </summary>
        public static string CoordinatesNSEWFirst {
            get {
                return ResourceManager.GetString("CoordinatesNSEWFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seconds.
        /// </summary>
        public static string CoordinatesSeconds {
            get {
                return ResourceManager.GetString("CoordinatesSeconds", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Decimals of seconds:.
        /// </summary>
        public static string CoordinatesSecondsDecimals {
            get {
                return ResourceManager.GetString("CoordinatesSecondsDecimals", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seconds sign:.
        /// </summary>
        public static string CoordinatesSecondsSign {
            get {
                return ResourceManager.GetString("CoordinatesSecondsSign", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Measurement system:.
        /// </summary>
        public static string FlagsMeasurementSystem {
            get {
                return ResourceManager.GetString("FlagsMeasurementSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read tile files in the background.
        /// </summary>
        public static string FlagsReadFilesAsynch {
            get {
                return ResourceManager.GetString("FlagsReadFilesAsynch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the world&#x27;s borders.
        /// </summary>
        public static string FlagsShowBorders {
            get {
                return ResourceManager.GetString("FlagsShowBorders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show debug information.
        /// </summary>
        public static string FlagsShowDebug {
            get {
                return ResourceManager.GetString("FlagsShowDebug", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the download counter.
        /// </summary>
        public static string FlagsShowDownloadCounter {
            get {
                return ResourceManager.GetString("FlagsShowDownloadCounter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the equator and meridians.
        /// </summary>
        public static string FlagsShowGlobeGrid {
            get {
                return ResourceManager.GetString("FlagsShowGlobeGrid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the ruler.
        /// </summary>
        public static string FlagsShowRuler {
            get {
                return ResourceManager.GetString("FlagsShowRuler", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the zoom level.
        /// </summary>
        public static string FlagsShowZoomLevel {
            get {
                return ResourceManager.GetString("FlagsShowZoomLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Map cache folder.
        /// </summary>
        public static string MapCacheRootDirectory {
            get {
                return ResourceManager.GetString("MapCacheRootDirectory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to days.
        /// </summary>
        public static string OptionsDays {
            get {
                return ResourceManager.GetString("OptionsDays", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tile URL:.
        /// </summary>
        public static string OptionsLabCustomMapUrl {
            get {
                return ResourceManager.GetString("OptionsLabCustomMapUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tiles expire after:.
        /// </summary>
        public static string OptionsLabExpireTilesDays {
            get {
                return ResourceManager.GetString("OptionsLabExpireTilesDays", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Key:.
        /// </summary>
        public static string OptionsLabKey {
            get {
                return ResourceManager.GetString("OptionsLabKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Offline map:.
        /// </summary>
        public static string OptionsLabOfflineMapName {
            get {
                return ResourceManager.GetString("OptionsLabOfflineMapName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cache folder:.
        /// </summary>
        public static string OptionsLabRootCacheDirectory {
            get {
                return ResourceManager.GetString("OptionsLabRootCacheDirectory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tile source:.
        /// </summary>
        public static string OptionsLabTileSource {
            get {
                return ResourceManager.GetString("OptionsLabTileSource", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coordinates.
        /// </summary>
        public static string TabCoordinatesBuilderCaption {
            get {
                return ResourceManager.GetString("TabCoordinatesBuilderCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        public static string TabFlagsCaption {
            get {
                return ResourceManager.GetString("TabFlagsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Map.
        /// </summary>
        public static string TabOptionsCaption {
            get {
                return ResourceManager.GetString("TabOptionsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Map settings.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
    }
}
