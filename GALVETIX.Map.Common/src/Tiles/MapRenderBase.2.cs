/*
 * Tracks the map view (its centre, zoom and configuration) and turns view changes into repaint
 * requests, leaving the actual drawing to subclasses through virtual hooks such as Invalidate,
 * drawTile and drawTileZoom. Position changes go through SetPosition or ZoomToXY, which clamp the
 * zoom, update Centre between BeginUpdate and EndUpdate, and so trigger one Invalidate.
 * Environment, Flags and CoordinatesBuilder fall back to static defaults shared by every instance,
 * and the instance listens for IsChanged on whichever object is in effect. Tiles still loading
 * after a paint pass are held in a dictionary that a one-minute timer prunes, and m_locker guards
 * that dictionary, the update counter and position changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Common.Tiles
{
    public class MapRenderBase : System.ComponentModel.INotifyPropertyChanged
    {
        static MapRenderBase()
        {
            DefaultEnvironment = new MapEnvironment();
            DefaultFlags = new MapFlags();
            DefaultCoordinatesBuilder = new CoordinatesStringBuilder();
        }

        public static MapEnvironment DefaultEnvironment { get; private set; }
        public static MapFlags DefaultFlags { get; private set; }
        public static CoordinatesStringBuilder DefaultCoordinatesBuilder { get; private set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region LoadingTile

        /// <summary>
        /// Shared guard for m_loadingTiles, m_lockCount, the configuration swaps and the geo/pixel
        /// conversions; BeginUpdate and EndUpdate take it again while SetPosition and ZoomToXY
        /// already hold it.
        /// </summary>
        protected Locker m_locker = new Locker("MapRender");
        /// <summary>
        /// Tiles that were still loading when drawn, keyed by UniqueTileFileName, so a tile drawn
        /// in several passes is stored once.
        /// </summary>
        protected Dictionary<string, TileImageBase> m_loadingTiles = new Dictionary<string, TileImageBase>();
        private Timer m_loadingTilesClearTimer;
        private Timer m_invalidateTimer;
        /// <summary>
        /// One minute; each new loading tile pushes the next prune back by this much.
        /// </summary>
        private readonly TimeSpan m_loadingTilesClearTimerInterval = new TimeSpan(0, 1, 0);

        #endregion

        public MapRenderBase()
        {
            Centre = new MapCentre();

            // Created without a due time, so neither timer fires until Change is called on it.
            m_loadingTilesClearTimer = new Timer(clearLoadingTiles);
            m_invalidateTimer = new Timer(invalidateTimerCallback);

            // Setting each property to null subscribes this instance to the static defaults'
            // IsChanged events and requests a repaint.
            Environment = null;
            Flags = null;
            CoordinatesBuilder = null;
        }

        /// <summary>
        /// The environment, flags and coordinates builder subscriptions are removed here.
        /// </summary>
        protected virtual void Destroy()
        {
            clearConfigurationChangedEvent(DefaultEnvironment, m_environment);
            clearConfigurationChangedEvent(DefaultFlags, m_flags);
            clearConfigurationChangedEvent(DefaultCoordinatesBuilder, m_coordinatesBuilder);
        }

        #region Props
        #region zoom changing
        protected bool m_zoomChanging;
        protected DateTime m_zoomChangingTime = DateTime.MinValue;
        protected int m_initialZoom;
        /// <summary>
        /// Seconds during which a zoom gesture keeps its initial zoom; see zoomChanging and
        /// paintZoomBackgroundIfNecessary.
        /// </summary>
        protected int m_initialZoomDelay = 2;

        public MapCentre Centre { get; private set; }

        protected bool m_imagePainted;

        private static string m_noDataText;
        public static string NoDataText
        {
            // A null backing value falls back to the localized resource, so assigning null
            // restores the default text.
            get
            {
                if(m_noDataText == null)
                {
                    return MapRenderBase_Loca.NoDataAvailable;
                }

                return m_noDataText;
            }
            set { m_noDataText = value; }
        }

        /// <summary>
        /// Called with the loading-tile count after every change to m_loadingTiles; empty here for
        /// subclasses to override.
        /// </summary>
        protected virtual void setTilesCounter(int count)
        {}
        protected bool m_isOdometerMode;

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
        /// Flags a zoom in progress (cleared by paintTiles) and records the zoom a gesture started
        /// from. m_initialZoom is refreshed only if more than m_initialZoomDelay seconds have
        /// passed since the last capture, so steps 1.5 s apart keep the zoom of the first step; a
        /// zoom of 0 is never recorded.
        /// </summary>
        protected void zoomChanging()
        {
            m_zoomChanging = true;
            if(Centre.Zoom > 0)
            {
                if((DateTime.Now - m_zoomChangingTime).TotalSeconds > m_initialZoomDelay)
                {
                    m_zoomChangingTime = DateTime.Now;
                    m_initialZoom = Centre.Zoom;
                }
            }
        }

        #endregion

        private MapEnvironment m_environment;

        public MapEnvironment Environment
        {
            get
            {
                // Without a personal object the shared default is returned, so changes made
                // through this getter then reach every instance using the defaults.
                if (m_environment == null)
                {
                    return DefaultEnvironment;
                }

                return m_environment;
            }
            set
            {
                // The subscription moves from the old effective object (the default when the field
                // is null) to the new one under the lock; Invalidate runs after the lock is
                // released.
                using (m_locker.Lock())
                {
                    clearConfigurationChangedEvent(DefaultEnvironment, m_environment);
                    m_environment = value;
                    setConfigurationChangedEvent(DefaultEnvironment, m_environment);
                }

                Invalidate();
            }
        }

        private MapFlags m_flags;

        public MapFlags Flags
        {
            get
            {
                if (m_flags == null)
                {
                    return DefaultFlags;
                }

                return m_flags;
            }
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

        private CoordinatesStringBuilder m_coordinatesBuilder;

        public CoordinatesStringBuilder CoordinatesBuilder
        {
            get
            {
                if (m_coordinatesBuilder == null)
                {
                    return DefaultCoordinatesBuilder;
                }

                return m_coordinatesBuilder;
            }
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
        /// Gives this instance freshly constructed objects of its own rather than copies of the
        /// defaults; its handler moves from the defaults to the new objects.
        /// </summary>
        public void CreatePersonalConfig()
        {
            Environment = new MapEnvironment();
            Flags = new MapFlags();
            CoordinatesBuilder = new CoordinatesStringBuilder();
        }

        /// <summary>
        /// Returns to the shared defaults, moving the IsChanged subscription back to them.
        /// </summary>
        public void RemovePersonalConfig()
        {
            Environment = null;
            Flags = null;
            CoordinatesBuilder = null;
        }

        /// <summary>
        /// Writes the effective configuration (personal or default) to an XML file and returns it;
        /// any failure is passed to onException and null is returned.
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
            catch (Exception ex)
            {
                onException(ex);
            }
            return null;
        }

        /// <summary>
        /// Copies the loaded values into the effective objects, so without a personal config the
        /// static defaults of all instances are changed. A null result from the file leaves
        /// everything as it was and is returned.
        /// </summary>
        public MapConfiguration LoadConfig(string m_configFileName)
        {
            try
            {
                MapConfiguration config = MapConfiguration.XmlReadFromFile(m_configFileName);
                if(config != null)
                {
                    Environment.UpdateMapOptions(config.Options);
                    Flags.CopyFrom(config.Flags);
                    CoordinatesBuilder.CopyFrom(config.CoordinatesBuilder);
                }

                return config;
            }
            catch(Exception ex)
            {
                onException(ex);
            }

            return null;
        }

        /// <summary>
        /// Null personalConfig means the default is in effect, so the handler goes on the default
        /// object instead.
        /// </summary>
        private void setConfigurationChangedEvent(ChangeableConfiguration defaultConfig, ChangeableConfiguration personalConfig)
        {
            if(personalConfig == null)
            {
                defaultConfig.IsChanged += ConfigurationChanged;
            }
            else
            {
                personalConfig.IsChanged += ConfigurationChanged;
            }
        }

        private void clearConfigurationChangedEvent(ChangeableConfiguration defaultConfig, ChangeableConfiguration personalConfig)
        {
            if(personalConfig == null)
            {
                defaultConfig.IsChanged -= ConfigurationChanged;
            }
            else
            {
                personalConfig.IsChanged -= ConfigurationChanged;
            }
        }

        private void ConfigurationChanged(object sender, EventArgs e)
        {
            // A change to an offline Environment also moves the view to the cache overview before
            // repainting.
            if (sender == Environment && Environment.IsOffline)
            {
                Overview();
            }

            Invalidate();
        }

        #endregion

        #region LoadingTiles

        protected void AddLoadingTile(TileImageBase tile)
        {
            if(tile != null && tile.IsLoading)
            {
                // Like InvalidateTile, this method takes m_locker.
                using (m_locker.Lock())
                {
                    if(!m_loadingTiles.ContainsKey(tile.Parameters.Names.UniqueTileFileName))
                    {
                        m_loadingTiles.Add(tile.Parameters.Names.UniqueTileFileName, tile);

                        // A due time with a zero period makes the timer fire once; re-arming it
                        // here delays the prune until a minute after the latest new tile.
                        m_loadingTilesClearTimer.Change(m_loadingTilesClearTimerInterval, TimeSpan.Zero);
                        setTilesCounter(m_loadingTiles.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Timer callback: drops tiles that have finished loading and repaints if any were dropped.
        /// It re-arms itself while tiles are tracked; an empty dictionary returns early and the
        /// timer stays idle until AddLoadingTile arms it again.
        /// </summary>
        private void clearLoadingTiles(object fake)
        {
            bool wasDownloadingTilesUsed = false;
            
            using (m_locker.Lock())
            {
                if (m_loadingTiles.Count == 0)
                {
                    return;
                }

                // Keys are copied first because entries are removed while looping.
                List<string> keys = new List<string>(m_loadingTiles.Keys);
                foreach (string key in keys)
                {
                    TileImageBase tile = m_loadingTiles[key];
                    if(!tile.IsLoading)
                    {
                        m_loadingTiles.Remove(key);
                        wasDownloadingTilesUsed = true;
                    }
                }

                setTilesCounter(m_loadingTiles.Count);
            }

            if(wasDownloadingTilesUsed)
            {
                Invalidate();
            }

            m_loadingTilesClearTimer.Change(m_loadingTilesClearTimerInterval, TimeSpan.Zero);
        }

        /// <summary>
        /// A tracked tile is removed and repainted at once. A null or untracked tile instead
        /// schedules a single repaint one second later; each call pushes that back, so a burst of
        /// updates ends in one Invalidate.
        /// </summary>
        protected void InvalidateTile(TileImageBase tile)
        {
            using (m_locker.Lock())
            {
                if(tile != null)
                {
                    if(m_loadingTiles.ContainsKey(tile.Parameters.Names.UniqueTileFileName))
                    {
                        m_loadingTiles.Remove(tile.Parameters.Names.UniqueTileFileName);
                        setTilesCounter(m_loadingTiles.Count);
                        Invalidate();
                        return;
                    }
                }

                m_invalidateTimer.Change(1000, -1);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Pans by a pixel offset: the new centre is the geo point at the control centre minus the
        /// offset, e.g. offset (100, 0) centres on the point 100 px left of the current centre. If
        /// that point cannot be converted nothing moves, though EndUpdate still repaints.
        /// </summary>
        public void MoveMap(int offsetX, int offsetY)
        {
            BeginUpdate();
            try
            {
                Centre.Calculate();
                var pt = PointToGeo(Centre.ControlCentreX - offsetX, Centre.ControlCentreY - offsetY);
                if (!pt.IsDefined)
                {
                    return;
                }

                Centre.Longitude = pt.Longitude;
                Centre.Latitude = pt.Latitude;
            }
            finally
            {
                EndUpdate();
            }
        }

        public void Overview()
        {
            // Without a cache analyzer the overview is zoom 2 centred on latitude 0, longitude 0.
            if (Environment.CacheAnalyzer == null)
            {
                SetPosition(2, 0, 0);
                return;
            }

            SetPosition(Environment.CacheAnalyzer.InitialLevel, Environment.CacheAnalyzer.CentralLatitude,
                        Environment.CacheAnalyzer.CentralLongitude);
        }

        public void GoToMapCenter()
        {
            if (Environment.CacheAnalyzer == null)
            {
                SetPosition(Centre.Zoom, 0, 0);
                return;
            }

            // The current zoom is clamped into the cache's levels, e.g. zoom 3 with MinLevel 5
            // becomes 5; SetPosition then clamps it again to the environment's range.
            int zoom = Centre.Zoom;
            if (zoom < Environment.CacheAnalyzer.MinLevel)
            {
                zoom = Environment.CacheAnalyzer.MinLevel;
            }
            else if (zoom > Environment.CacheAnalyzer.MaxLevel)
            {
                zoom = Environment.CacheAnalyzer.MaxLevel;
            }

            SetPosition(zoom, Environment.CacheAnalyzer.CentralLatitude, Environment.CacheAnalyzer.CentralLongitude);
        }

        public void ZoomIn()
        {
            Zoom++;
        }

        public void ZoomOut()
        {
            Zoom--;
        }

        public int Zoom
        {
            get { return Centre.Zoom; }
            // Zooms about the control centre; PropertyChanged is raised even when the clamped zoom
            // does not change.
            set
            {
                ZoomToXY(value, Centre.ControlCentreX, Centre.ControlCentreY);
                RaisePropertyChanged("Zoom");
            }
        }

        /// <summary>
        /// Zooms while keeping the geo point under pixel (x, y) at that pixel. It first centres on
        /// that point at the new zoom, then recentres on the point mirrored through the control
        /// centre. Example: centre (400, 300), x = 500: the geo point at (300, 300) becomes the
        /// centre, which places the original point 100 px right of centre, back at x = 500.
        /// </summary>
        public virtual void ZoomToXY(int zoom, double x, double y)
        {
            zoom = getAllowedZoom(zoom);
            // The comparison uses the clamped zoom, so a request beyond MinZoom or MaxZoom at that
            // limit returns at once.
            if (zoom == Centre.Zoom)
            {
                return;
            }

            using (m_locker.Lock())
            {
                var initPoint = PointToGeo(x, y);
                if (!initPoint.IsDefined)
                {
                    return;
                }

                BeginUpdate();
                try
                {
                    // Only the clamping of zoom is used here; the returned flag is ignored.
                    checkPosition(initPoint.Latitude, initPoint.Longitude, ref zoom);
                    
                    Centre.Calculate();
                    
                    Centre.Zoom = zoom;
                    zoomChanging();
                    Centre.Longitude = initPoint.Longitude;
                    Centre.Latitude = initPoint.Latitude;

                    // Recalculated after the zoom and centre change so the mirrored point is
                    // converted at the new zoom.
                    Centre.Calculate();
                    var newPoint = PointToGeo(Centre.ControlCentreX + Centre.ControlCentreX - x, Centre.ControlCentreY + Centre.ControlCentreY - y);
                    if (!newPoint.IsDefined)
                    {
                        return;
                    }
                    Centre.Longitude = newPoint.Longitude;
                    Centre.Latitude = newPoint.Latitude;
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
        /// All other SetPosition overloads end here. Nothing is changed or repainted when the
        /// clamped zoom and the coordinates equal the current ones.
        /// </summary>
        public void SetPosition(int zoom, double latitude, double longitude)
        {
            using (m_locker.Lock())
            {
                if (checkPosition(latitude, longitude, ref zoom))
                {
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
        }

        public void ZoomToGeoRegion(List<GeoPoint> region)
        {
            GeoLine rectangle = GeoRegionToRectangle(region);

            ZoomToGeoRectangle(rectangle.P0.Latitude, rectangle.P0.Longitude, rectangle.P1.Latitude, rectangle.P1.Longitude);
        }

        /// <summary>
        /// Picks the largest zoom at which the box fits the control and centres on its midpoint.
        /// When the box crosses the antimeridian, minLongitude is shifted by 360 before the spans
        /// are measured.
        /// </summary>
        public void ZoomToGeoRectangle(double minLatitude, double minLongitude, double maxLatitude, double maxLongitude)
        {
            if (TilesCalculator.IsCrossWorld(minLongitude, maxLongitude))
            {
                minLongitude += 360;
            }

            double minXConverted = TilesCalculator.GetTilePosX(minLongitude, Environment.MaxZoom);
            double maxXConverted = TilesCalculator.GetTilePosX(maxLongitude, Environment.MaxZoom);

            // Tile-coordinate span at MaxZoom times 256 px per tile gives the box width in pixels
            // at that zoom.
            double xDelta = Math.Abs(minXConverted - maxXConverted) * 256;

            int zoomX = Environment.MaxZoom;
            // Each lower zoom halves the pixel span. Example with MaxZoom 18, span 3000 px and
            // width 800: 3000 at 18, 1500 at 17, 750 at 16, so zoomX is 16.
            for (int zoom = Environment.MaxZoom; zoom > 0; zoom--)
            {
                if (xDelta < Centre.ControlWidth)
                {
                    zoomX = zoom;
                    break;
                }
                xDelta /= 2;
            }

            double minYConverted = TilesCalculator.GetTilePosY(minLatitude, Environment.MaxZoom);
            double maxYConverted = TilesCalculator.GetTilePosY(maxLatitude, Environment.MaxZoom);

            double yDelta = Math.Abs(minYConverted - maxYConverted) * 256;

            int zoomY = Environment.MaxZoom;
            for (int zoom = Environment.MaxZoom; zoom > 0; zoom--)
            {
                if (yDelta < Centre.ControlHeight)
                {
                    zoomY = zoom;
                    break;
                }
                yDelta /= 2;
            }

            double latitude = (minLatitude + maxLatitude) / 2;
            double longitude = (minLongitude + maxLongitude) / 2;

            // The smaller of the two zooms is taken so both width and height fit.
            SetPosition(Math.Min(zoomX, zoomY), latitude, longitude);
        }

        /// <summary>
        /// Bounding box of the points as P0 (min latitude, min longitude) and P1 (max latitude, max
        /// longitude). The extremes start inverted, so an empty list yields P0 (90, 180) and P1
        /// (-90, -180).
        /// </summary>
        public static GeoLine GeoRegionToRectangle(List<GeoPoint> region)
        {
            double maxLat = -90, minLat = 90, maxLon = -180, minLon = 180;
            foreach (var point in region)
            {
                if (point.Latitude > maxLat)
                {
                    maxLat = point.Latitude;
                }

                if (point.Latitude < minLat)
                {
                    minLat = point.Latitude;
                }

                if (point.Longitude > maxLon)
                {
                    maxLon = point.Longitude;
                }

                if (point.Longitude < minLon)
                {
                    minLon = point.Longitude;
                }
            }

            GeoPoint point0 = new GeoPoint(minLat, minLon);
            GeoPoint point1 = new GeoPoint(maxLat, maxLon);

            return new GeoLine(point0, point1);
        }

        #endregion

        public GeoPoint CurrentGeoPoint
        {
            get { return new GeoPoint(Centre.Latitude, Centre.Longitude); }
            set
            {
                // Undefined points are ignored; the current zoom is kept.
                if (!value.IsDefined)
                {
                    return;
                }

                SetPosition(Centre.Zoom, value.Latitude, value.Longitude);
            }
        }

        /// <summary>
        /// Clamps zoom in place and reports whether the clamped zoom or the coordinates differ from
        /// the current centre.
        /// </summary>
        protected bool checkPosition(double latitude, double longitude, ref int zoom)
        {
            zoom = getAllowedZoom(zoom);

            return zoom != Centre.Zoom || Centre.Latitude != latitude || Centre.Longitude != longitude;
        }

        /// <summary>
        /// Clamps into the environment range, e.g. with MinZoom 1 and MaxZoom 18, 20 gives 18 and 0
        /// gives 1.
        /// </summary>
        protected int getAllowedZoom(int zoom)
        {
            if (zoom > Environment.MaxZoom)
            {
                return Environment.MaxZoom;
            }

            if (zoom < Environment.MinZoom)
            {
                return Environment.MinZoom;
            }

            return zoom;
        }

        public TilePointInt GeoToPoint(GeoPoint pt)
        {
            return GeoToPoint(pt.Latitude, pt.Longitude);
        }

        public TilePointInt GeoToPoint(double latitude, double longitude)
        {
            TilePoint point = GeoToPointFTest(latitude, longitude);
            // The casts truncate toward zero, e.g. 12.9 becomes 12 and -0.5 becomes 0.
            return new TilePointInt((int)point.X, (int)point.Y);
        }

        public TilePoint GeoToPointFTest(double latitude, double longitude)
        {
            using (m_locker.Lock())
            {
                double x = Centre.LongitudeToX(longitude);
                double y = Centre.LatitudeToY(latitude);

                return new TilePoint((float)x, (float)y);
            }
        }

        /// <summary>
        /// Returns default(GeoPoint) when Centre cannot map either coordinate; callers test the
        /// result with IsDefined.
        /// </summary>
        public GeoPoint PointToGeo(double x, double y)
        {
            using (m_locker.Lock())
            {
                var latitude = Centre.LatitudeFromY(y);
                if (!latitude.HasValue)
                {
                    return default(GeoPoint);
                }

                var longitude = Centre.LongitudeFromX(x);
                if (!longitude.HasValue)
                {
                    return default(GeoPoint);
                }
                
                return new GeoPoint(latitude.Value, longitude.Value);
            }
        }

        #region Drawing

        protected int m_lockCount;
        /// <summary>
        /// Nesting counter: position changes bracketed by BeginUpdate/EndUpdate repaint once, when
        /// the outermost EndUpdate brings the count back to zero.
        /// </summary>
        protected void BeginUpdate()
        {
            using (m_locker.Lock())
            {
                m_lockCount++;
            }
        }

        protected void EndUpdate()
        {
            using (m_locker.Lock())
            {
                // Surplus EndUpdate calls keep the count at zero and still trigger Invalidate.
                if (m_lockCount > 0)
                {
                    m_lockCount--;
                }
                else
                {
                    m_lockCount = 0;
                }

                if (m_lockCount == 0)
                {
                    Invalidate();
                }
            }
        }

        protected bool m_redownloadTiles;

        protected TileImageBase getTile(int zoom, int tileX, int tileY, bool readFileAsynch)
        {
            tileX = TilesCalculator.GetTileRealNumber(zoom, tileX);

            // m_redownloadTiles is passed with every request, so after RedownloadVisibleTiles each
            // fetched tile is asked for again.
            return TilesEngine.GetTile(CreateileParameters(Environment, zoom, tileX, tileY), m_redownloadTiles, readFileAsynch);
        }

        public virtual TileParametersBase CreateileParameters(MapEnvironment environment, int zoom, int tileX, int tileY)
        {
            return null;
        }

        private void invalidateTimerCallback(object x)
        {
            Invalidate();
        }

        public virtual void Invalidate()
        {
            
        }

        /// <summary>
        /// Sets the flag and repaints; the flag is not reset here.
        /// </summary>
        public void RedownloadVisibleTiles()
        {
            m_redownloadTiles = true;
            Invalidate();
        }

        /// <summary>
        /// Fills gaps with coarser cached tiles. For each tile position around the centre it finds
        /// the nearest zoom below the current one that has a file, then paints the lowest such zoom
        /// and, if different, the highest, so the finer layer lands on top. Example: width 800
        /// gives hw = 2, scanning offsets -2 to 2.
        /// </summary>
        protected void paintZoomBackgroundIfNecessary(object drawingContext)
        {
            int minZoom = 100;
            int maxZoom = -1;

            int hw = (int)(Centre.ControlWidth / 2 / 256 + 1);
            int hh = (int)(Centre.ControlHeight / 2 / 256 + 1);

            for (int x = hw; x >= -hw; x--)
            {
                for (int y = hh; y >= -hh; y--)
                {
                    int zoom = GetAvailableZoom(Centre.Zoom, Centre.GlobalTileNumX + x, Centre.GlobalTileNumY + y, this);
                    if(zoom >= Environment.MinZoom && zoom < Centre.Zoom)
                    {
                        minZoom = Math.Min(minZoom, zoom);
                        maxZoom = Math.Max(maxZoom, zoom);
                    }
                }
            }

            // During asynchronous reads, for m_initialZoomDelay seconds after a zoom gesture
            // begins, a lower starting zoom is used as the coarse layer.
            if(Flags.ReadFilesAsynch && m_initialZoom < minZoom && m_initialZoom < Centre.Zoom)
            {
                if((DateTime.Now - m_zoomChangingTime).TotalSeconds <= m_initialZoomDelay)
                {
                    minZoom = m_initialZoom;
                }
            }

            if(minZoom < 100)
            {
                paintZoom(drawingContext, minZoom);
            }
            if (maxZoom > -1 && maxZoom != minZoom)
            {
                paintZoom(drawingContext, maxZoom);
            }
        }

        /// <summary>
        /// Draws the view from tiles of a lower zoom, each covering 2^(Centre.Zoom - zoom) current
        /// tiles and drawn that many times 256 px wide. Example: Centre.Zoom 15, zoom 13 gives num
        /// 4 and size 1024; GlobalTileNumX 1003 gives tile 250 with divisorX 0.75, the fraction of
        /// the way across it.
        /// </summary>
        private void paintZoom(object drawingContext, int zoom)
        {
            if(Centre.Zoom <= zoom || zoom <= 0)
            {
                return;
            }

            int extraZoom = Centre.Zoom - zoom;
            
            int num = (int)Math.Pow(2, extraZoom);
            int size = 256 * num;

            double xx = Centre.GlobalTileNumX / (double)num;
            double yy = Centre.GlobalTileNumY / (double)num;

            int tileNumX = (int)xx;
            int tileNumY = (int)yy;

            double divisorX = xx - tileNumX;
            double divisorY = yy - tileNumY;

            int xS = (int)(Centre.ControlWidth / 2 / size + 1);
            int yS = (int)(Centre.ControlHeight / 2 / size + 1);

            for (int x = xS; x >= -xS; x--)
            {
                for (int y = yS; y >= -yS; y--)
                {
                    drawTileZoom(drawingContext, zoom, x, y, size, tileNumX, tileNumY, divisorX, divisorY);
                }
            }
        }

        protected virtual void drawTileZoom(object drawing, int zoom, int x, int y, int tileSize, int centralTileNumX, int centralTileNumY, double divisorX, double divisorY)
        {}

        /// <summary>
        /// Returns the given zoom when its tile file exists, otherwise searches coarser levels.
        /// </summary>
        protected static int GetAvailableZoom(int zoom, int tileNumX, int tileNumY, MapRenderBase mapRender)
        {
            string fullFileName = mapRender.Environment.GetFullTileFileName(zoom, tileNumX, tileNumY);
            if (File.Exists(fullFileName))
            {
                return zoom;
            }

            return findAvailableZoom(zoom, tileNumX, tileNumY, 1, mapRender);
        }

        /// <summary>
        /// Looks for the covering tile zoomOffset levels up by dividing the indices by 2^zoomOffset
        /// and truncating. Example at zoom 15, tile (1003, 500): offset 1 checks zoom 14 tile (501,
        /// 250), offset 2 zoom 13 tile (250, 125). The search stops at MinZoom and returns 0 if no
        /// file was found.
        /// </summary>
        protected static int findAvailableZoom(int sourceZoom, int tileNumX, int tileNumY, int zoomOffset, MapRenderBase mapRender)
        {
            int num = (int)Math.Pow(2, zoomOffset);
            int zoom = sourceZoom - zoomOffset;

            double xx = tileNumX / (double)num;
            double yy = tileNumY / (double)num;

            int x = (int)xx;
            int y = (int)yy;

            string fullFileName = mapRender.Environment.GetFullTileFileName(zoom, x, y);
            if (File.Exists(fullFileName))
            {
                return zoom;
            }

            if (zoom > mapRender.Environment.MinZoom)
            {
                return findAvailableZoom(sourceZoom, tileNumX, tileNumY, zoomOffset + 1, mapRender);
            }

            return 0;
        }

        protected void paintTiles(object drawingContext)
        {
            // A new generation starts before any tile of this pass is requested.
            TilesEngine.NextGeneration();

            // Half-counts plus m_extra give the tiles drawn on each side of the centre.
            int pointX0 = Centre.ControlHalfTilesCountX + m_extra;
            int pointY0 = Centre.ControlHalfTilesCountY + m_extra;

            for (int x = pointX0; x >= -pointX0; x--)
            {
                for (int y = pointY0; y >= -pointY0; y--)
                {
                    var tile = drawTile(drawingContext, x, y, 256);
                    // AddLoadingTile ignores null tiles and tiles already loaded, so only pending
                    // ones are tracked.
                    AddLoadingTile(tile);
                }
            }

            // Cleared only after a full pass, ending the zoom flag set by zoomChanging.
            m_zoomChanging = false;
        }

        protected virtual TileImageBase drawTile(object drawing, int x, int y, int tileSize)
        {
            return null;
        }

        #endregion

        #region Bulk download

        protected int m_extra;

        /// <summary>
        /// Passes the geo points at the control's top-left and bottom-right corners to the subclass
        /// hook.
        /// </summary>
        public void BulkDownload()
        {
            GeoPoint geoPoint1 = PointToGeo(0, 0);
            GeoPoint geoPoint2 = PointToGeo(Centre.ControlWidth, Centre.ControlHeight);

            bulkDownload(geoPoint1, geoPoint2);
        }

        protected virtual void bulkDownload(GeoPoint geoPoint1, GeoPoint geoPoint2)
        {}

        #endregion

        protected void onException(Exception ex)
        {
            MapExceptionManager.OnExceptionOccur(this, ex);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
