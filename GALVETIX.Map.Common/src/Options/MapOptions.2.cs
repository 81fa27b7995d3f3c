/*
 * Describes where map tiles come from and where they are cached: tile source, root cache folder,
 * tile expiry, custom URL, name and cache folder, offline map name and key. Derived properties
 * compute the cache path, map name and state checks from these stored values.
 * NormalizeRootCacheDirectory cleans a root path entered by the user. GetUrl gives the tile URL
 * template for the built-in web sources. OldMapOptionsConverter builds short-lived instances of
 * this class to get cache paths in the current layout.
 */
using System;
using System.IO;

namespace GALVETIX.Map.Common.Options
{
    public class MapOptions
    {
        /// <summary>
        /// Also the template GetUrl returns for MAPNIK.
        /// </summary>
        public const string C_DefaultCustomMapURL = "http://tile.openstreetmap.org/{z}/{x}/{y}.png"; // just for presetting
        /// <summary>
        /// Appended under the root by CacheDirectory and stripped again by
        /// NormalizeRootCacheDirectory.
        /// </summary>
        public const string C_CacheDirectoryName = "RalreNexMapCache";

        public MapOptions()
        {
            RootCacheDirectory = string.Empty;
            ExpireTilesDays = 0;
            // UNDEFINED keeps IsUndefined true until a source is chosen.
            TileSource = TileSourceEnum.UNDEFINED;

            CustomMapURL = C_DefaultCustomMapURL;
            CustomMapName = string.Empty;
            CustomMapCacheDirectory = string.Empty;

            OfflineMapName = string.Empty;
            Key = string.Empty;
        }

        /// <summary>
        /// This constructor does not chain to the default one. With a null source, CopyFrom returns
        /// at once and the properties keep their type defaults (null strings, zero) instead of the
        /// presets above.
        /// </summary>
        public MapOptions(MapOptions source)
        {
            this.CopyFrom(source);
        }

        public string RootCacheDirectory { get; set; }

        public string CacheDirectory 
        {             get
            {
                // A custom source with its own cache folder uses that folder as is, ignoring the
                // root and the fixed folder name. For example, D:\Tiles with custom name Topo
                // gives a FullCacheDirectory of D:\Tiles\Topo.
                if (IsCustom && !string.IsNullOrWhiteSpace(CustomMapCacheDirectory))
                    return CustomMapCacheDirectory;

                // An empty root makes Path.Combine return just the folder name, a relative path.
                return Path.Combine(RootCacheDirectory, C_CacheDirectoryName);
            }
        }
        
        public string FullCacheDirectory
        {
            // E.g. root C:\Data with MAPNIK gives C:\Data\RalreNexMapCache\MAPNIK.
            get { return Path.Combine(CacheDirectory, MapName); }
        }

        public int ExpireTilesDays { get; set; }

        public TileSourceEnum TileSource { get; set; }

        public string CustomMapURL { get; set; }
        public string CustomMapName { get; set; }
        public string CustomMapCacheDirectory { get; set; }

        public string OfflineMapName { get; set; }

        public string Key { get; set; } // Key of Bing Maps

        // === helper properties

        public DateTime ExpireTilesTime
        {
            get
            {
                // Example: ExpireTilesDays 7 gives the current local time minus seven days. Zero
                // or a negative value gives DateTime.MinValue.
                if (ExpireTilesDays > 0)
                    return DateTime.Now.AddDays(-ExpireTilesDays);
                else
                    return DateTime.MinValue;
            }
        }

