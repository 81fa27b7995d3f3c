/*
 * Holds the current map options under a lock and derives from them the cache directory, map name,
 * tile URL template and zoom range. UpdateMapOptions copies new options in under the lock, re-runs
 * init to rebuild the derived fields, and then raises the change notification. GetTileNames builds
 * a tile's download URL and its cache-relative file name under a single lock, so both come from
 * the same options. Offline and undefined options yield an empty URL, and offline options take
 * their zoom range from an analysis of the cache folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles.Loading;

namespace GALVETIX.Map.Common.Tiles {
    public class MapEnvironment : ChangeableConfiguration {
        IWebProxy m_proxy;
        /// <summary>
        /// Taken by the members that read or replace the options, the proxy or the derived names,
        /// so that they do not see a half-updated state.
        /// </summary>
        protected Locker m_locker = new Locker("MapEnvironment");
        string m_cacheDirectory = String.Empty;
        string m_mapName = String.Empty;
        string m_webTileSourceUrl = String.Empty;
        MapOptions m_options = new MapOptions();

        public MapEnvironment() {
            // Runs with a default MapOptions, so the derived fields are set before any update
            // arrives.
            init();
        }

        /// <summary>
        /// Gets the minimal zoom in the map.
        /// </summary>
        public int MinZoom { get; private set; }
        /// <summary>
        /// Gets the maximal zoom in the map.
        /// </summary>
        public int MaxZoom { get; private set; }
        /// <summary>
        /// Gets or sets the proxy.
        /// </summary>
        /// <value>The proxy.</value>
        public IWebProxy Proxy {
            get {
                using(Locker.Latch locker = m_locker.Lock()) {
                    return m_proxy;
                }
            }
            set {
                using (Locker.Latch locker = m_locker.Lock()) {
                    m_proxy = value;
                }
            }
        }
        /// <summary>
        /// Gets time when tiles must be expired.
        /// </summary>
        public DateTime ExpireTilesTime {
            get {
                using (Locker.Latch locker = m_locker.Lock()) {
                    return m_options.ExpireTilesTime;
                }
            }
        }

        /// <summary>
        /// Sets zoom from 0 to 18.
        /// </summary>
        void setDefaultZoom() {
            setZoom(0, 18);
        }

        void setZoom(int minZoom, int maxZoom) {
            MinZoom = minZoom;
            MaxZoom = maxZoom;
        }

        /// <summary>
        /// Updates map options with new values.
        /// </summary>
        /// <param name="source"></param>
        public void UpdateMapOptions(MapOptions source) {
            if (source == null) {
                return;
            }
            using (Locker.Latch locker = m_locker.Lock()) {
                // The existing options instance is overwritten in place, and init then recomputes
                // every derived field from it while the lock is still held.
                m_options.CopyFrom(source);
                init();
            }
            // Raised only after the lock is released, and not raised at all when the source is
            // null.
            OnIsChanged();
        }

        /// <summary>
        /// Clones map options into a new instance.
        /// </summary>
        public MapOptions CloneMapOptions() {
            using (Locker.Latch locker = m_locker.Lock()) {
                return new MapOptions(m_options);
            }
        }

        public TilesCacheAnalyzer CacheAnalyzer { get; private set; }

        public bool IsOffline {
            get {
                return m_options.IsOffline || m_options.IsCustomOffline;
            }
        }

        public bool IsUndefined { get; private set; }

        /// <summary>
        /// Called by the constructor and by UpdateMapOptions under the lock. Undefined options
        /// clear the three strings and return early, so MinZoom, MaxZoom and CacheAnalyzer keep
        /// their previous values.
        /// </summary>
        void init() {
            IsUndefined = m_options.IsUndefined;
            if (IsUndefined) {
                m_cacheDirectory = string.Empty;
                m_mapName = string.Empty;
                m_webTileSourceUrl = string.Empty;
                return;
            }
            m_cacheDirectory = m_options.CacheDirectory;
            m_mapName = m_options.MapName;
            if (m_options.IsOffline || m_options.IsCustomOffline) {
                if (CacheAnalyzer == null) {
                    CacheAnalyzer = new TilesCacheAnalyzer();
                }
                // The analyzer is reused when it already exists and rescans the full cache folder
                // on each update. MinZoom and MaxZoom then follow the levels it finds.
                CacheAnalyzer.Analyze(m_options.FullCacheDirectory);
                m_webTileSourceUrl = string.Empty;
                setZoom(CacheAnalyzer.MinLevel, CacheAnalyzer.MaxLevel);
            } else {
                // Dropped when online, so CacheAnalyzer is non-null only after offline options
                // have been applied.
                CacheAnalyzer = null;
                if (m_options.IsCustom) {
                    m_webTileSourceUrl = m_options.CustomMapURL;
                    setDefaultZoom();    
                } else {
                    m_webTileSourceUrl = MapOptions.GetUrl(m_options.TileSource);
                    if (m_options.TileSource == TileSourceEnum.TRANSPORT) {
                        // The transport source caps zoom at 17. Every other online source uses 0
                        // to 18.
                        setZoom(0, 17);
                    } else {
                        setDefaultZoom();
                    }
                }
            }
        }

        /// <summary>
        /// Callers hold the lock. An empty result is what TileNames.IsOffline treats as offline.
        /// Each placeholder present is replaced, and the numbers use invariant culture. For
        /// example, the template "…/{z}/{x}/{y}.png" with zoom 3, x 5 and y 2 becomes
        /// "…/3/5/2.png".
        /// </summary>
        string getSourceUri(int zoom, int tileX, int tileY) {
            MapOptions options = m_options;
            if (options.IsOffline || options.IsCustomOffline || IsUndefined) {
                return string.Empty;
            }

            string sourceUri = m_webTileSourceUrl;
            CultureInfo culture = CultureInfo.InvariantCulture;
            if (sourceUri.Contains("{quadkey}")) {
                sourceUri = sourceUri.Replace("{quadkey}", TileXYToQuadKey(zoom, tileX, tileY));
            }
            if (sourceUri.Contains("{culture}")) {
                sourceUri = sourceUri.Replace("{culture}", CultureInfo.CurrentUICulture.Name);
            }
            if (sourceUri.Contains("{token}")) {
                sourceUri = sourceUri.Replace("{token}", options.Key);
            }
            if (sourceUri.Contains("{x}")) {
                sourceUri = sourceUri.Replace("{x}", tileX.ToString(culture));
            }
            if (sourceUri.Contains("{y}")) {
                sourceUri = sourceUri.Replace("{y}", tileY.ToString(culture));
            }
            if (sourceUri.Contains("{z}")) {
                sourceUri = sourceUri.Replace("{z}", zoom.ToString(culture));
            }
            return sourceUri;
        }

        /// <summary>
        /// Converts tile numbers to QuadKey that is used for composing tile URL in Bing Maps system.
        /// </summary>
        /// <param name="zoomLevel">Zoom level.</param>
        /// <param name="tileX">Tile X number.</param>
        /// <param name="tileY">Tile Y number.</param>
        /// <returns>QuadKey.</returns>
        public static string TileXYToQuadKey(int zoomLevel, int tileX, int tileY) {
            // Emits one digit per zoom level, starting from the most significant bit. Each digit
            // is the x bit plus twice the y bit. For zoom 3, x 3 (011) and y 5 (101), the digits
            // are 0+2, 1+0 and 1+2, giving "213". Zoom 0 gives an empty string.
            var quadKey = new StringBuilder();
            for (int i = zoomLevel; i > 0; i--) {
                char digit = '0';
                int mask = 1 << (i - 1);
                if ((tileX & mask) != 0) {
                    digit++;
                }
                if ((tileY & mask) != 0) {
                    digit++;
                    digit++;
                }
                quadKey.Append(digit);
            }
            return quadKey.ToString();
        }

        string getUniqueTileFileName(int zoom, int tileX, int tileY) {
            // A blank map name yields an empty name. Otherwise the name is "map\zoom\x\y.png" with
            // backslash separators, so "m" at zoom 4, x 7 and y 9 gives "m\4\7\9.png".
            if (string.IsNullOrWhiteSpace(m_mapName)) {
                return String.Empty;
            }
            return String.Format("{0}\\{1}\\{2}\\{3}.png", m_mapName, zoom, tileX, tileY);
        }

        /// <summary>
        /// Returns tile file name relative to cache directory.
        /// </summary>
        /// <param name="zoom"></param>
        /// <param name="tileX"></param>
        /// <param name="tileY"></param>
        /// <returns></returns>
        public string GetUniqueTileFileName(int zoom, int tileX, int tileY) {
            using (Locker.Latch locker = m_locker.Lock()) {
                return getUniqueTileFileName(zoom, tileX, tileY);
            }
        }

        public string GetFullTileFileName(int zoom, int tileX, int tileY) {
            using (Locker.Latch locker = m_locker.Lock()) {
                // When the relative name is empty, Path.Combine returns the cache directory alone.
                return Path.Combine(m_cacheDirectory, getUniqueTileFileName(zoom, tileX, tileY));
            }
        }

        /// <summary>
        /// Returns tile base file names.
        /// </summary>
        /// <param name="zoom"></param>
        /// <param name="tileX"></param>
        /// <param name="tileY"></param>
        /// <returns></returns>
        public TileNames GetTileNames(int zoom, int tileX, int tileY) {
            using (Locker.Latch locker = m_locker.Lock()) {
                // The URL and the file name are built under one lock, so an options update cannot
                // land between them.
                string sourceUri = getSourceUri(zoom, tileX, tileY);
                string uniqueTileFileName = getUniqueTileFileName(zoom, tileX, tileY);
                return new TileNames(sourceUri, m_cacheDirectory, uniqueTileFileName);
            }
        }
    }
}
