namespace GALVETIX.Map.Common.Localization {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the texts of the map download window.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Downloader_Loca {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Downloader_Loca() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GALVETIX.Map.Common.Localization.Downloader_Loca", typeof(Downloader_Loca).Assembly);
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
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string ButtonClose {
            get {
                return ResourceManager.GetString("ButtonClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string ButtonStart {
            get {
                return ResourceManager.GetString("ButtonStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string ButtonStop {
            get {
                return ResourceManager.GetString("ButtonStop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tiles expire after (days):.
        /// </summary>
        public static string ExpireTilesDays {
            get {
                return ResourceManager.GetString("ExpireTilesDays", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The map is offline; there is nothing to download..
        /// </summary>
        public static string MapIsOffline {
            get {
                return ResourceManager.GetString("MapIsOffline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} of {1} tiles ({2}%).
        /// </summary>
        public static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download all tiles again.
        /// </summary>
        public static string RedownloadAllTiles {
            get {
                return ResourceManager.GetString("RedownloadAllTiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region from {0} to {1}.
        /// </summary>
        public static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status: {1}{0}Zoom: {2}{0}Downloaded: {3}{0}Updated: {4}{0}Already in the cache: {5}{0}Failed: {6}.
        /// </summary>
        public static string ReportText {
            get {
                return ResourceManager.GetString("ReportText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the tiles to download.
        /// </summary>
        public static string ShowPreview {
            get {
                return ResourceManager.GetString("ShowPreview", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the tile being downloaded.
        /// </summary>
        public static string ShowProgress {
            get {
                return ResourceManager.GetString("ShowProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A download is running; stop it first..
        /// </summary>
        public static string StopDownloading {
            get {
                return ResourceManager.GetString("StopDownloading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Map download.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The region lies outside the map..
        /// </summary>
        public static string WrongRegion {
            get {
                return ResourceManager.GetString("WrongRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down to zoom {0}: {1} tiles.
        /// </summary>
        public static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}
