/*
 * Turns the current MapOptions into what tile loading needs: a cache directory, a map name, a URL
 * pattern and a zoom range, all recomputed by init whenever options are applied. UpdateMapOptions
 * copies new options in under m_locker, reruns init and then raises the change notification. For
 * each tile, GetTileNames picks a URI builder by source kind and pairs the result with the
 * relative cache path. The builders are a static-map request, a WMS bounding box, a coordinate
 * conversion, or placeholder substitution in the pattern. Tile matrix limits, stored per zoom
 * level, restrict which tile columns and rows count as valid.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Text;

using Microsoft.Win32;
using System.Globalization;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Helpers;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles.Loading;

namespace GALVETIX.Map.Common.Tiles
{
    public class MapEnvironment : ChangeableConfiguration
    {
        #region protected members
        /// <summary>
        /// Serializes access to m_options and the fields init derives from it; each member that
        /// takes it holds it only for one read, write or rebuild.
        /// </summary>
        protected Locker m_locker = new Locker("MapEnvironment");
        #endregion

        #region private members
        /// <summary>
        /// Stored and returned under the lock; nothing else in this class reads it.
        /// </summary>
        private IWebProxy m_proxy;

        /// <summary>
        /// These three are derived by init from m_options. All are reset to empty when the options
        /// are undefined, and m_webTileSourceUrl is also emptied for offline sources.
        /// </summary>
        private string m_cacheDirectory = string.Empty;
        private string m_mapName = string.Empty;
        private string m_webTileSourceUrl = string.Empty;
        
        /// <summary>
        /// Created with default options so init can run in the constructor; UpdateMapOptions copies
        /// into this instance rather than replacing it.
        /// </summary>
        private MapOptions m_options = new MapOptions();
        #endregion

        public MapEnvironment()
        {
            // Derives the fields from the default MapOptions, so a fresh environment starts in
            // whatever state those defaults describe, undefined or not.
            init();
        }

        #region Public methods

        /// <summary>
        /// Written by init through setZoomRange: from the cache analyzer's levels for offline
        /// sources, otherwise from RealMinZoom and RealMaxZoom; these are not guarded by the lock.
        /// </summary>
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }

        public IWebProxy Proxy
        {
            get
            {
                using (Locker.Latch latch = m_locker.Lock())
                {
                    return m_proxy;
                }
            }
            set
            {
                using (Locker.Latch latch = m_locker.Lock())
                {
                    m_proxy= value;
                }
            }
        }

        public DateTime ExpireTilesTime
        {
            get
            {
                using (Locker.Latch latch = m_locker.Lock())
                {
                    return m_options.ExpireTilesTime;
                }
            }
        }

        public TileOperabilityEnum TileOperability
        {
            get
            {
                using (Locker.Latch latch = m_locker.Lock())
                {
                    return m_options.TileOperability;
                }
            }
        }

        #endregion

        private void setZoomRange(int minZoom, int maxZoom)
        {
            MinZoom = minZoom;
            MaxZoom = maxZoom;
        }

        public int ActualMaxZoomLimit
        {
            get
            {
                // Falls back to 18 when there is no options object; otherwise defers to the
                // options.
                if (m_options == null)
                {
                    return 18;
                }

                return m_options.ActualMaxZoomLimit; 
            }
        }

        #region Map Options

        public void UpdateMapOptions(MapOptions source)
        {
            // A null source is ignored and no change notification is raised.
            if (source == null)
                return;

            // Copy and rebuild happen together under one lock, so a locked reader sees either the
            // old derived state or the new one; the change event follows once the lock is
            // released.
            using (Locker.Latch latch = m_locker.Lock())
            {
                m_options.CopyFrom(source);
                init();
            }
            OnIsChanged();
        }

        /// <summary>
        /// Returns a new MapOptions built from the current one under the lock, so the caller gets
        /// an instance separate from m_options.
        /// </summary>
        public MapOptions CloneMapOptions()
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                return new MapOptions(m_options);
            }
        }
        #endregion

        #region properties

        public bool IsYandex
        { 
            get 
            {
                if (m_options == null)
                {
                    return false;
                }

                return m_options.IsYandex;
            } 
        }
        public bool IsBaidu
        { 
            get 
            {
                if (m_options == null)
                {
                    return false;
                }

                return m_options.IsBaidu;
            } 
        }
        public bool IsGoogle
        {
            get
            {
                if (m_options == null)
                {
                    return false;
                }

                return m_options.IsGoogle;
            }
        }
        
        public bool IsBulkDownloadMode
        { 
            get
            {
                if (m_options == null)
                {
                    return false;
                }

                return m_options.IsBulkDownloadMode;
            } 
        }

        public TileSourceEnum TileSource
        {
            get
            {
                if (m_options == null)
                {
                    return TileSourceEnum.MAPNIK;
                }

                return m_options.TileSource;
            }
        }

        public TilesCacheAnalyzer CacheAnalyzer
        {
            get;
            private set;
        }

        /// <summary>
        /// True for both plain and custom offline sources, the same test that init and getSourceUri
        /// use to skip web URLs.
        /// </summary>
        public bool IsOffline
        {
            get
            {
                return m_options.IsOffline || m_options.IsCustomOffline;
            }
        }
        
        public bool IsUndefined
        {
            get;
            private set;
        }

        public int WorldBackgroundMinLevel
        {
            get
            {
                return m_options.WorldBackgroundMaxLevel;
            }
        }
        #endregion

        /// <summary>
        /// Must run whenever m_options changes; UpdateMapOptions calls it under the lock. Undefined
        /// options clear the cache directory, map name and URL, and leave the zoom range and
        /// CacheAnalyzer as they were.
        /// </summary>
        private void init()
        {
            IsUndefined = m_options.IsUndefined;
            if (IsUndefined)
            {
                m_cacheDirectory = string.Empty;
                m_mapName = string.Empty;
                m_webTileSourceUrl = string.Empty;
                return;
            }

            m_cacheDirectory = m_options.CacheDirectory;
            m_mapName = m_options.MapName;

            // Offline sources get their zoom range from what is on disk: the analyzer, kept across
            // calls, scans FullCacheDirectory, and its MinLevel and MaxLevel become MinZoom and
            // MaxZoom.
            if (m_options.IsOffline || m_options.IsCustomOffline)
            {
                if (CacheAnalyzer == null)
                {
                    CacheAnalyzer = new TilesCacheAnalyzer();
                }

                CacheAnalyzer.Analyze(m_options.FullCacheDirectory);
                m_webTileSourceUrl = string.Empty;
                setZoomRange(CacheAnalyzer.MinLevel, CacheAnalyzer.MaxLevel);
            }
            else
            {
                // Online sources drop any analyzer, so CacheAnalyzer is null after any online
                // configuration.
                CacheAnalyzer = null;
                // Custom, WMTS, WMS and Google sources take their URL from CustomMapURL. Baidu
                // only sets the zoom range and leaves m_webTileSourceUrl as it was, since its URI
                // comes from GetBaiduUri. All other sources use the built-in pattern for
                // TileSource.
                if (m_options.IsCustom || m_options.IsWmts || m_options.IsWms || m_options.IsGoogle)
                {
                    m_webTileSourceUrl = m_options.CustomMapURL;
                    setZoomRange(m_options.RealMinZoom, m_options.RealMaxZoom);
                }
                else if (IsBaidu)
                {
                    setZoomRange(m_options.RealMinZoom, m_options.RealMaxZoom);
                }
                else
                {
                    m_webTileSourceUrl = MapOptions.GetUrl(m_options.TileSource);
                    setZoomRange(m_options.RealMinZoom, m_options.RealMaxZoom);
                }
            }
        }

        private string getSourceUri(int zoom, int tileX, int tileY, MapOptions options)
        {
            // Returns empty for offline or undefined configurations; TileNames.IsOffline reads an
            // empty SourceUri as offline.
            if (options.IsOffline || options.IsCustomOffline ||
                IsUndefined)
            {
                return string.Empty;
            }

            return GetSourceUri(m_webTileSourceUrl, zoom, tileX, tileY, options);
        }

        /// <summary>
        /// Fills placeholders by plain string replacement in this order: {quadkey}, {culture}
        /// (current UI culture name), {token}, {x}, {y}, {z}, {apikey}. Token and apikey both take
        /// options.Key, and numbers use the invariant culture. Example: a pattern ending
        /// "/{z}/{x}/{y}.png" with zoom 5, tileX 10, tileY 12 ends "/5/10/12.png".
        /// </summary>
        public static string GetSourceUri(string urlPattern, int zoom, int tileX, int tileY, MapOptions options)
        {
            bool isToken = false;
            bool isApiKey = false;
            // Concatenating with string.Empty turns a null pattern into an empty string, so the
            // Contains checks below don't throw on it.
            string source = string.Empty + urlPattern;

            if (source.Contains("{quadkey}"))
            {
                source = source.Replace("{quadkey}", TileXYToQuadKey(zoom, tileX, tileY));
            }
            if (source.Contains("{culture}"))
            {
                source = source.Replace("{culture}", CultureInfo.CurrentUICulture.Name);
            }
            if (source.Contains("{token}"))
            {
                isToken = true;
                source = source.Replace("{token}", options.Key);
            }

            if (source.Contains("{x}"))
            {
                source = source.Replace("{x}", tileX.ToString(CultureInfo.InvariantCulture));
            }
            if (source.Contains("{y}"))
            {
                source = source.Replace("{y}",  tileY.ToString(CultureInfo.InvariantCulture));
            }
            if (source.Contains("{z}"))
            {
                source = source.Replace("{z}", zoom.ToString(CultureInfo.InvariantCulture));
            }
            if (source.Contains("{apikey}"))
            {
                isApiKey = true;
                source = source.Replace("{apikey}", options.Key);
            }
            // Thunderforest gets the key appended as "?apikey=..." only when the key is non-blank
            // and was not already placed through {token} or {apikey}.
            if (options.IsThunderforest &&
                !string.IsNullOrWhiteSpace(options.Key) && !isToken && !isApiKey)
            {
                source = source + "?apikey=" + options.Key;
            }

            return source;
        }

        private string getWmsUri(int zoom, int tileX, int tileY)
        {
            // Reads m_options, so callers hold the lock, as GetTileNames does.
            return WMS.WmsHelper.ReplaceBbox(m_options.CustomMapURL, zoom, tileX, tileY);
        }

        /// <summary>
        /// Builds a static-map request centred on the tile centre from TilesEngine.GetTileCenter.
        /// The centre is written as longitude then latitude, to six decimals in the invariant
        /// culture. The request asks for a 256x256 image and carries the map-type word from
        /// getGoogleMapTypeStr and options.Key.
        /// </summary>
        public static string GetGoogleUri(int zoom, int tileX, int tileY, MapOptions options)
        {
            string mapType = getGoogleMapTypeStr(options.TileSource);
            string key = options.Key;

            double lon, lat;
            TilesEngine.GetTileCenter(tileX, tileY, zoom, out lat, out lon);

            string center = lon.ToString("F6", CultureInfo.InvariantCulture) + "," + lat.ToString("F6", CultureInfo.InvariantCulture);
            return string.Format("https://maps.googleapis.com/maps/api/staticmap?center={0}&zoom={1}&size=256x256&maptype={2}&key={3}", center, zoom, mapType, key);
        }

        public static string GetYandexUri(int zoom, int tileX, int tileY, MapOptions options)
        {
            return string.Empty;
        }

        private static string getYndexMapTypeStr(TileSourceEnum mapTypeEnum)
        {
            return "map";
        }

        /// <summary>
        /// Converts the tile centre with BaiduConverter.Gps84_To_Bd09, then requests a 370x370
        /// static image at zoom + 1, with the centre written as longitude, latitude to six
        /// decimals.
        /// </summary>
        public static string GetBaiduUri(int zoom, int tileX, int tileY)
        {
            double lat1, lon1;
            TilesEngine.GetTileCenter(tileX, tileY, zoom, out lat1, out lon1);

            double lat, lon;
            BaiduConverter.Gps84_To_Bd09(lon1, lat1, out lat, out lon);

            string center = lon.ToString("F6", CultureInfo.InvariantCulture) + ", " + lat.ToString("F6", CultureInfo.InvariantCulture);
            return string.Format("https://api.map.baidu.com/staticimage?width=370&height=370&center={0}&zoom={1}", center, zoom + 1);
        }

        private double convertLonToMeters(double lon)
        {
            return (lon * 20037508.34) / 180;
        }
        
        private double convertLatToMeters(double lat)
        {
            return (20037508.34 * Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) / (Math.PI / 180)) / 180;
        }

        /// <summary>
        /// Emits one digit per level from the highest bit down: digit = x bit + 2 * y bit. Example:
        /// zoom 3, x 3 (011), y 5 (101) gives '2', '1', '3', so "213"; zoom 0 gives an empty
        /// string.
        /// </summary>
        public static string TileXYToQuadKey(int zoomLevel, int tileX, int tileY)
        {
            StringBuilder quadtree = new StringBuilder();
            for (int i = zoomLevel; i > 0; i--)
            {
                char digit = '0';
                int mask = 1 << (i - 1);
                if ((tileX & mask) != 0)
                {
                    digit++;
                }
                if ((tileY & mask) != 0)
                {
                    digit++;
                    digit++;
                }
                quadtree.Append(digit);
            }
            return quadtree.ToString();
        }

        /// <summary>
        /// Relative path mapName\zoom\x\y.png with backslash separators, e.g. map "osm", zoom 5, x
        /// 10, y 12 gives osm\5\10\12.png. Empty when no map name is set; callers hold the lock.
        /// </summary>
        private string getUniqueTileFileName(int zoom, int tileX, int tileY)
        {
            if (string.IsNullOrWhiteSpace(m_mapName))
            {
                return string.Empty;
            }

            return string.Format(@"{0}\{1}\{2}\{3}.png", m_mapName, zoom, tileX, tileY);
        }

        public string GetUniqueTileFileName(int zoom, int tileX, int tileY)
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                return getUniqueTileFileName(zoom, tileX, tileY);
            }
        }

        public string GetFullTileFileName(int zoom, int tileX, int tileY)
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                // If the unique name is empty, Path.Combine returns just the cache directory.
                return Path.Combine(m_cacheDirectory, getUniqueTileFileName(zoom, tileX, tileY));
            }
        }
       
        /// <summary>
        /// Chooses the URI builder in a fixed order: Google first (even though init also stores
        /// CustomMapURL for it), then WMS, Baidu, Yandex, and otherwise the pattern prepared by
        /// init. Everything runs under one lock, so the URI, cache directory and file name all come
        /// from the same options.
        /// </summary>
        public TileNames GetTileNames(int zoom, int tileX, int tileY)
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                string sourceUri;
                if (m_options.IsGoogle)
                {
                    sourceUri = GetGoogleUri(zoom, tileX, tileY, m_options);
                }
                else if (m_options.IsWms)
                {
                    sourceUri = getWmsUri(zoom, tileX, tileY);
                }
                else if (IsBaidu)
                {
                    sourceUri = GetBaiduUri(zoom, tileX, tileY);
                }
                else if (IsYandex)
                {
                    sourceUri = GetYandexUri(zoom, tileX, tileY, m_options);
                }
                else
                {
                    sourceUri = getSourceUri(zoom, tileX, tileY, m_options);
                }

                string uniqueTileFileName = getUniqueTileFileName(zoom, tileX, tileY);
                return new TileNames(sourceUri, m_cacheDirectory, uniqueTileFileName);
            }
        }

        private static string getGoogleMapTypeStr(TileSourceEnum mapTypeEnum)
        {
            // Sources outside the four Google kinds yield an empty map type.
            if (mapTypeEnum == TileSourceEnum.GOOGLE_HYBRID)
                return "hybrid";
            if (mapTypeEnum == TileSourceEnum.GOOGLE_ROADMAP)
                return "roadmap";
            if (mapTypeEnum == TileSourceEnum.GOOGLE_SATELLITE)
                return "satellite";
            if (mapTypeEnum == TileSourceEnum.GOOGLE_TERRAIN)
                return "terrain";
            return "";
        }

        #region Limits

        public bool IsTileLimitsUsing(int zoom)
        {
            // TileMatrixLimitsSet is indexed by zoom level; limits apply only when the set exists
            // and 0 <= zoom < Count. Example: with three entries, zoom 2 uses entry 2 and zoom 3
            // has no limits.
            return   m_options.TileMatrixLimitsSet != null && 
                    zoom >= 0 &&
                    m_options.TileMatrixLimitsSet.Count > zoom;
        }

        //zoom = level
        public bool ValidateTileLimits(int zoom, int tileX, int tileY)
        {
            // Check tile matrix limits
            MapTileMatrixLimits limits = GetMapTileMatrixLimits(zoom);
            // No limits for this zoom means every tile is accepted.
            if (limits == null)
            {
                return true;
                
            }


            // Bounds are inclusive: with MinTileCol 2 and MaxTileCol 5, tileX 5 passes and 6
            // fails; rows are checked the same way.
            if (tileX < limits.MinTileCol || tileX > limits.MaxTileCol)
            {
                return false;
            }
            if (tileY < limits.MinTileRow || tileY > limits.MaxTileRow)
            {
                return false;
            }
            return true;
        }

        public MapTileMatrixLimits GetMapTileMatrixLimits(int zoom)
        {
            if (!IsTileLimitsUsing(zoom))
            {
                return null;
            }

            return m_options.TileMatrixLimitsSet[zoom];
        }

        #endregion

        #region Bounding box

        public MapBoundingBox GetMapBoundingBox()
        {
            // Returns the options' own object and does not take the lock.
            return m_options.BoundingBox;
        }
        #endregion

    }
}