        public bool IsUndefined
        {
            get
            {
                if (TileSource == TileSourceEnum.UNDEFINED)
                    return true;

                // A root folder is required even for a custom source that has its own cache
                // folder.
                if (string.IsNullOrWhiteSpace(RootCacheDirectory))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// CUSTOM counts as needing a key along with the three Bing sources.
        /// </summary>
        public bool NeedKey { get { return TileSource == TileSourceEnum.BING_AREA || TileSource == TileSourceEnum.BING_HYBRID || TileSource == TileSourceEnum.BING_ROAD || TileSource == TileSourceEnum.CUSTOM; } }
        public bool IsOffline { get { return TileSource == TileSourceEnum.OFFLINE; } }
        public bool IsCustom { get { return TileSource == TileSourceEnum.CUSTOM; } }

        public bool IsCustomOffline
        {
            // A custom source with a blank URL is treated as an offline custom map.
            get { return TileSource == TileSourceEnum.CUSTOM && string.IsNullOrWhiteSpace(CustomMapURL); }
        }
        
        public string MapName
        {
            get
            {
                if (IsOffline)
                    return OfflineMapName;

                if (IsCustom)
                {
                    if (!string.IsNullOrWhiteSpace(CustomMapName))
                        return CustomMapName;

                    if (string.IsNullOrWhiteSpace(CustomMapURL))
                        return string.Empty;

                    // The Uri constructor throws for a relative or malformed URL. Only the host is
                    // used, so two custom URLs on the same host share one cache folder name.
                    var uri = new Uri(CustomMapURL);
                    return string.Format("{0}", uri.Host); // as the cache directory name for the custom map
                }
                // Built-in sources use the enum name, e.g. MAPNIK.
                return TileSource.ToString();
            }
        }


        /// <summary>
        /// Copies only stored settings; derived properties follow from them. A null source leaves
        /// this instance unchanged.
        /// </summary>
        public void CopyFrom(MapOptions source)
        {
            if (source == null)
                return;

            RootCacheDirectory = source.RootCacheDirectory;

            ExpireTilesDays = source.ExpireTilesDays;
            TileSource = source.TileSource;

            CustomMapURL = source.CustomMapURL;
            CustomMapName = source.CustomMapName;
            CustomMapCacheDirectory = source.CustomMapCacheDirectory;

            OfflineMapName = source.OfflineMapName;
            Key = source.Key;
        }

        public static string NormalizeRootCacheDirectory(string sourceDir)
        {
            if (string.IsNullOrWhiteSpace(sourceDir))
                return string.Empty;

            // Only surrounding whitespace is trimmed here, and the next step removes trailing
            // backslashes only, not forward slashes.
            string cacheDir = sourceDir.Trim();
            // Trailing separators are removed first so GetFileName sees the last folder name, e.g.
            // C:\Data\RalreNexMapCache\ gives C:\Data.
            cacheDir = cacheDir.TrimEnd('\\');
            // A bare drive such as C:\ became C: after trimming, and the backslash is put back so
            // the result means the drive root, e.g. "C:\\" gives C:\.
            if (cacheDir.EndsWith(":"))
                cacheDir += "\\";
            // unuseful duplicated last part of directory path - could occur when to calibrate old map dir (accidentally set)
            if (System.IO.Path.GetFileName(cacheDir).Equals(C_CacheDirectoryName, StringComparison.InvariantCultureIgnoreCase))
                cacheDir = System.IO.Path.GetDirectoryName(cacheDir);

            // At most one trailing cache folder name is removed, matched case-insensitively. For
            // example, a path ending in that name twice keeps one copy.
            return cacheDir;
        }

        /// <summary>
        /// Web sources get templates with {z}/{x}/{y} placeholders, and the Bing sources use
        /// {quadkey}, {culture} and {token}. OFFLINE, CUSTOM, UNDEFINED and any other unlisted
        /// source get an empty string; a custom source's URL comes from CustomMapURL instead.
        /// </summary>
        public static string GetUrl(TileSourceEnum tileSource)
        {
            switch (tileSource)
            {
                case TileSourceEnum.MAPNIK:
                    return C_DefaultCustomMapURL;

                case TileSourceEnum.CYCLE:
                    return "http://a.tile.opencyclemap.org/cycle/{z}/{x}/{y}.png";

                case TileSourceEnum.TRANSPORT:
                    return "http://a.tile2.opencyclemap.org/transport/{z}/{x}/{y}.png";

                case TileSourceEnum.LANDSCAPE:
                    return "http://a.tile3.opencyclemap.org/landscape/{z}/{x}/{y}.png";

                case TileSourceEnum.MAPQUEST:
                    return "http://otile1.mqcdn.com/tiles/1.0.0/osm/{z}/{x}/{y}.png";

                case TileSourceEnum.BING_AREA:
                    return "http://t0.tiles.virtualearth.net/tiles/a{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";

                case TileSourceEnum.BING_ROAD:
                    return "http://t0.tiles.virtualearth.net/tiles/r{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";

                case TileSourceEnum.BING_HYBRID:
                    return "http://t0.tiles.virtualearth.net/tiles/h{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";

                default:
                    return string.Empty;
            }
        }
    }
}
