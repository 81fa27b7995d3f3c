/*
 * Keeps the settings for one map layer: tile source, cache folders, per-group app keys, tile
 * expiry, zoom limits, and WMTS/WMS parameters and bounds. Key, MapName, FullCacheDirectory and
 * the zoom limits are computed from TileSource each time they are read, so changing TileSource
 * changes all of them. Static predicates sort TileSourceEnum values into the groups that decide
 * keys, zoom defaults and URL templates. The XML constructor and CopyFrom both go through
 * SerializeXml and DeserializeXml, so a property survives copying only if both methods handle it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using GALVETIX.Common.Helpers;
using System.IO;
using GALVETIX.Common.Interfaces;
using GALVETIX.Map.Common.WMS;
using System.Xml;


namespace GALVETIX.Map.Common.Options
{
    public class MapOptions : ISerializeXml
    {
        #region Constants ---------------------------------------------------- 

        /// <summary>
        /// Assigned to CustomMapURL by the parameterless constructor. {z}, {x} and {y} are
        /// placeholders in the tile URL template.
        /// </summary>
        public const string    C_DefaultCustomMapURL      = "http://tile.openstreetmap.org/{z}/{x}/{y}.png";
        /// <summary>
        /// CacheDirectory appends this folder name and NormalizeRootCacheDirectory strips it, so
        /// both rely on this single constant.
        /// </summary>
        public const string    C_CacheDirectoryName       = "RalreNexMapCache";
        public const int       C_WorldBackgroundMaxLevel  = 5;
        #endregion Constants ------------------------------------------------- 



        #region Private fields ----------------------------------------------- 
        /// <summary>
        /// Holds one app key entry per TileSourceGroupEnum. Key reads and writes the entry for the
        /// current source's group, so all sources in one group share a key. getKey returns the
        /// first match, so each group should appear only once.
        /// </summary>
        private List<MapAppKeyForTileSourceGroup> m_keys = new List<MapAppKeyForTileSourceGroup>();

        /// <summary>
        /// Filled only by DeserializeXml from an "m_keyList" element and then merged into m_keys.
        /// Nothing else in this class reads it.
        /// </summary>
        private List<MapAppKey>                 m_keyList               = new List<MapAppKey>();

        /// <summary>
        /// Путь до папки с кэшем пакетной загрузки. По умолчанию, это 
        /// "%Temp%\\MapCache" , но обычно переопределяется в конструкторе.
        /// </summary>
        private string                          m_rootCacheDirectory    = Path.Combine(Path.GetTempPath(), "MapCache");

        /// <summary>
        /// Both accessors of ExpireTilesDays keep this value at 1 or more.
        /// </summary>
        private int                             m_expireTilesDays       = 30;

        /// <summary>
        /// Способ доступности тайлов.
        /// </summary>
        private TileOperabilityEnum             m_tileOperability       = TileOperabilityEnum.Period;

        private TileSourceEnum                  m_tileSource            = TileSourceEnum.MAPNIK;
        private string                          m_customMapURL          = string.Empty;
#endregion Private fields -------------------------------------------------- 


#region Constructors ------------------------------------------------------- 

        /// <summary>
        /// TileSource is set before Key because the Key setter stores the value under the group of
        /// the current source. With MAPNIK that group is Unknown, so this creates an empty Unknown
        /// entry in m_keys.
        /// </summary>
        public MapOptions()
        {
            TileOperability = TileOperabilityEnum.Period;
            ExpireTilesDays = 30;
            InShortList = false;
            TileSource = TileSourceEnum.MAPNIK;
            Title = string.Empty;
            CustomMapURL = C_DefaultCustomMapURL;
            CustomMapName = string.Empty;
            CustomMapCacheDirectory = Path.Combine(Path.GetTempPath(), "MapCache");
            OfflineMapName = string.Empty;
            Key = string.Empty;
            WorldBackgroundMaxLevel = 18;
            BoundingBox = null;
            TileMatrixLimitsSet = null;
            WmtsParameters = null;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. Apart from field initializers, every
        /// value comes from DeserializeXml and the defaults it passes.
        /// </summary>
        public MapOptions(string xmlSource)
        {
            DeserializeXml(xmlSource);
        }

        /// <summary>
        /// With a null source nothing is copied. Auto-properties keep their type defaults, for
        /// example null for Title.
        /// </summary>
        public MapOptions(MapOptions source)
        {
            CopyFrom(source);
        }

#endregion Constructors ---------------------------------------------------- 


#region Public properties -------------------------------------------------- 
        /// <summary>
        /// Locale for yandex
        /// </summary>
        public YandexLocaleEnum YandexLocale { set; get; } = YandexLocaleEnum.en_us;


        /// <summary>
        /// Путь до папки с кэшем пакетной загрузки. По умолчанию, это 
        /// Temp/MapCache , но обычно переопределяется в конструкторе.
        /// </summary>
        public string RootCacheDirectory
        {
            get { return m_rootCacheDirectory; }
            set { m_rootCacheDirectory = value; }
        }

        /// <summary>
        /// Папка с кэшем. Это r_rootCacheDirectory + "\RalreNexMapCache".
        /// </summary>
        public string CacheDirectory { get { return Path.Combine(RootCacheDirectory, C_CacheDirectoryName); } }

        /// <summary>
        /// Changes whenever MapName changes. For example, a root of "C:\Tmp" with MAPNIK gives
        /// "C:\Tmp\RalreNexMapCache\MAPNIK".
        /// </summary>
        public string FullCacheDirectory { get { return Path.Combine(CacheDirectory, MapName); } }

        /// <summary>Ограничение максимально возможного зума карты
        /// </summary>
        public ZoomEnum UserDefinedActualMaxZoomLimit { set; get; } = ZoomEnum.Auto;

        public int ExpireTilesDays
        {
            get
            {
                if (m_expireTilesDays < 1)
                { m_expireTilesDays = 1; }
                return m_expireTilesDays;
            }
            set
            {
                // Values below 1 are stored as 1. For example, 0 or -5 becomes 1.
                m_expireTilesDays = value;
                if (m_expireTilesDays < 1)
                { m_expireTilesDays = 1; }
            }
        }


        /// <summary>
        /// Способ доступности тайлов.
        /// </summary>
        public TileOperabilityEnum TileOperability
        {
            get { return m_tileOperability; }
            set { m_tileOperability = value; }
        }


        public bool InShortList { set; get; }


        /// <summary>
        /// Источник тайлов.
        /// </summary>
        public TileSourceEnum TileSource
        {
            get { return m_tileSource; }
            set { m_tileSource = value; }
        }


        /// <summary>
        /// Заголовок для вывода в интерфейс. Если задано, то используется вместо окончательного пути папки.
        /// </summary>
        public string Title { set; get; }


        /// <summary>
        /// Строка шаблона для запроса тайла. Например, "http://example.com/{z}/{x}/{y}.png"
        /// </summary>
        public string  CustomMapURL
        {
            get { return m_customMapURL; }
            set
            {
                m_customMapURL = value;
            }
        }

        /// <summary>
        /// The name for the custom map
        /// </summary>
        public string CustomMapName { set; get; }

        /// <summary>
        /// Кэш для пользовательской карты.
        /// </summary>
        public string CustomMapCacheDirectory { set; get; }

        /// <summary>
        /// Название загруженной оффлайн карты. 
        /// Путь до файла: MBTilesSourceProvider.GetRootDirectory(MapOptions)
        /// </summary>
        public string OfflineMapName { set; get; }



        /// <summary>
        /// Ключ для любого TileSource
        /// </summary>
        public string Key
        {
            get
            {
                // The lookup goes from the current TileSource to its group and then to the
                // matching m_keys entry. For example, GOOGLE_ROADMAP and GOOGLE_HYBRID both read
                // the Google entry. If no entry exists, an empty string is returned rather than
                // null.
                var tileGroup = GetTileGroupEnum(TileSource);
                var item = getKey(tileGroup);
                if (item == null)
                { return string.Empty; }
                return item.AppKey;
            }
            set
            {
                // The first assignment for a group adds a new entry, and later assignments
                // overwrite it. Every source outside the named groups shares the Unknown entry.
                var tileGroup = GetTileGroupEnum(TileSource);
                var item = getKey(tileGroup);
                if (item == null)
                {
                    item = new MapAppKeyForTileSourceGroup();
                    item.TileGroup = tileGroup;
                    item.AppKey = value;
                    m_keys.Add(item);
                    return;
                }
                item.AppKey = value;
            }
        }

        /// <summary>
        /// A request for Key
        /// </summary>
        /// <param name="tileGroup"></param>
        /// <returns></returns>
        private MapAppKeyForTileSourceGroup getKey(TileSourceGroupEnum tileGroup)
        {
            // Linear scan that returns the first entry whose group matches, or null when none
            // does.
            foreach (var item in m_keys)
            {
                if (item.TileGroup == tileGroup)
                { return item; }
            }
            return null;
        }



        /// <summary>
        /// Максимальный зум подложки покрывающей весь земной шар.
        /// </summary>
        public int WorldBackgroundMaxLevel { set; get; }

        /// <summary>
        /// WMTS Parameters
        /// </summary>
        public MapWmtsParameters WmtsParameters { set; get; }

        /// <summary>
        /// WMS Parameters
        /// </summary>
        public WmsCapabilities WmsParameters { set; get; }

        /// <summary>
        /// Rectangle of the map. It can be offline map or wmts or wms
        /// For the wmts, it must set in the main program
        /// </summary>
        public MapBoundingBox BoundingBox{ set; get; }

        /// <summary>TileMatrixLimits For WMTS and WMS
        /// </summary>
        public List<MapTileMatrixLimits> TileMatrixLimitsSet { set; get; }

        /// <summary>Expires time
        /// </summary>
        public DateTime ExpireTilesTime
        {
            get
            {
                // Returns the cut-off moment in local time, ExpireTilesDays before now. With 30
                // days, the result is this same moment 30 days ago.
                if (ExpireTilesDays > 0)
                {
                    var time = DateTime.Now.AddDays(-ExpireTilesDays);
                    return time;
                }
                return DateTime.MinValue;
            }
        }

        #endregion Public properties ----------------------------------------- 



        #region public methods ----------------------------------------------- 

        /// <summary>
        /// tile sources for a combobox
        /// </summary>
        /// <returns></returns>
        public static List<TileSourceEnum> PrepareFineUITileSourceList()
        {
            // CUSTOM and OFFLINE come first, then the predefined sources in a fixed order.
            var tileList = new List<TileSourceEnum>();
            tileList.Add(TileSourceEnum.CUSTOM);
            tileList.Add(TileSourceEnum.OFFLINE);

            //predefined
            tileList.Add(TileSourceEnum.MAPNIK);
            tileList.Add(TileSourceEnum.BING_ROAD);
            tileList.Add(TileSourceEnum.BING_AREA);
            tileList.Add(TileSourceEnum.BING_HYBRID);
            tileList.Add(TileSourceEnum.GOOGLE_ROADMAP);
            tileList.Add(TileSourceEnum.GOOGLE_TERRAIN);
            tileList.Add(TileSourceEnum.GOOGLE_SATELLITE);
            tileList.Add(TileSourceEnum.GOOGLE_HYBRID);
            tileList.Add(TileSourceEnum.THUNDERFOREST_LANDSCAPE);
            tileList.Add(TileSourceEnum.THUNDERFOREST_TRANSPORT);
            tileList.Add(TileSourceEnum.THUNDERFOREST_TRANSPORTDARK);
            tileList.Add(TileSourceEnum.THUNDERFOREST_OPENCYCLEMAP);
            tileList.Add(TileSourceEnum.THUNDERFOREST_OUTDOORS);
            tileList.Add(TileSourceEnum.THUNDERFOREST_SPINALMAP);
            tileList.Add(TileSourceEnum.THUNDERFOREST_PIONEER);
            tileList.Add(TileSourceEnum.THUNDERFOREST_MOBILEATLAS);
            tileList.Add(TileSourceEnum.THUNDERFOREST_NEIGHBOURHOOD);

            //add the rest types
            foreach (TileSourceEnum item in Enum.GetValues(typeof(TileSourceEnum)))
            {
                // Contains keeps already listed sources from repeating. UNDEFINED is never
                // offered. Any other enum member is appended in declaration order.
                if (tileList.Contains(item) == false && item != TileSourceEnum.UNDEFINED)
                {
                    tileList.Add(item);
                }
            }

            return tileList;
        }

        #endregion ----------------------------------------------------------- 


        #region Calculated propertyes ---------------------------------------- 

        /// <summary>
        /// The required parameters are not defined. The map cannot been loaded 
        /// and showed
        /// </summary>
        public bool IsUndefined
        {
            get
            {
                // Only the source and the root cache folder are checked. A CUSTOM map with a blank
                // URL, for example, still counts as defined.
                if (TileSource == TileSourceEnum.UNDEFINED)
                { return true; }
                if (string.IsNullOrWhiteSpace(RootCacheDirectory))
                { return true; }
                return false;
            }            
        }


        /// <summary>
        /// A fixed ceiling that ActualMaxZoomLimit returns for every THUNDERFOREST_* source.
        /// </summary>
        public int RealMaxZoom { get { return 24; } }


        public int ActualMaxZoomLimit
        {
            get
            {
                // THUNDERFOREST_* sources return 24 before the user limit is looked at, so any
                // user limit is ignored for them.
                if (IsThunderforest)
                {
                    return RealMaxZoom;
                }
                // The enum is read as an int. Only a positive value overrides the per-source
                // defaults below; zero or negative falls through.
                int val = (int)this.UserDefinedActualMaxZoomLimit;
                if (val > 0)
                {
                    return val;
                }

                // The fallback is 18 for sources not listed in the switch, such as CUSTOM or
                // OFFLINE. Worked cases: BING_AREA gives 19, GOOGLE_SATELLITE gives 21,
                // GOOGLE_ROADMAP gives 22.
                val = 18;
                if (IsYandex)
                {
                    val = 17;
                }
                else
                {
                    switch (TileSource)
                    {
                        case TileSourceEnum.MAPNIK:
                            val = 19;
                            break;
                        case TileSourceEnum.BING_ROAD:
                            val = 19;
                            break;
                        case TileSourceEnum.BING_AREA:
                            val = 19;
                            break;
                        case TileSourceEnum.BING_HYBRID:
                            val = 19;
                            break;
                        case TileSourceEnum.WMTS:
                            val = 18;
                            break;
                        case TileSourceEnum.WMS:
                            val = 18;
                            break;
                        case TileSourceEnum.GOOGLE_ROADMAP:
                            val = 22;
                            break;
                        case TileSourceEnum.GOOGLE_SATELLITE:
                            val = 21;
                            break;
                        case TileSourceEnum.GOOGLE_TERRAIN:
                            val = 21;
                            break;
                        case TileSourceEnum.GOOGLE_HYBRID:
                            val = 21;
                            break;
                        case TileSourceEnum.BAIDU:
                            val = 18;
                            break;
                    }
                }
                return val;
            }
        }



        /// <summary>Минимальный зум, до которого производится скачка тайлов
        /// </summary>
        public int RealMinZoom
        {
            get
            {
                // BAIDU is the only source whose tile downloads start above zoom 0.
                if (TileSource == TileSourceEnum.BAIDU)
                {
                    return 3;
                }

                return 0;
            }
        }

        /// <summary>
        /// True only for sources matched by one of the group predicates. MAPNIK, CUSTOM, OFFLINE,
        /// WMTS and WMS return false.
        /// </summary>
        public static bool IsNeedKey(TileSourceEnum tileSource)
        {
            if (IsBingTile(tileSource))
            { return true; }
            if(IsThunderforestTile(tileSource))
            { return true; }
            if (IsGoogleTile(tileSource))
            { return true; }
            if (IsBaiduTile(tileSource))
            { return true; }
            if(IsYandexTile(tileSource))
            { return true; }
            return false;
        }

        /// <summary>
        /// Does it need a User key or secret key
        /// </summary>
        public bool NeedKey { get { return IsNeedKey(TileSource); } }


        /// <summary>
        /// The groups do not overlap, so the order of checks does not change the result. CUSTOM,
        /// OFFLINE, MAPNIK, WMTS and WMS all map to Unknown and therefore share one key entry.
        /// </summary>
        public static TileSourceGroupEnum GetTileGroupEnum(TileSourceEnum tileSource)
        {
            if (IsGoogleTile(tileSource))
            { return TileSourceGroupEnum.Google; }
            if (IsBingTile(tileSource))
            { return TileSourceGroupEnum.Bing; }
            if (IsThunderforestTile(tileSource))
            { return TileSourceGroupEnum.Thunderforest; }
            if (IsBaiduTile(tileSource))
            { return TileSourceGroupEnum.Baidu; }
            if (IsYandexTile(tileSource))
            { return TileSourceGroupEnum.Yandex; }
            return TileSourceGroupEnum.Unknown;
        }


        /// <summary>
        /// True if the TileSource is OFFLINE
        /// </summary>
        public bool IsOffline { get { return IsOfflineTile(TileSource); } }

        /// <summary>
        /// True if tileSource is OFFLINE
        /// </summary>
        /// <param name="tileSource"></param>
        /// <returns></returns>
        public static bool IsOfflineTile(TileSourceEnum tileSource)
        {
            return tileSource == TileSourceEnum.OFFLINE;
        }


        public bool IsCustom { get { return IsCustomTile(TileSource); } }
        public static bool IsCustomTile(TileSourceEnum tileSource)
        {
            return tileSource == TileSourceEnum.CUSTOM;
        }


        public bool IsWmts { get { return IsWmtsTile(TileSource); } }
        public static bool IsWmtsTile(TileSourceEnum tileSource)
        {
            return tileSource == TileSourceEnum.WMTS;
        }


        public bool IsWms { get { return IsWmsTile(TileSource); } }
        public static bool IsWmsTile(TileSourceEnum tileSource)
        {
            return tileSource == TileSourceEnum.WMS;
        }


        /// <summary>
        /// If it's custom map and it has a blank URL a filename have to been used.
        /// </summary>
        public bool IsCustomOffline
        {
            get
            {
                // A CUSTOM source with a blank URL is treated as file-based. Any other source,
                // even with a blank URL, returns false.
                if (TileSource == TileSourceEnum.CUSTOM && string.IsNullOrWhiteSpace(CustomMapURL))
                { return true; }
                return false;
            }
        }

        public bool IsOpenstreetmap { get { return IsOpenstreetmapTile(TileSource); } }

        /// <summary>
        /// Есть ли map api.
        /// </summary>
        /// <param name="tileType"></param>
        /// <returns></returns>
        public static bool IsOpenstreetmapTile(TileSourceEnum tileType)
        {
            // Only MAPNIK counts as this source.
            return tileType == TileSourceEnum.MAPNIK;
        }

        public bool IsGoogle { get { return IsGoogleTile(TileSource); } }

        public static bool IsGoogleTile(TileSourceEnum tileType)
        {
            if (tileType == TileSourceEnum.GOOGLE_HYBRID)
            { return true; }
            if (tileType == TileSourceEnum.GOOGLE_ROADMAP)
            { return true; }
            if (tileType == TileSourceEnum.GOOGLE_SATELLITE)
            { return true; }
            if (tileType == TileSourceEnum.GOOGLE_TERRAIN)
            { return true; }
            return false;
        }

        public bool IsBing { get { return IsBingTile(TileSource); } }
        public static bool IsBingTile(TileSourceEnum tileType)
        {
            if (tileType == TileSourceEnum.BING_AREA)
            { return true; }
            if (tileType == TileSourceEnum.BING_HYBRID)
            { return true; }
            if (tileType == TileSourceEnum.BING_ROAD)
            { return true; }
            return false;
        }


        public bool IsThunderforest { get { return IsThunderforestTile(TileSource); } }
        public static bool IsThunderforestTile(TileSourceEnum tileType)
        {
            if (tileType == TileSourceEnum.THUNDERFOREST_LANDSCAPE)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_OPENCYCLEMAP)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_OUTDOORS)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_SPINALMAP)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_TRANSPORT)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_TRANSPORTDARK)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_PIONEER)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_MOBILEATLAS)
            { return true; }
            if (tileType == TileSourceEnum.THUNDERFOREST_NEIGHBOURHOOD)
            { return true; }
            return false;
        }

        public bool IsBaidu { get { return IsBaiduTile(TileSource); } }
        public static bool IsBaiduTile(TileSourceEnum tileType)
        {
            if (tileType == TileSourceEnum.BAIDU)
            { return true; }
            return false;
        }


        public static bool IsYandexTile(TileSourceEnum tileType)
        {
            return false;
        }

        public bool IsYandex { get { return IsYandexTile(TileSource); } }



        public bool IsPredefined { get { return IsTileSourcePredefined(TileSource); } }

        /// <summary>
        /// Есть ли map api.
        /// </summary>
        /// <param name="tileSource"></param>
        /// <returns></returns>
        public static bool IsTileSourcePredefined(TileSourceEnum tileSource)
        {
            // A source is predefined when it is MAPNIK or belongs to the THUNDERFOREST, BING or
            // GOOGLE groups. BAIDU is not predefined, even though it needs a key.
            if (IsOpenstreetmapTile(tileSource))
            {
                return true;
            }
            if (IsThunderforestTile(tileSource))
            {
                return true;
            }
            if (IsBingTile(tileSource))
            {
                return true;
            }
            if (IsGoogleTile(tileSource))
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Usually CacheDirectory - custom,  WmtsParameters.Name  - for wmts
        /// </summary>
        public string MapName
        {
            get
            {
                // MapName is the last segment of FullCacheDirectory, so each case below also picks
                // the tile cache folder.
                switch(TileSource)
                {
                    case TileSourceEnum.WMS:
                        // The UTF-8 URL is hashed to 16 MD5 bytes and written as 32 uppercase hex
                        // characters. Two WMS maps with the same CustomMapName but different URLs
                        // therefore get separate cache folders.
                        var hashString = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(CustomMapURL))
                            .Select(b => b.ToString("X2"))
                            .Aggregate((s1, s2) => s1 + s2);
                        return CustomMapName + "_" + hashString;
                    case TileSourceEnum.WMTS:
                        // An empty CustomMapName makes FullCacheDirectory equal to CacheDirectory,
                        // because Path.Combine ignores an empty second part.
                        return CustomMapName;
                    case TileSourceEnum.CUSTOM:
                        // A non-blank CustomMapName wins. Otherwise the URL's host is used, so all
                        // custom URLs on one host share a cache folder.
                        if (string.IsNullOrWhiteSpace(CustomMapName) == false)
                        { return CustomMapName; }

                        if (string.IsNullOrWhiteSpace(CustomMapURL))
                        { return string.Empty; }
                        // The Uri constructor throws for a relative or malformed URL, so
                        // CustomMapURL must be absolute here.
                        var uri = new Uri(CustomMapURL);
                        return string.Format("{0}", uri.Host);
                    case TileSourceEnum.OFFLINE:
                        return OfflineMapName;
                    default:
                        // Named sources use the enum member name as the folder, for example
                        // "BING_ROAD".
                        return TileSource.ToString();
                }
            }
        }

        /// <summary>
        /// Если карта грузится пакетно (так как выбран отдельный квадрат) то True.
        /// В этом режиме быстрый спуск зума - минимум до 14-го.
        /// </summary>
        public bool IsBulkDownloadMode { get; set; }

        public void CopyFrom(MapOptions source)
        {
            if (source == null)
            { return; }
            // The copy is a round trip through XML. Any property that SerializeXml does not write,
            // or DeserializeXml does not read, is not copied.
            var xml = source.SerializeXml("MapOptions");
            this.DeserializeXml(xml);
        }

#endregion Calculated propertyes ------------------------------------------- 
        /// <summary>Получает путь до папки с кэшем ввиде RootCacheDirectory + "\RalreNexMapCache"
        /// Находится в одном методе, так как нужно для удаления
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <returns></returns>
        public static string NormalizeRootCacheDirectory(string sourceDir)
        {
            // Blank input gives an empty string, not null.
            if (string.IsNullOrWhiteSpace(sourceDir))
            { return string.Empty; }
            var baseDir = sourceDir.Trim();
            // Trailing backslashes are removed first so that Path.GetFileName returns the last
            // folder name instead of an empty string.
            baseDir = baseDir.TrimEnd('\\');
            // A bare drive such as "C:" becomes "C:\" again so it stays a rooted path.
            // Path.GetFileName then returns an empty string and nothing is stripped.
            if (baseDir.EndsWith(":"))
            { baseDir += "\\"; }
            var directoryInfo = Path.GetFileName(baseDir);
            if (directoryInfo.Equals(MapOptions.C_CacheDirectoryName,
                                     StringComparison.InvariantCultureIgnoreCase))
            {
                // Strips exactly one trailing cache folder, compared case-insensitively.
                // "C:\Data\RalreNexMapCache\" becomes "C:\Data", while "C:\Data" is returned
                // unchanged.
                baseDir = Path.GetDirectoryName(baseDir);
            }
            return baseDir;
        }


        public static string GetUrl(TileSourceEnum tileSource)
        {
            // Only MAPNIK, the THUNDERFOREST_* members and the BING_* members have built-in
            // templates. The BING_* templates use {quadkey}, {culture} and {token} placeholders
            // instead of {z}/{x}/{y}. Every other source, including the GOOGLE_* members, CUSTOM
            // and BAIDU, gets an empty string.
            switch (tileSource)
            {
                case TileSourceEnum.MAPNIK:
                    return "https://tile.openstreetmap.org/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_LANDSCAPE:
                    return "https://tile.thunderforest.com/landscape/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_OPENCYCLEMAP:
                    return "https://tile.thunderforest.com/cycle/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_OUTDOORS:
                    return "https://tile.thunderforest.com/outdoors/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_SPINALMAP:
                    return "https://tile.thunderforest.com/spinal-map/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_TRANSPORT:
                    return "https://tile.thunderforest.com/transport/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_TRANSPORTDARK:
                    return "https://tile.thunderforest.com/transport-dark/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_PIONEER:
                    return "https://tile.thunderforest.com/pioneer/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_MOBILEATLAS:
                    return "https://tile.thunderforest.com/mobile-atlas/{z}/{x}/{y}.png";
                case TileSourceEnum.THUNDERFOREST_NEIGHBOURHOOD:
                    return "https://tile.thunderforest.com/neighbourhood/{z}/{x}/{y}.png";
                case TileSourceEnum.BING_AREA:
                    return "https://t0.tiles.virtualearth.net/tiles/a{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";
                case TileSourceEnum.BING_ROAD:
                    return "https://t0.tiles.virtualearth.net/tiles/r{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";
                case TileSourceEnum.BING_HYBRID:
                    return "https://t0.tiles.virtualearth.net/tiles/h{quadkey}.png?g=000&mkt={culture}&shading=hill&stl=H&token={token}";
                default:
                    return string.Empty;
            }
        }

        #region --- Заполнение данных ----


        /// <summary>Сериализуем в XML
        /// </summary> 
        public string SerializeXml(string title)
        {
            var xmlDocument = new XmlDocument();
            // The root element takes the given title. DeserializeXml reads the first child
            // regardless of its name, so any title reads back.
            var root = xmlDocument.CreateElement(title);
            xmlDocument.AppendChild(root);
            Xml_Helper.AddValue(root, "RootCacheDirectory", this.RootCacheDirectory);
            Xml_Helper.AddValue(root, "ExpireTilesDays", ExpireTilesDays);
            Xml_Helper.AddValue(root, "TileOperability", TileOperability);
            Xml_Helper.AddValue(root, "InShortList", InShortList);
            Xml_Helper.AddValue(root, "TileSource", TileSource);
            // Writes only the key for the current group. DeserializeXml never reads this element
            // and restores keys from the m_keys list written on the next line.
            Xml_Helper.AddValue(root, "Key", Key);
            Xml_Helper.AddListOfObjects(root, "m_keys", m_keys);
            Xml_Helper.AddValue(root, "Title", Title);
            Xml_Helper.AddValue(root, "CustomMapURL", this.CustomMapURL);
            Xml_Helper.AddValue(root, "CustomMapName", this.CustomMapName);
            Xml_Helper.AddValue(root, "CustomMapCacheDirectory", this.CustomMapCacheDirectory);
            Xml_Helper.AddValue(root, "OfflineMapName", this.OfflineMapName);
            Xml_Helper.AddValue(root, "WorldBackgroundMaxLevel", this.WorldBackgroundMaxLevel);
            Xml_Helper.AddValue(root, "WmtsParameters", WmtsParameters);
            Xml_Helper.AddValue(root, "WmsParameters", WmsParameters);
            Xml_Helper.AddValue(root, "BoundingBox", BoundingBox);
            Xml_Helper.AddValue(root, "IsBulkDownloadMode", this.IsBulkDownloadMode);
            Xml_Helper.AddValue(root, "UserDefinedActualMaxZoomLimit", UserDefinedActualMaxZoomLimit);
            Xml_Helper.AddValue(root, "YandexLocale", YandexLocale);
            
            // Written last. DeserializeXml rebuilds this list from scratch.
            Xml_Helper.AddListOfObjects(root, "TileMatrixLimitsSet", TileMatrixLimitsSet);
            return Xml_Helper.SerializeXml(xmlDocument);
        }

        /// <summary>Десериализуем из XML в переменные
        /// </summary>
        public void DeserializeXml(string source)
        {
            var xmlDocument = Xml_Helper.LoadXmlDocum(source);
            XmlNode root = xmlDocument.FirstChild;
            this.RootCacheDirectory = Xml_Helper.GetValueStr(root, "RootCacheDirectory");
            // A missing element gives 30, and the setter then raises anything below 1 to 1.
            this.ExpireTilesDays = Xml_Helper.GetValueInt(root, "ExpireTilesDays", 30).Value;
            // A missing element falls back to 2, cast straight to the enum.
            this.TileOperability = (TileOperabilityEnum)Xml_Helper.GetValueInt(root, "TileOperability",
                                                 2).Value;
            this.InShortList = Xml_Helper.GetValueBool(root, "InShortList").Value;
            this.TileSource = (TileSourceEnum)Xml_Helper.GetValueInt(root, "TileSource", -1).Value;
            this.Title = Xml_Helper.GetValueStr(root, "Title");
            this.CustomMapURL = Xml_Helper.GetValueStr(root, "CustomMapURL");
            this.CustomMapName = Xml_Helper.GetValueStr(root, "CustomMapName");
            this.CustomMapCacheDirectory = Xml_Helper.GetValueStr(root, "CustomMapCacheDirectory");
            this.OfflineMapName = Xml_Helper.GetValueStr(root, "OfflineMapName");
            // The fallback is the current value. Through the XML constructor that value is 0,
            // because that constructor does not run the parameterless one. Through CopyFrom on an
            // existing instance, the instance's own value is kept.
            this.WorldBackgroundMaxLevel = Xml_Helper.GetValueInt(root, "WorldBackgroundMaxLevel", this.WorldBackgroundMaxLevel).Value;
            // These three are always created here, even when their element is absent. After
            // deserializing they are never null, unlike after the parameterless constructor.
            this.WmtsParameters = new MapWmtsParameters(Xml_Helper.GetXmlObject(root, "WmtsParameters"));
            this.WmsParameters = new WmsCapabilities(Xml_Helper.GetXmlObject(root, "WmsParameters"));
            this.BoundingBox = new MapBoundingBox(Xml_Helper.GetXmlObject(root, "BoundingBox"));
            this.IsBulkDownloadMode = Xml_Helper.GetValueBool(root, "IsBulkDownloadMode", false).Value;

            // A missing element gives -1. ActualMaxZoomLimit treats that as no override and uses
            // the per-source default.
            this.UserDefinedActualMaxZoomLimit = (ZoomEnum)Xml_Helper.GetValueInt(root, "UserDefinedActualMaxZoomLimit", -1).Value;

            //TileMatrixLimitsSet
            if (this.TileMatrixLimitsSet == null)
            { TileMatrixLimitsSet = new List<MapTileMatrixLimits>(); }
            // The existing list is cleared so that repeated deserializing into one instance, as
            // CopyFrom does, leaves no old entries behind.
            TileMatrixLimitsSet.Clear();
            var vals = Xml_Helper.GetListXmlObjects(root, "TileMatrixLimitsSet");
            foreach (var lim in vals)
            { TileMatrixLimitsSet.Add(new MapTileMatrixLimits(lim)); }

            //keys

            if (m_keys == null)
            { m_keys = new List<MapAppKeyForTileSourceGroup>(); }
            // Keys are rebuilt only from the XML. Entries added earlier through the Key setter are
            // dropped.
            m_keys.Clear();
            var outKeys = Xml_Helper.GetListXmlObjects(root, "m_keys");
            foreach (var key in outKeys)
            {
                m_keys.Add(new MapAppKeyForTileSourceGroup(key));
            }


            if (m_keyList == null)
            { m_keyList = new List<MapAppKey>(); }
            m_keyList.Clear();
            // This element is read here but never written by SerializeXml. It only has content
            // when the XML came from elsewhere.
            var keyList = Xml_Helper.GetListXmlObjects(root, "m_keyList");
            foreach (var item in keyList)
            {
                m_keyList.Add(new MapAppKey(item));
            }

            // m_keys creation from m_keyList
            foreach (var keyItem in m_keyList)
            {
                // Merge rule: blank keys are skipped, a group with no entry gets a new one, and
                // only a blank existing entry is filled. For example, m_keys holding Google key
                // "A" and m_keyList holding GOOGLE_ROADMAP key "B" keeps "A". Among several
                // m_keyList items in one group, the first non-blank one wins.
                if (string.IsNullOrWhiteSpace(keyItem.AppKey))
                { continue; }
                var tileGroup = MapOptions.GetTileGroupEnum(keyItem.TileSource);
                var item = getKey(tileGroup);
                if (item == null)
                {
                    item = new MapAppKeyForTileSourceGroup();
                    item.TileGroup = tileGroup;
                    item.AppKey = keyItem.AppKey;
                    m_keys.Add(item);
                }
                else if (string.IsNullOrWhiteSpace(item.AppKey))
                {
                    item.AppKey = keyItem.AppKey;
                }
            }
            // A missing element falls back to 1, cast straight to the enum.
            this.YandexLocale = (YandexLocaleEnum)Xml_Helper.GetValueInt(root, "YandexLocale",1).Value;
        }


#endregion --- Заполнение данных ---------
    }
}
