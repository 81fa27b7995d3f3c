/*
 * Keeps a map view's centre and zoom, turns between geographic and control pixel coordinates, and
 * works out which tiles, fallback zoom levels and overlays a paint pass has to draw; the actual
 * drawing and tile creation are left to empty virtual hooks. Every change of position goes through
 * BeginUpdate/EndUpdate, so only the outermost EndUpdate calls Invalidate. Configuration objects
 * are either per instance or shared static defaults, and whichever one is active has
 * ConfigurationChanged subscribed so that edits to it trigger a redraw. Tiles that are still
 * loading are tracked by unique file name, and two one-shot timers prune them and coalesce
 * redraws. Most shared state is guarded by m_locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;
using System.Xml.Serialization;

using GALVETIX.Common;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Common.Tiles
{
    /// <summary>
    /// Base renderer: derived classes supply drawing through the virtual hooks, while this class
    /// decides what to draw and when to invalidate.
    /// </summary>
    public class MapRenderBase
    {
        protected bool m_imagePainted;
        private System.Threading.Timer loadingTilesClearTimer;
        private System.Threading.Timer invalidateTimer;
        /// <summary>
        /// Set by zoomChanging and cleared only at the end of a complete paintTiles pass.
        /// </summary>
        protected bool m_zoomChanging;
        /// <summary>
        /// The zoom level in effect before the first change of a burst of zoom changes; it is used
        /// as a temporary background while asynchronous reads catch up.
        /// </summary>
        protected int m_initialZoom;
        protected bool m_isOdometerMode;
        private MapEnvironment m_environment;
        private MapFlags m_flags;
        private CoordinatesStringBuilder m_coordinatesBuilder;
        /// <summary>
        /// Nesting depth of BeginUpdate/EndUpdate; Invalidate fires only when it drops back to
        /// zero.
        /// </summary>
        protected int m_lockCount;
        /// <summary>
        /// While true, it is passed to TilesEngine.GetTile for every tile fetched in getTile.
        /// </summary>
        protected bool m_redownloadTiles;
        /// <summary>
        /// Extra ring of tiles added on each side of the visible tile range in paintTiles.
        /// </summary>
        protected int m_extra;

        /// <summary>
        /// Guards m_loadingTiles, m_lockCount, configuration swaps and coordinate conversions on
        /// Centre.
        /// </summary>
        protected Locker m_locker = new Locker("MapRender");
        /// <summary>
        /// Tiles that were still loading when drawn, keyed by UniqueTileFileName so the same tile
        /// is stored only once.
        /// </summary>
        protected Dictionary<string, TileImageBase> m_loadingTiles = new Dictionary<string, TileImageBase>();
        /// <summary>
        /// One minute between the passes that prune finished tiles from m_loadingTiles.
        /// </summary>
        private TimeSpan loadingTilesClearTimerInterval = new TimeSpan(0, 1, 0);
        /// <summary>
        /// MinValue makes the first zoomChanging call always record an initial zoom.
        /// </summary>
        protected DateTime m_zoomChangingTime = DateTime.MinValue;
        /// <summary>
        /// Window, in seconds, during which zoom changes are treated as one burst.
        /// </summary>
        protected int m_initialZoomDelay = 2;

        /// <summary>
        /// Read only in the constructor, so a change affects only renderers created afterwards.
        /// </summary>
        public static bool UsePersonalConfig
        {
            get { return m_usePersonalConfig; }
            set { m_usePersonalConfig = value; }
        }
        private static bool m_usePersonalConfig = true;

        static string m_noDataText = null;

        /// <summary>
        /// The configuration setters run in order: assigning null subscribes to the static
        /// defaults, and CreatePersonalConfig then swaps each default for a fresh personal
        /// instance, unsubscribing from the default.
        /// </summary>
        public MapRenderBase()
        {
            Centre = new MapCentre();

            // Both timers are created unarmed; they start only when Change is called.
            loadingTilesClearTimer = new Timer(clearLoadingTiles);
            invalidateTimer = new Timer(invalidateTimerCallback);

            Environment = null;
            Flags = null;
            CoordinatesBuilder = null;

            if (UsePersonalConfig)
            {
                CreatePersonalConfig();
            }
        }

        /// <summary>
        /// Detaches ConfigurationChanged from whichever configuration objects are currently active,
        /// personal or default.
        /// </summary>
        protected virtual void Destroy()
        {
            clearConfigurationChangedEvent(DefaultEnvironment, m_environment);
            clearConfigurationChangedEvent(DefaultFlags, m_flags);
            clearConfigurationChangedEvent(DefaultCoordinatesBuilder, m_coordinatesBuilder);
        }

        public static MapEnvironment DefaultEnvironment { get; private set; }
        public static MapFlags DefaultFlags { get; private set; }
        public static CoordinatesStringBuilder DefaultCoordinatesBuilder { get; private set; }

        public static int BoundingBoxMargin { get; set; }

        /// <summary>
        /// A null value falls back to the localized MapRenderBase_Loca.NoDataAvailable text, so
        /// assigning null restores the default.
        /// </summary>
        public static string NoDataText
        {
            get { return m_noDataText == null ? MapRenderBase_Loca.NoDataAvailable : m_noDataText; }
            set { m_noDataText = value; }
        }

        /// <summary>
        /// Creates the shared defaults that any instance without a personal configuration reads and
        /// listens to.
        /// </summary>
        static MapRenderBase()
        {
            DefaultEnvironment = new MapEnvironment();
            DefaultFlags = new MapFlags();
            DefaultCoordinatesBuilder = new CoordinatesStringBuilder();
            BoundingBoxMargin = 2;
        }

        public MapCentre Centre { get; private set; }

        public bool IsOdometerMode
        {
            get { return m_isOdometerMode; }
            set
            {
                m_isOdometerMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Records the zoom before a change, but only when more than m_initialZoomDelay seconds
        /// have passed since the last recording. For example, with a delay of 2: at t=0 the zoom
        /// goes from 10 to 11, so 10 is recorded; at t=1 it goes from 11 to 12 and 10 is kept; at
        /// t=3.5 it goes from 12 to 13, so 12 is recorded. Callers invoke it before assigning
        /// Centre.Zoom.
        /// </summary>
        protected void zoomChanging()
        {
            m_zoomChanging = true;

            // A current zoom of 0 or less is never recorded as the initial zoom.
            if (Centre.Zoom > 0)
            {
                if ((DateTime.Now - m_zoomChangingTime).TotalSeconds > m_initialZoomDelay)
                {
                    m_zoomChangingTime = DateTime.Now;
                    m_initialZoom = Centre.Zoom;
                }
            }
        }

        /// <summary>
        /// The getter falls back to DefaultEnvironment when no personal one is set. The setter
        /// unsubscribes from the effective object, swaps it, and subscribes to the new effective
        /// object, so exactly one of the pair is listened to at any time.
        /// </summary>
        public MapEnvironment Environment
        {
            get { return m_environment == null ? DefaultEnvironment : m_environment; }
            set
            {
                using (m_locker.Lock())
                {
                    clearConfigurationChangedEvent(DefaultEnvironment, m_environment);
                    m_environment = value;
                    setConfigurationChangedEvent(DefaultEnvironment, m_environment);
                }
                // Called outside the lock, after the swap is complete.
                Invalidate();
            }
        }

        public MapFlags Flags
        {
            get { return m_flags == null ? DefaultFlags : m_flags; }
            set
            {
                using (m_locker.Lock())
                {
                    clearConfigurationChangedEvent(DefaultFlags, m_flags);
                    m_flags = value;
                    setConfigurationChangedEvent(DefaultFlags, m_flags);
                }
                Invalidate();
            }
        }

        public CoordinatesStringBuilder CoordinatesBuilder
        {
            get { return m_coordinatesBuilder == null ? DefaultCoordinatesBuilder : m_coordinatesBuilder; }
            set
            {
                using (m_locker.Lock())
                {
                    clearConfigurationChangedEvent(DefaultCoordinatesBuilder, m_coordinatesBuilder);
                    m_coordinatesBuilder = value;
                    setConfigurationChangedEvent(DefaultCoordinatesBuilder, m_coordinatesBuilder);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Gives this instance its own fresh configuration objects, detached from the static
        /// defaults.
        /// </summary>
        public void CreatePersonalConfig()
        {
            Environment = new MapEnvironment();
            Flags = new MapFlags();
            CoordinatesBuilder = new CoordinatesStringBuilder();
        }

        /// <summary>
        /// Makes this instance fall back to and listen to the shared static defaults.
        /// </summary>
        public void RemovePersonalConfig()
        {
            Environment = null;
            Flags = null;
            CoordinatesBuilder = null;
        }

        /// <summary>
        /// Snapshots the effective options, flags and coordinate builder into a new
        /// MapConfiguration and writes it as XML. On any exception it reports through onException
        /// and returns null instead of throwing.
        /// </summary>
        public MapConfiguration SaveConfig(string m_configFileName)
        {
            try
            {
                MapConfiguration config = new MapConfiguration();
                config.Options.CopyFrom(Environment.CloneMapOptions());
                config.Flags.CopyFrom(Flags);
                config.CoordinatesBuilder.CopyFrom(CoordinatesBuilder);

                MapConfiguration.XmlSaveToFile(m_configFileName, config);
                return config;
            }
            catch (Exception exc)
            {
                onException(exc);
            }
            return null;
        }

        /// <summary>
        /// Reads the XML file and copies its parts into the effective configuration objects in
        /// place, so the current subscriptions stay valid. A null result is returned without being
        /// applied, and an exception is reported and yields null.
        /// </summary>
        public MapConfiguration LoadConfig(string configFileName)
        {
            try
            {
                MapConfiguration config = MapConfiguration.XmlReadFromFile(configFileName);
                if (config != null)
                {
                    Environment.UpdateMapOptions(config.Options);
                    Flags.CopyFrom(config.Flags);
                    CoordinatesBuilder.CopyFrom(config.CoordinatesBuilder);
                }
                return config;
            }
            catch (Exception exc)
            {
                onException(exc);
            }
            return null;
        }

        /// <summary>
        /// Same snapshot and apply logic as SaveConfig/LoadConfig without file I/O; assigning null
        /// is ignored.
        /// </summary>
        public MapConfiguration MapConfig
        {
            get
            {
                MapConfiguration config = new MapConfiguration();
                config.Options.CopyFrom(Environment.CloneMapOptions());
                config.Flags.CopyFrom(Flags);
                config.CoordinatesBuilder.CopyFrom(CoordinatesBuilder);

                return config;
            }
            set
            {
                if (value != null)
                {
                    MapConfiguration config = value;
                    Environment.UpdateMapOptions(config.Options);
                    Flags.CopyFrom(config.Flags);
                    CoordinatesBuilder.CopyFrom(config.CoordinatesBuilder);
                }
            }
        }

        /// <summary>
        /// Subscribes to the personal object when there is one, otherwise to the shared default.
        /// </summary>
        private void setConfigurationChangedEvent(ChangeableConfiguration defaultConfig, ChangeableConfiguration personalConfig)
        {
            if (personalConfig == null)
            {
                defaultConfig.IsChanged += new EventHandler(ConfigurationChanged);
            }
            else
            {
                personalConfig.IsChanged += new EventHandler(ConfigurationChanged);
            }
        }

        /// <summary>
        /// Unsubscribing with a new delegate works because C# delegates compare equal when they
        /// have the same target and method.
        /// </summary>
        private void clearConfigurationChangedEvent(ChangeableConfiguration defaultConfig, ChangeableConfiguration personalConfig)
        {
            if (personalConfig == null)
            {
                defaultConfig.IsChanged -= new EventHandler(ConfigurationChanged);
            }
            else
            {
                personalConfig.IsChanged -= new EventHandler(ConfigurationChanged);
            }
        }

        private void ConfigurationChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Only tiles that are still loading are tracked; a tile whose name is already present is
        /// ignored. Each new entry restarts the one-minute prune countdown.
        /// </summary>
        protected void AddLoadingTile(TileImageBase tile)
        {
            if (tile != null && tile.IsLoading)
            using (m_locker.Lock())
            {
                if (!m_loadingTiles.ContainsKey(tile.Parameters.Names.UniqueTileFileName))
                {
                    m_loadingTiles.Add(tile.Parameters.Names.UniqueTileFileName, tile);
                    // A zero period makes the System.Threading.Timer fire once rather than
                    // repeatedly.
                    loadingTilesClearTimer.Change(loadingTilesClearTimerInterval, TimeSpan.Zero);
                    setTilesCounter(m_loadingTiles.Count);
                }
            }
        }

        /// <summary>
        /// Timer callback that removes finished tiles. It re-arms itself after a pass but stops
        /// when the set is empty, until AddLoadingTile arms it again.
        /// </summary>
        private void clearLoadingTiles(object fake)
        {
            bool repaintNeeded = false;
            using (m_locker.Lock())
            {
                if (m_loadingTiles.Count == 0)
                {
                    return;
                }
                // The keys are copied first because removing entries while enumerating
                // Dictionary.Keys would throw.
                var fileNames = new List<string>(m_loadingTiles.Keys);
                foreach (var fileName in fileNames)
                {
                    if (!m_loadingTiles[fileName].IsLoading)
                    {
                        m_loadingTiles.Remove(fileName);
                        repaintNeeded = true;
                    }
                }
                setTilesCounter(m_loadingTiles.Count);
            }
            // Invalidate runs outside the lock and only if at least one tile was removed.
            if (repaintNeeded)
            {
                Invalidate();
            }
            loadingTilesClearTimer.Change(loadingTilesClearTimerInterval, TimeSpan.Zero);
        }

        /// <summary>
        /// A tracked tile that finished is removed and redrawn at once. For a null or untracked
        /// tile a one-shot redraw is scheduled one second later; repeated calls inside that second
        /// push the deadline back, so a burst collapses into one Invalidate.
        /// </summary>
        protected void InvalidateTile(TileImageBase tile)
        {
            using (m_locker.Lock())
            {
                if (tile != null && m_loadingTiles.ContainsKey(tile.Parameters.Names.UniqueTileFileName))
                {
                    m_loadingTiles.Remove(tile.Parameters.Names.UniqueTileFileName);
                    setTilesCounter(m_loadingTiles.Count);
                    Invalidate();
                }
                else
                {
                    invalidateTimer.Change(1000, -1);
                }
            }
        }

        /// <summary>
        /// Empty hook that receives the number of loading tiles after every change to the set.
        /// </summary>
        protected virtual void setTilesCounter(int count)
        {
        }

        /// <summary>
        /// Offsets are control pixels. The new centre is the geo point at the centre minus the
        /// offset, so the content moves by the offset. An undefined point leaves the centre
        /// unchanged, and the finally block still closes the update.
        /// </summary>
        public void MoveMap(int offsetX, int offsetY)
        {
            BeginUpdate();
            try
            {
                Centre.Calculate();
                GeoPoint pt = PointToGeo(Centre.ControlCentreX - offsetX, Centre.ControlCentreY - offsetY);
                if (!pt.IsDefined)
                    return;
                Centre.Longitude = pt.Longitude;
                Centre.Latitude = pt.Latitude;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Chooses the whole-map view by priority: the environment's bounding box, then the cache
        /// analyzer's initial level and centre, then zoom 2 at latitude 0, longitude 0.
        /// </summary>
        public void Overview()
        {
            MapBoundingBox boundingBox = Environment.GetMapBoundingBox();
            if (boundingBox != null)
                ZoomToGeoRectangle(boundingBox.LowerCornerLat, boundingBox.LowerCornerLon, boundingBox.UpperCornerLat, boundingBox.UpperCornerLon);
            else if (Environment.CacheAnalyzer != null)
                SetPosition(Environment.CacheAnalyzer.InitialLevel, Environment.CacheAnalyzer.CentralLatitude, Environment.CacheAnalyzer.CentralLongitude);
            else
                SetPosition(2, 0, 0);
        }

        /// <summary>
        /// Keeps the current zoom; in the cache analyzer branch it is clamped into the analyzer's
        /// MinLevel..MaxLevel range first. SetPosition clamps again to the environment limits.
        /// </summary>
        public void GoToMapCenter()
        {
            MapBoundingBox boundingBox = Environment.GetMapBoundingBox();
            if (boundingBox != null)
            {
                double lat = (boundingBox.LowerCornerLat + boundingBox.UpperCornerLat) / 2;
                double lon = (boundingBox.LowerCornerLon + boundingBox.UpperCornerLon) / 2;
                SetPosition(Centre.Zoom, lat, lon);
            }
            else if (Environment.CacheAnalyzer != null)
            {
                int zoom = Centre.Zoom;
                if (zoom < Environment.CacheAnalyzer.MinLevel)
                    zoom = Environment.CacheAnalyzer.MinLevel;
                else if (zoom > Environment.CacheAnalyzer.MaxLevel)
                    zoom = Environment.CacheAnalyzer.MaxLevel;
                SetPosition(zoom, Environment.CacheAnalyzer.CentralLatitude, Environment.CacheAnalyzer.CentralLongitude);
            }
            else
                SetPosition(Centre.Zoom, 0, 0);
        }

        /// <summary>
        /// Out-of-range results are clamped by getAllowedZoom inside ZoomToXY.
        /// </summary>
        public void ZoomIn()
        {
            Zoom++;
        }

        public void ZoomOut()
        {
            Zoom--;
        }

        /// <summary>
        /// The setter zooms around the control centre, so the centre geo point stays in place.
        /// </summary>
        public int Zoom
        {
            get { return Centre.Zoom; }
            set { ZoomToXY(value, Centre.ControlCentreX, Centre.ControlCentreY); }
        }

        /// <summary>
        /// Zooms so that the geo point under pixel (x, y) stays under that pixel. For example, with
        /// the control centre at (400,300) and x=500: first the centre moves to the point at 500,
        /// which then sits at pixel 400. The mirrored pixel 2*400-500=300 is then made the centre,
        /// which puts the original point back at pixel 500.
        /// </summary>
        public virtual void ZoomToXY(int zoom, double x, double y)
        {
            zoom = getAllowedZoom(zoom);
            // The clamped zoom is compared against both int extremes; either one makes the call do
            // nothing.
            if (zoom == int.MinValue || zoom == int.MaxValue)
                return;
            if (zoom == Centre.Zoom)
                return;
            using (Locker.Latch latch = m_locker.Lock())
            {
                GeoPoint pt = PointToGeo(x, y);
                if (!pt.IsDefined)
                    return;
                BeginUpdate();
                try
                {
                    // Only the clamping side effect of checkPosition is used here; its return
                    // value is ignored.
                    checkPosition(pt.Latitude, pt.Longitude, ref zoom);
                    Centre.Calculate();
                    zoomChanging();
                    Centre.Zoom = zoom;
                    Centre.Longitude = pt.Longitude;
                    Centre.Latitude = pt.Latitude;

                    Centre.Calculate();
                    // Mirrors (x, y) through the control centre at the new zoom, as traced above.
                    pt = PointToGeo(Centre.ControlCentreX + Centre.ControlCentreX - x, Centre.ControlCentreY + Centre.ControlCentreY - y);
                    if (!pt.IsDefined)
                        return;
                    Centre.Longitude = pt.Longitude;
                    Centre.Latitude = pt.Latitude;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        public void SetPosition(GeoPoint geoPoint)
        {
            SetPosition(Centre.Zoom, geoPoint.Latitude, geoPoint.Longitude);
        }

        public void SetPosition(int zoom, GeoPoint geoPoint)
        {
            SetPosition(zoom, geoPoint.Latitude, geoPoint.Longitude);
        }

        public void SetPosition(double latitude, double longitude)
        {
            SetPosition(Centre.Zoom, latitude, longitude);
        }

        /// <summary>
        /// Clamps the zoom and returns early when neither zoom nor centre would change, which
        /// avoids a redundant Invalidate. Latitude and longitude are compared exactly.
        /// </summary>
        public void SetPosition(int zoom, double latitude, double longitude)
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                if (!checkPosition(latitude, longitude, ref zoom))
                    return;
                BeginUpdate();
                try
                {
                    zoomChanging();
                    Centre.Zoom = zoom;
                    Centre.Longitude = longitude;
                    Centre.Latitude = latitude;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Zooms to the axis-aligned bounds of the points; see GeoRegionToRectangle for an empty
        /// list.
        /// </summary>
        public void ZoomToGeoRegion(List<GeoPoint> region)
        {
            GeoLine rectangle = GeoRegionToRectangle(region);
            ZoomToGeoRectangle(rectangle.P0.Latitude, rectangle.P0.Longitude, rectangle.P1.Latitude, rectangle.P1.Longitude);
        }

        /// <summary>
        /// Measures the rectangle in pixels at MaxZoom (tile-position difference times 256) and
        /// halves the size once per level until it is narrower than the control. For example, with
        /// MaxZoom 18, a width of 5000 and a control 800 wide: 18 (5000), 17 (2500) and 16 (1250)
        /// fail, and 15 (625) fits. The smaller of the horizontal and vertical results is used so
        /// that both dimensions fit.
        /// </summary>
        public void ZoomToGeoRectangle(double minLatitude, double minLongitude, double maxLatitude, double maxLongitude)
        {
            // For a span across the antimeridian, minLongitude is shifted by 360 so the difference
            // and the midpoint are taken on one continuous range.
            if (TilesCalculator.IsCrossWorld(minLongitude, maxLongitude))
                minLongitude += 360;
            double minTilePosX = TilesCalculator.GetTilePosX(minLongitude, Environment.MaxZoom);
            var maxTilePosX = TilesCalculator.GetTilePosX(maxLongitude, Environment.MaxZoom);
            var widthInMaxZoom = Math.Abs(minTilePosX - maxTilePosX) * 256;
            var actualZoomX = Environment.MaxZoom;
            for (var i = Environment.MaxZoom; i > 0; i--)
            {
                // If no level fits before the loop ends, actualZoomX stays at MaxZoom.
                if (widthInMaxZoom < Centre.ControlWidth)
                {
                    actualZoomX = i;
                    break;
                }
                widthInMaxZoom /= 2;
            }

            double minTilePosY = TilesCalculator.GetTilePosY(minLatitude, Environment.MaxZoom);
            var maxTilePosY = TilesCalculator.GetTilePosY(maxLatitude, Environment.MaxZoom);
            var heightInMaxZoom = Math.Abs(minTilePosY - maxTilePosY) * 256;
            var actualZoomY = Environment.MaxZoom;
            for (var i = Environment.MaxZoom; i > 0; i--)
            {
                if (heightInMaxZoom < this.Centre.ControlHeight)
                {
                    actualZoomY = i;
                    break;
                }
                heightInMaxZoom /= 2;
            }

            var lat = (minLatitude + maxLatitude) / 2d;
            var lon = (minLongitude + maxLongitude) / 2d;

            SetPosition(Math.Min(actualZoomX, actualZoomY), lat, lon);
        }

        /// <summary>
        /// The starting extremes are inverted so the first point sets all four. An empty list
        /// returns P0 (90,180) and P1 (-90,-180). P0 holds the minimum corner and P1 the maximum.
        /// </summary>
        public static GeoLine GeoRegionToRectangle(List<GeoPoint> region)
        {
            double maxLat = -90;
            double minLat = 90;
            double maxLon = -180;
            double minLon = 180;
            foreach (var pt in region)
            {
                if (pt.Latitude > maxLat)
                    maxLat = pt.Latitude;
                if (pt.Latitude < minLat)
                    minLat = pt.Latitude;
                if (pt.Longitude > maxLon)
                    maxLon = pt.Longitude;
                if (pt.Longitude < minLon)
                    minLon = pt.Longitude;
            }

            return new GeoLine(new GeoPoint(minLat, minLon), new GeoPoint(maxLat, maxLon));
        }

        public GeoPoint CurrentGeoPoint
        {
            get { return new GeoPoint(Centre.Latitude, Centre.Longitude); }
            set
            {
                // Undefined points are ignored, leaving the position unchanged.
                if (!value.IsDefined)
                    return;
                SetPosition(Centre.Zoom, value.Latitude, value.Longitude);
            }
        }

        /// <summary>
        /// Clamps zoom in place through the ref parameter and reports whether the clamped zoom or
        /// the coordinates differ from the current centre.
        /// </summary>
        protected bool checkPosition(double latitude, double longitude, ref int zoom)
        {
            zoom = getAllowedZoom(zoom);
            if (zoom != Centre.Zoom ||
                Centre.Latitude != latitude ||
                Centre.Longitude != longitude)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clamps zoom into Environment.MinZoom..MaxZoom.
        /// </summary>
        protected int getAllowedZoom(int zoom)
        {
            if (zoom > Environment.MaxZoom)
                return Environment.MaxZoom;
            if (zoom < Environment.MinZoom)
                return Environment.MinZoom;
            return zoom;
        }

        public TilePointInt GeoToPoint(GeoPoint pt)
        {
            return GeoToPoint(pt.Latitude, pt.Longitude);
        }

        public TilePointInt GeoToPoint(double latitude, double longitude)
        {
            var pt = GeoToPointFTest(latitude, longitude);

            // The int casts truncate toward zero, so fractional pixel positions are dropped.
            return new TilePointInt((int)pt.X, (int)pt.Y);
        }

        public TilePoint GeoToPointFTest(double latitude, double longitude)
        {
            using (m_locker.Lock())
            {
                return new TilePoint((float)Centre.LongitudeToX(longitude), (float)Centre.LatitudeToY(latitude));
            }
        }

        /// <summary>
        /// Returns an empty GeoPoint when Centre cannot map either axis; callers check IsDefined
        /// before using the result.
        /// </summary>
        public GeoPoint PointToGeo(double x, double y)
        {
            using (m_locker.Lock())
            {
                var lat = Centre.LatitudeFromY(y);
                if (lat == null)
                    return new GeoPoint();
                var lon = Centre.LongitudeFromX(x);
                if (lon == null)
                    return new GeoPoint();
                return new GeoPoint(lat.Value, lon.Value);
            }
        }

        /// <summary>
        /// Opens a batch; pair every call with EndUpdate, usually in a finally block.
        /// </summary>
        protected void BeginUpdate()
        {
            using (m_locker.Lock())
            {
                ++m_lockCount;
            }
        }

        /// <summary>
        /// An extra EndUpdate keeps the count at zero and still triggers Invalidate. Nested batches
        /// redraw only when the outermost one closes.
        /// </summary>
        protected void EndUpdate()
        {
            using (m_locker.Lock())
            {
                if (m_lockCount > 0)
                    --m_lockCount;
                else
                    m_lockCount = 0;
                if (m_lockCount == 0)
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The horizontal tile number is first normalized through GetTileRealNumber. Tiles outside
        /// the environment limits give null; otherwise parameters come from the virtual factory and
        /// the tile comes from TilesEngine.
        /// </summary>
        protected TileImageBase getTile(int zoom, int tileX, int tileY, bool readFileAsynch)
        {
            tileX = TilesCalculator.GetTileRealNumber(zoom, tileX);
            if (!Environment.ValidateTileLimits(zoom, tileX, tileY))
            {
                return null;
            }
            var parameters = this.CreateileParameters(this.Environment, zoom, tileX, tileY);

            return TilesEngine.GetTile(parameters, m_redownloadTiles, readFileAsynch);
        }

        /// <summary>
        /// Virtual factory for tile parameters; here it returns null.
        /// </summary>
        public virtual TileParametersBase CreateileParameters(MapEnvironment environment, int zoom, int tileX, int tileY)
        {
            return null;
        }

        /// <summary>
        /// One-shot callback armed by InvalidateTile.
        /// </summary>
        private void invalidateTimerCallback(object x)
        {
            Invalidate();
        }

        /// <summary>
        /// Empty hook that all redraw requests funnel into.
        /// </summary>
        public virtual void Invalidate()
        {
        }

        public void RedownloadVisibleTiles()
        {
            m_redownloadTiles = true;
            Invalidate();
        }

        /// <summary>
        /// Draws only at zoom levels up to WorldBackgroundMinLevel. The world is 256*2^zoom pixels
        /// square; at zoom 2 that is 4 tiles, or 1024 px. left/top are the control coordinates of
        /// the world's origin, taken from the central tile's pixel position minus its tile number
        /// times 256.
        /// </summary>
        protected void paintWorldBackground(object drawingContext)
        {
            if (Centre.Zoom > Environment.WorldBackgroundMinLevel)
                return;

            int zoom = Centre.Zoom;

            int maxTileNum = (int)Math.Pow(2, zoom);
            int worldSize = 256 * maxTileNum;

            int left = (int)(Centre.CentralTilePosX - (Centre.GlobalTileNumX) * 256);
            int top = (int)(Centre.CentralTilePosY - (Centre.GlobalTileNumY) * 256);

            drawWorldBackgroundImage(drawingContext, left, top, worldSize, worldSize);
            // The loop runs only for i = 1, so at most one extra copy is drawn on each side, one
            // world width away.
            for (int i = 1; i < 2; i++)
            {
                var newLeft = left - worldSize * i;
                if (newLeft + worldSize > 0)
                    drawWorldBackgroundImage(drawingContext, newLeft, top, worldSize, worldSize);

                newLeft = left + worldSize * i;
                if (newLeft - worldSize < Centre.ControlWidth)
                    drawWorldBackgroundImage(drawingContext, newLeft, top, worldSize, worldSize);
            }
        }

        protected virtual void drawWorldBackgroundImage(object drawing, int x, int y, int width, int height)
        {
        }

        /// <summary>
        /// Draws the environment's bounding box in control pixels. Longitudes are normalized, and
        /// the corners are sorted because a higher latitude gives a smaller Y. The box is widened
        /// by BoundingBoxMargin on each side, so with the default 2 a span of 100..300 becomes
        /// 98..302. Exceptions are drawn instead of thrown.
        /// </summary>
        protected void paintBoundingBox(object drawingContext)
        {
            try
            {
                var boundingBox = Environment.GetMapBoundingBox();
                if (boundingBox == null || boundingBox.IsEmpty)
                    return;

                int left = (int)(Centre.GlobalXToControlX(Centre.LongitudeToGlobalTilePosX(boundingBox.LowerCornerLon, MapCentre.LongitudeNormalizeTypeEnum.Normalize))); ;
                int lowerTop = (int)Centre.LatitudeToY(boundingBox.LowerCornerLat);
                int right = (int)Centre.GlobalXToControlX(Centre.LongitudeToGlobalTilePosX(boundingBox.UpperCornerLon, MapCentre.LongitudeNormalizeTypeEnum.Normalize));
                int upperTop = (int)Centre.LatitudeToY(boundingBox.UpperCornerLat);

                var left_ = Math.Min(left, right);
                var right_ = Math.Max(left, right);
                var top_ = Math.Min(lowerTop, upperTop);
                var bottom_ = Math.Max(lowerTop, upperTop);

                left_ -= BoundingBoxMargin;
                top_ -= BoundingBoxMargin;
                right_ += BoundingBoxMargin;
                bottom_ += BoundingBoxMargin;

                drawBoundingBox(drawingContext, left_, top_, right_, bottom_);
            }
            catch (Exception exc)
            {
                drawException(drawingContext, exc);
            }
        }

        protected virtual void drawBoundingBox(object drawing, int x1, int y1, int x2, int y2)
        {
        }

        /// <summary>
        /// Scans the tiles around the centre at the current zoom. With a control 800 wide,
        /// 800/2/256+1 = 2.56 is truncated to 2, so columns -2..2 are scanned. For each valid tile
        /// it finds the best lower zoom available on disk and collects the lowest (lowerZoom) and
        /// highest (actualZoom) such levels; 100 and -1 mean none was found.
        /// </summary>
        protected void paintZoomBackgroundIfNecessary(object drawingContext)
        {
            int lowerZoom = 100;
            int actualZoom = -1;

            var halfTilesCount = (int)(Centre.ControlWidth / 2d / 256d + 1);
            var halfTilesCountY = (int)(Centre.ControlHeight / 2d / 256d + 1);

            for (var i = halfTilesCount; i >= -halfTilesCount; i--)
            {
                for (var j = halfTilesCountY; j >= -halfTilesCountY; j--)
                {
                    if (Environment.ValidateTileLimits(Centre.Zoom, Centre.GlobalTileNumX + i, Centre.GlobalTileNumY + j))
                    {
                        var zoom = GetAvailableZoom(Centre.Zoom, Centre.GlobalTileNumX + i, Centre.GlobalTileNumY + j, this);
                        if (zoom > Environment.ActualMaxZoomLimit)
                            zoom = Environment.ActualMaxZoomLimit;
                        if (zoom >= Environment.MinZoom && zoom < Centre.Zoom)
                        {
                            lowerZoom = Math.Min(lowerZoom, zoom);
                            actualZoom = Math.Max(actualZoom, zoom);
                        }
                    }
                }
            }
            // During a recent asynchronous zoom burst, the zoom in effect before the burst is used
            // as the coarsest background if it is lower still.
            if (Flags.ReadFilesAsynch && m_initialZoom < lowerZoom && m_initialZoom < Centre.Zoom)
            {
                if ((DateTime.Now - m_zoomChangingTime).TotalSeconds <= m_initialZoomDelay)
                {
                    lowerZoom = m_initialZoom;
                }
            }

            // The coarser level is painted first and the finer level after it, and the finer one
            // is painted only when it differs.
            if (lowerZoom < 100)
            {
                paintZoom(drawingContext, lowerZoom);
            }
            if (actualZoom > -1 && actualZoom != lowerZoom)
            {
                paintZoom(drawingContext, actualZoom);
            }

        }
        /// <summary>
        /// Paints the tiles of a lower zoom scaled up to the current one. For example, going from
        /// zoom 12 to zoom 10: coef=4 and each tile covers 1024 px. GlobalTileNumX 1001 gives
        /// 250.25, so the central tile is 250 with a remainder of 0.25, which is passed on to place
        /// the tile.
        /// </summary>
        private void paintZoom(object drawingContext, int zoom)
        {
            // Only strictly lower, positive zoom levels are drawn.
            if (Centre.Zoom <= zoom || zoom <= 0)
            {
                return;
            }

            int delta = Centre.Zoom - zoom;
            int coef = (int)Math.Pow(2, delta);

            int tileSize = 256 * coef;

            double divisorX = (double)Centre.GlobalTileNumX / coef;
            double divisorY = (double)Centre.GlobalTileNumY / coef;

            int centralTileNumX = (int)divisorX;
            int centralTileNumY = (int)divisorY;

            var remainderX = divisorX - centralTileNumX;
            var remainderY = divisorY - centralTileNumY;

            var halfTilesCount = (int)(Centre.ControlWidth / 2d / tileSize + 1);
            var halfTilesCountY = (int)(Centre.ControlHeight / 2d / tileSize + 1);

            for (var i = halfTilesCount; i >= -halfTilesCount; i--)
            {
                for (var j = halfTilesCountY; j >= -halfTilesCountY; j--)
                {
                    drawTileZoom(drawingContext, zoom, i, j, tileSize, centralTileNumX, centralTileNumY, remainderX, remainderY);
                }
            }
        }

        /// <summary>
        /// Empty hook; the last two arguments receive the fractional remainders computed in
        /// paintZoom.
        /// </summary>
        protected virtual void drawTileZoom(object drawing, int zoom, int x, int y, int tileSize, int centralTileNumX, int centralTileNumY, double divisorX, double divisorY)
        {
        }
        /// <summary>
        /// Returns the requested zoom when its tile file exists; otherwise it searches the parent
        /// tiles.
        /// </summary>
        protected static int GetAvailableZoom(int zoom, int tileNumX, int tileNumY, MapRenderBase mapRender)
        {
            var fileName = mapRender.Environment.GetFullTileFileName(zoom, tileNumX, tileNumY);
            if (System.IO.File.Exists(fileName))
            {
                return zoom;
            }
            return MapRenderBase.findAvailableZoom(zoom, tileNumX, tileNumY, 1, mapRender, 1);
        }

        /// <summary>
        /// The parent of a tile zoomOffset levels up is the tile number divided by 2^zoomOffset,
        /// truncated. For example, tile (1001,600) at zoom 12 gives (500,300) at 11 and (250,150)
        /// at 10. The search recurses one level further each time and gives 0 if nothing is found
        /// by MinZoom or after more than 100 steps.
        /// </summary>
        protected static int findAvailableZoom(int sourceZoom, int tileNumX, int tileNumY, int zoomOffset, MapRenderBase mapRender, int counter)
        {
            int otherCoef = (int)Math.Pow(2, zoomOffset);
            int newZoom = sourceZoom - zoomOffset;

            double divisorX = (double)tileNumX / otherCoef;
            double divisorY = (double)tileNumY / otherCoef;

            int centralTileNumX = (int)divisorX;
            int centralTileNumY = (int)divisorY;

            var fileName = mapRender.Environment.GetFullTileFileName(newZoom, centralTileNumX, centralTileNumY);
            if (System.IO.File.Exists(fileName))
            {
                return newZoom;
            }
            if (newZoom > mapRender.Environment.MinZoom)
            {
                if (counter > 100)
                    return 0;
                return MapRenderBase.findAvailableZoom(sourceZoom, tileNumX, tileNumY, zoomOffset + 1, mapRender, ++counter);
            }
            return 0;
        }

        /// <summary>
        /// Advances the engine generation before requesting the visible tiles, plus m_extra tiles
        /// per side. Each tile that is still loading is registered for pruning, and the
        /// zoom-changing flag is cleared only after the full pass.
        /// </summary>
        protected void paintTiles(object drawingContext)
        {
            TilesEngine.NextGeneration();

            var halfTilesCount = Centre.ControlHalfTilesCountX + m_extra;
            var halfTilesCountY = Centre.ControlHalfTilesCountY + m_extra;

            for (var i = halfTilesCount; i >= -halfTilesCount; i--)
            {
                var x = i;
                for (var j = halfTilesCountY; j >= -halfTilesCountY; j--)
                {
                    var y = j;
                    TileImageBase tile = drawTile(drawingContext, x, y, 256);
                    AddLoadingTile(tile);
                }
            }

            m_zoomChanging = false;
        }

        /// <summary>
        /// Hook that draws one tile at offset (x, y) from the centre and returns it so it can be
        /// tracked; here it returns null.
        /// </summary>
        protected virtual TileImageBase drawTile(object drawing, int x, int y, int tileSize)
        {
            return null;
        }

        protected virtual void drawException(object drawing, Exception ex)
        {
        }

        /// <summary>
        /// Passes the geo points of the control's top-left and bottom-right corners to the hook;
        /// undefined points are passed unchanged.
        /// </summary>
        public void BulkDownload()
        {
            var point1 = PointToGeo(0, 0);

            var point2 = PointToGeo(Centre.ControlWidth, Centre.ControlHeight);

            bulkDownload(point1, point2);
        }

        protected virtual void bulkDownload(GeoPoint geoPoint1, GeoPoint geoPoint2)
        {
        }
        /// <summary>
        /// Routes exceptions to MapExceptionManager with this renderer as the sender.
        /// </summary>
        protected void onException(Exception ex)
        {
            MapExceptionManager.OnExceptionOccur(this, ex);
        }
    }
}
