/*
 * Lets the user choose a maximum zoom for a rectangular map region, shows how many tiles that
 * needs, and starts or stops a bulk tile download through the static BulkDownloadsManager. The
 * constructor builds a BulkDownloadsTask for the region, subscribes to the manager's Updated and
 * TileDownloadEvent events, and adds three overlays to the map: a preview of the tiles to fetch,
 * the region outline, and the tile most recently reported. Each SliderZoom change after loading
 * recomputes the counts and the preview through updateText, and StartStopCommand either stops the
 * manager or starts it with a fresh copy of the task. Manager events may arrive on other threads
 * and are re-posted to the dispatcher before any bound property is touched. Window_Closing, when
 * called, refuses to close while a download runs and otherwise clears bulk mode and removes the
 * overlays.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Download;
using GALVETIX.Map.Wpf.Properties;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Map.Wpf.UI.Controls
{
    public class BulkDownloaderControlUi : Control, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the plain CLR properties below. The dependency properties
        /// notify their bindings through WPF and do not use this event.
        /// </summary>
        internal void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Holds the Start or Stop caption. Only setControlsEnabled writes it, choosing the caption
        /// from the resources by state.
        /// </summary>
        public static DependencyProperty StartStopContentProperty;

        #region --Dependency properties

        public static DependencyProperty SliderZoomProperty;
        public static DependencyProperty ProgressTextProperty;
        public static DependencyProperty RegionTextProperty;

        #endregion --Dependency properties

        /// <summary>
        /// Runs once per type. It registers the dependency properties and the class-wide command
        /// bindings. SliderZoom defaults to 12, and SliderZoomChanged runs on each of its changes.
        /// </summary>
        static BulkDownloaderControlUi()
        {
            StartStopContentProperty = DependencyProperty.Register("StartStopContent", typeof(string), typeof(BulkDownloaderControlUi));
            SliderZoomProperty = DependencyProperty.Register("SliderZoom", typeof(int), typeof(BulkDownloaderControlUi),
                new PropertyMetadata(12, SliderZoomChanged));
            ProgressTextProperty = DependencyProperty.Register("ProgressText", typeof(string), typeof(BulkDownloaderControlUi));
            RegionTextProperty = DependencyProperty.Register("RegionText", typeof(string), typeof(BulkDownloaderControlUi));
            InitializeCommands();
        }

        public string StartStopContent
        {
            get { return (string)GetValue(StartStopContentProperty); }
            set { SetValue(StartStopContentProperty, value); }
        }

        /// <summary>
        /// Before the control is loaded the change is ignored, because the constructor already
        /// calls updateText once. After loading, each zoom change recomputes the tile counts and
        /// rebuilds the preview overlay.
        /// </summary>
        private static void SliderZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bulkDownloaderZoomRange = d as BulkDownloaderControlUi;
            if (!bulkDownloaderZoomRange.IsLoaded) return;
            bulkDownloaderZoomRange.updateText();
        }

        public int SliderZoom
        {
            get { return (int)GetValue(SliderZoomProperty); }
            set { SetValue(SliderZoomProperty, value); }
        }

        public string ProgressText
        {
            get { return (string)GetValue(ProgressTextProperty); }
            set { SetValue(ProgressTextProperty, value); }
        }

        public string RegionText
        {
            get { return (string)GetValue(RegionTextProperty); }
            set { SetValue(RegionTextProperty, value); }
        }

        #region --Property notificate below

        #region ShowPreview
        /// <summary>
        /// Keeps no state of its own. The flag lives on the preview overlay, and Init and Draw
        /// there return early when it is off.
        /// </summary>
        public bool ShowPreview
        {
            get
            {
                return m_tilesPreview.Enabled;
            }
            set
            {
                m_tilesPreview.Enabled = value;
                OnPropertyChanged("ShowPreview");
            }
        }
        #endregion

        #region ShowProgress
        /// <summary>
        /// Same pattern as ShowPreview, but for the overlay that marks the tile most recently
        /// reported.
        /// </summary>
        public bool ShowProgress
        {
            get
            {
                return m_tilesProgress.Enabled;
            }
            set
            {
                m_tilesProgress.Enabled = value;
                OnPropertyChanged("ShowProgress");
            }
        }
        #endregion

        #region ExpireTilesDays
        /// <summary>
        /// Starts at 1 and is overwritten in the constructor from the cloned map options.
        /// onStartStopCommand copies it back into those options before a start. The setter raises
        /// PropertyChanged on every assignment, even an unchanged one, and each property below
        /// follows the same pattern.
        /// </summary>
        private int m_ExpireTilesDays = 1;
        public int ExpireTilesDays
        {
            get
            {
                return m_ExpireTilesDays;
            }
            set
            {
                if (m_ExpireTilesDays != value)
                {
                    m_ExpireTilesDays = value;
                }
                OnPropertyChanged("ExpireTilesDays");
            }
        }

        #endregion

        #region ProgressBar
        /// <summary>
        /// Number of tiles the manager has enquired so far. It is reset to 0 on each successful
        /// start and then driven by bulkDownloadsManager_Updated.
        /// </summary>
        private Int32 m_ProgressBar;
        public Int32 ProgressBar
        {
            get
            {
                return m_ProgressBar;
            }
            set
            {
                if (m_ProgressBar != value)
                {
                    m_ProgressBar = value;
                }
                OnPropertyChanged("ProgressBar");
            }
        }

        #endregion

        #region ProgressBarMax
        /// <summary>
        /// Upper bound for ProgressBar. After a successful Start it is taken from the manager's
        /// TotalTilesCount.
        /// </summary>
        private Int64 m_ProgressBarMax;
        public Int64 ProgressBarMax
        {
            get
            {
                return m_ProgressBarMax;
            }
            set
            {
                if (m_ProgressBarMax != value)
                {
                    m_ProgressBarMax = value;
                }
                OnPropertyChanged("ProgressBarMax");
            }
        }
        #endregion

        #region RedownloadAllTiles
        /// <summary>
        /// When true at start time, the task handed to the manager gets Redownload set.
        /// </summary>
        private Boolean m_RedownloadAllTiles;
        public Boolean RedownloadAllTiles
        {
            get
            {
                return m_RedownloadAllTiles;
            }
            set
            {
                if (m_RedownloadAllTiles != value)
                {
                    m_RedownloadAllTiles = value;
                }
                OnPropertyChanged("RedownloadAllTiles");
            }
        }
        #endregion

        #region ZoomText
        /// <summary>
        /// ZoomText, ZoomLevelText and TilesToDownloadText are written by updateText from the
        /// slider zoom and the tile count it implies.
        /// </summary>
        private String m_ZoomText;
        public String ZoomText
        {
            get
            {
                return m_ZoomText;
            }
            set
            {
                if (m_ZoomText != value)
                {
                    m_ZoomText = value;
                }
                OnPropertyChanged("ZoomText");
            }
        }
        #endregion

        #region ZoomLevelText
        private String m_ZoomLevelText;
        public String ZoomLevelText
        {
            get
            {
                return m_ZoomLevelText;
            }
            set
            {
                if (m_ZoomLevelText != value)
                {
                    m_ZoomLevelText = value;
                }
                OnPropertyChanged("ZoomLevelText");
            }
        }
        #endregion

        #region TilesToDownloadText
        private String m_TilesToDownloadText;
        public String TilesToDownloadText
        {
            get
            {
                return m_TilesToDownloadText;
            }
            set
            {
                if (m_TilesToDownloadText != value)
                {
                    m_TilesToDownloadText = value;
                }
                OnPropertyChanged("TilesToDownloadText");
            }
        }
        #endregion

        #region ResultText
        /// <summary>
        /// ResultText and the *Text properties below are written by bulkDownloadsManager_Updated
        /// from the manager's counters.
        /// </summary>
        private String m_ResultText;
        public String ResultText
        {
            get
            {
                return m_ResultText;
            }
            set
            {
                if (m_ResultText != value)
                {
                    m_ResultText = value;
                }
                OnPropertyChanged("ResultText");
            }
        }
        #endregion

        #region InLocalCacheText
        private String m_InLocalCacheText;
        public String InLocalCacheText
        {
            get
            {
                return m_InLocalCacheText;
            }
            set
            {
                if (m_InLocalCacheText != value)
                {
                    m_InLocalCacheText = value;
                }
                OnPropertyChanged("InLocalCacheText");
            }
        }
        #endregion

        #region LoadedFromWebText
        private String m_LoadedFromWebText;
        public String LoadedFromWebText
        {
            get
            {
                return m_LoadedFromWebText;
            }
            set
            {
                if (m_LoadedFromWebText != value)
                {
                    m_LoadedFromWebText = value;
                }
                OnPropertyChanged("LoadedFromWebText");
            }
        }
        #endregion

        #region UpdatedFromWebText
        private String m_UpdatedFromWebText;
        public String UpdatedFromWebText
        {
            get
            {
                return m_UpdatedFromWebText;
            }
            set
            {
                if (m_UpdatedFromWebText != value)
                {
                    m_UpdatedFromWebText = value;
                }
                OnPropertyChanged("UpdatedFromWebText");
            }
        }
        #endregion

        #region FailedText
        private String m_FailedText;
        public String FailedText
        {
            get
            {
                return m_FailedText;
            }
            set
            {
                if (m_FailedText != value)
                {
                    m_FailedText = value;
                }
                OnPropertyChanged("FailedText");
            }
        }
        #endregion

        #region LoadedLevelText
        private String m_LoadedLevelText;
        public String LoadedLevelText
        {
            get
            {
                return m_LoadedLevelText;
            }
            set
            {
                if (m_LoadedLevelText != value)
                {
                    m_LoadedLevelText = value;
                }
                OnPropertyChanged("LoadedLevelText");
            }
        }
        #endregion

        #region DownloadStatus
        /// <summary>
        /// True while the manager is not in Progress, which is the same flag setControlsEnabled
        /// receives. It is false while a download runs.
        /// </summary>
        private Boolean m_DownloadStatus;
        public Boolean DownloadStatus
        {
            get
            {
                return m_DownloadStatus;
            }
            set
            {
                if (m_DownloadStatus != value)
                {
                    m_DownloadStatus = value;
                }
                OnPropertyChanged("DownloadStatus");
            }
        }
        #endregion

        #region ProgressStatusText
        private String m_ProgressStatusText;
        public String ProgressStatusText
        {
            get
            {
                return m_ProgressStatusText;
            }
            set
            {
                if (m_ProgressStatusText != value)
                {
                    m_ProgressStatusText = value;
                }
                OnPropertyChanged("ProgressStatusText");
            }
        }
        #endregion ProgressStatusText
        #region IsFirstDownloading

        /// <summary>
        /// Starts true and is cleared by the first Updated event. Nothing in this class sets it
        /// back to true.
        /// </summary>
        private Boolean m_IsFirstDownloading = true;
        public Boolean IsFirstDownloading
        {
            get
            {
                return m_IsFirstDownloading;
            }
            set
            {
                if (m_IsFirstDownloading != value)
                {
                    m_IsFirstDownloading = value;
                }
                OnPropertyChanged("IsFirstDownloading");
            }
        }
        #endregion

        #endregion //Property notificate below

        /// <summary>
        /// Escape closes the host window only when this control's direct Parent is a Window. Return
        /// runs the same start/stop logic as StartStopCommand; null is passed as the event args,
        /// which that handler never reads.
        /// </summary>
        private void BulkDownloaderWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                var control = sender as BulkDownloaderControlUi;
                var win = control.Parent as System.Windows.Window;
                if (null != win)
                {
                    (control.Parent as Window).Close();
                }
            }
            else if (e.Key == Key.Return)
            {
                onStartStopCommand(sender, null);
            }
        }

        /// <summary>
        /// Throttles the progress overlay. An event within 200 ms of the last tile shown is
        /// dropped. For example, with events at 0, 150 and 250 ms, the first and third are drawn.
        /// The time check runs on the calling thread. A call off the UI thread re-posts this same
        /// handler with the tile, and on the dispatcher the check runs again before Add.
        /// </summary>
        void BulkDownloadsManager_TileDownloadEvent(TileParametersBase tileParameters)
        {
            try
            {
                if ((DateTime.Now - m_lastProgressTime).TotalMilliseconds < 200) return;
                var control = this;
                if (control.Dispatcher.Thread == Thread.CurrentThread)
                {
                    m_tilesProgress.Add(tileParameters);
                    m_lastProgressTime = DateTime.Now;
                }
                else
                {
                    control.Dispatcher.BeginInvoke(
                        new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent),
                        tileParameters);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// true means idle: controls are enabled and the button reads Start. false means a download
        /// is running and the button reads Stop.
        /// </summary>
        private void setControlsEnabled(bool value)
        {
            DownloadStatus = value;
            if (value)
            {
                StartStopContent = GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_ButtonStart;
            }
            else
            {
                StartStopContent = GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_ButtonStop;
            }
        }

        /// <summary>
        /// The manager's events are static, so they hold delegates bound to this instance. Removing
        /// them on unload stops further callbacks into a control that has left the tree. A new
        /// delegate removes the old one because delegates compare equal by target and method.
        /// </summary>
        private void bulkDownloaderControlNew_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                BulkDownloadsManager.Updated -= new EventHandler(bulkDownloadsManager_Updated);
                BulkDownloadsManager.TileDownloadEvent -= new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Rebuilds all the status text from the manager's current counters on the UI thread. A
        /// call from another thread is re-posted with the same sender and args.
        /// </summary>
        private void bulkDownloadsManager_Updated(object sender, EventArgs e)
        {
            try
            {
                var control = this;
                if (control.Dispatcher.Thread == Thread.CurrentThread)
                {
                    // The control is enabled again as soon as the manager reports any status other
                    // than Progress.
                    setControlsEnabled(BulkDownloadsManager.Status != BulkDownloadsManagerStatusEnum.Progress);
                    ResultText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_ReportText,
                                                                            Environment.NewLine,
                                                                            BulkDownloadsManager.GetStatusText(),
                                                                            BulkDownloadsManager.Zoom.ToString("N0"),
                                                                            BulkDownloadsManager.LoadedWeb.ToString("N0"),
                                                                            BulkDownloadsManager.LoadedUpdated.ToString("N0"),
                                                                            BulkDownloadsManager.LoadedLocal.ToString("N0"),
                                                                            BulkDownloadsManager.Failed.ToString("N0"));
                    if (IsFirstDownloading)
                    {
                        IsFirstDownloading = false;
                    }
                    ProgressStatusText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_Status + BulkDownloadsManager.GetStatusText());
                    LoadedLevelText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_LoadedLevel + BulkDownloadsManager.Zoom.ToString("N0"));
                    LoadedFromWebText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_LoadedFromWeb + BulkDownloadsManager.LoadedWeb.ToString("N0"));
                    UpdatedFromWebText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_UpdatedFromWeb + BulkDownloadsManager.LoadedUpdated.ToString("N0"));
                    InLocalCacheText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_InLocalCache + BulkDownloadsManager.LoadedLocal.ToString("N0"));
                    FailedText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_Failed + BulkDownloadsManager.Failed.ToString("N0"));

                    // The double cast avoids integer division. For example, 250 tiles enquired of
                    // 1,000 gives 25.0, which is shown as "25".
                    int inProcess = BulkDownloadsManager.EnquiredTilesCount;
                    long totalTilesCount = BulkDownloadsManager.TotalTilesCount;
                    var percent = inProcess / (double)totalTilesCount * 100;
                    ProgressText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_Progress,
                        inProcess.ToString("N0"),
                        totalTilesCount.ToString("N0"),
                        percent.ToString("N0"));
                    ProgressBar = inProcess;

                    DownloadStatus = (BulkDownloadsManager.Status != BulkDownloadsManagerStatusEnum.Progress);
                }
                else
                {
                    control.Dispatcher.BeginInvoke(new EventHandler(bulkDownloadsManager_Updated), sender, e);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Callbacks from the host. The first runs when closing is refused during a download; the
        /// second runs when the manager declines to start.
        /// </summary>
        private System.Action showStopMessageWin;
        private System.Action showManyTilesMessageWin;

        /// <summary>
        /// A clone of the map's options. ExpireTilesDays and bulk mode are edited here and reach
        /// the download task through UpdateMapOptions. IsBulkDownloadMode is also set separately on
        /// the live MapConfig options.
        /// </summary>
        private MapOptions m_mapOptions;
        /// <summary>
        /// Holds the region as a template. Each start builds a new task from it, so per-run
        /// settings such as Redownload are not set on this instance.
        /// </summary>
        private BulkDownloadsTask m_task;
        private BulkDownloaderRegionRender m_render;
        private BulkDownloaderPreviewTilesRender m_tilesPreview;
        private BulkDownloaderProgressTilesRender m_tilesProgress;
        private MapRender m_map;

        /// <summary>
        /// Order matters here. m_task must exist before RegionText is built and before the overlays
        /// are created. m_tilesPreview must exist before updateText, which calls Init on it.
        /// </summary>
        public BulkDownloaderControlUi(MapRender map, double longitude1, double longitude2, double latitude1, double latitude2,
            System.Action showStopMessage, System.Action showManyTilesMessage)
        {
            m_map = map;
            m_task = new BulkDownloadsTask(map);
            m_task.SetRegion(longitude1, longitude2, latitude1, latitude2);
            showStopMessageWin = showStopMessage;
            showManyTilesMessageWin = showManyTilesMessage;

            RegionText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_Region,
                m_map.CoordinatesBuilder.GetText(m_task.Latitude1, m_task.Longitude1),
                m_map.CoordinatesBuilder.GetText(m_task.Latitude2, m_task.Longitude2));
            PreviewKeyDown += BulkDownloaderWindow_PreviewKeyDown;
            m_mapOptions = m_map.Environment.CloneMapOptions();
            ExpireTilesDays = m_mapOptions.ExpireTilesDays;
            // Both subscriptions are removed in bulkDownloaderControlNew_Unloaded.
            BulkDownloadsManager.Updated += new EventHandler(bulkDownloadsManager_Updated);
            BulkDownloadsManager.TileDownloadEvent += new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent);
            Unloaded += new RoutedEventHandler(bulkDownloaderControlNew_Unloaded);

            // All three overlays share m_task and stay on the map until Window_Closing removes
            // them.
            m_tilesPreview = new BulkDownloaderPreviewTilesRender(m_map, m_task);
            m_map.AddCustomContent(m_tilesPreview);

            m_render = new BulkDownloaderRegionRender(m_map, m_task);
            m_map.AddCustomContent(m_render);

            m_tilesProgress = new BulkDownloaderProgressTilesRender(m_map, m_task);
            m_map.AddCustomContent(m_tilesProgress);
            // The control starts idle, so the button shows Start.
            setControlsEnabled(true);
            updateText();
        }

        #region --Window code behind--
        /// <summary>
        /// While the manager is in Progress, this shows the stop message and cancels the close.
        /// Otherwise it clears bulk mode on both the clone and the live options, swallowing any
        /// error there, so the three overlays are still removed from the map.
        /// </summary>
        public void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
                {
                    showStopMessageWin();
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        if (m_mapOptions != null)
                        {
                            m_mapOptions.IsBulkDownloadMode = false;
                        }
                        if (m_map != null && m_map.MapConfig != null && m_map.MapConfig.Options != null)
                        {
                            m_map.MapConfig.Options.IsBulkDownloadMode = false;
                        }
                    }
                    catch { }
                    m_map.RemoveCustomContent(m_tilesPreview);
                    m_map.RemoveCustomContent(m_render);
                    m_map.RemoveCustomContent(m_tilesProgress);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region --Utilities--
        /// <summary>
        /// An exception goes to the map only when the map and its MapControl exist; otherwise it is
        /// dropped.
        /// </summary>
        public void OnException(Exception ex)
        {
            if (m_map != null && m_map.MapControl != null)
            {
                m_map.OnException(ex);
            }
        }
        #endregion

        #region --Code behind--
        /// <summary>
        /// Counts tiles from zoom 0 up to the slider zoom for the labels. It then rebuilds the
        /// preview over the same range, which the preview narrows to keep its tile count bounded.
        /// </summary>
        void updateText()
        {
            var zoom = SliderZoom;
            long totalTilesCount = m_task.CalcTotalTilesCount(0, zoom);
            ZoomText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_Zoom, zoom, totalTilesCount.ToString("N0"));
            ZoomLevelText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_ZoomLevel + zoom.ToString());
            TilesToDownloadText = string.Format(GALVETIX.Map.Wpf.Properties.Resources.txtBulkLoad_TilesToDownload + totalTilesCount.ToString("N0"));
            m_tilesPreview.Init(0, zoom);
        }

        /// <summary>
        /// Starts at MinValue, so the first tile event always passes the 200 ms throttle.
        /// </summary>
        private DateTime m_lastProgressTime = DateTime.MinValue;
        #endregion
        #region Commands
        public static RoutedCommand StartStopCommand { get; set; }
        public static RoutedCommand CloseCommand { get; set; }

        /// <summary>
        /// Class command bindings apply to every instance. The handlers are static and take the
        /// instance from sender.
        /// </summary>
        static void InitializeCommands()
        {
            StartStopCommand = new RoutedCommand("StartStopCommand", typeof(BulkDownloaderControlUi));
            CommandManager.RegisterClassCommandBinding(typeof(BulkDownloaderControlUi),
             new CommandBinding(StartStopCommand, onStartStopCommand));

            CloseCommand = new RoutedCommand("CloseCommand", typeof(BulkDownloaderControlUi));
            CommandManager.RegisterClassCommandBinding(typeof(BulkDownloaderControlUi),
                new CommandBinding(CloseCommand, onCloseCommand));
        }

        /// <summary>
        /// Closes only when the control sits directly inside a Window; any other sender or parent
        /// is ignored.
        /// </summary>
        static void onCloseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var control = sender as BulkDownloaderControlUi;
            if (control == null) return;
            if (null != control.Parent as System.Windows.Window)
            {
                (control.Parent as Window).Close();
            }
        }

        /// <summary>
        /// If a download is running, this switches the UI to idle, stops the manager and clears
        /// bulk mode. Otherwise it pushes the chosen expiry and bulk mode into the options, builds
        /// a new task from m_task, and asks the manager to fetch zooms 0 to SliderZoom. If the
        /// manager returns false, the many-tiles message is shown and the UI stays idle.
        /// </summary>
        static void onStartStopCommand(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var control = sender as BulkDownloaderControlUi;
                if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
                {
                    control.setControlsEnabled(true);
                    BulkDownloadsManager.Stop();
                    control.m_mapOptions.IsBulkDownloadMode = false;
                    control.m_map.MapConfig.Options.IsBulkDownloadMode = false;
                }
                else
                {
                    control.m_mapOptions.ExpireTilesDays = control.ExpireTilesDays;
                    control.m_mapOptions.IsBulkDownloadMode = true;
                    control.m_map.MapConfig.Options.IsBulkDownloadMode = true;
                    // Redownload is set only on this new task, never on m_task.
                    var task = new BulkDownloadsTask(control.m_task);
                    if (control.RedownloadAllTiles)
                    {
                        task.Redownload = true;
                    }
                    // The task's environment receives the cloned options that carry
                    // ExpireTilesDays and bulk mode.
                    task.Environment.UpdateMapOptions(control.m_mapOptions);
                    if (BulkDownloadsManager.Start(task, 0, control.SliderZoom))
                    {
                        // ProgressBarMax is read only after Start succeeds, so it reflects the
                        // task just accepted.
                        control.ProgressBarMax = BulkDownloadsManager.TotalTilesCount;
                        control.ProgressBar = 0;
                        control.setControlsEnabled(false);
                    }
                    else
                    {
                        control.showManyTilesMessageWin();
                    }
                }
            }
            catch (Exception ex)
            {
                (sender as BulkDownloaderControlUi).OnException(ex);
            }
        }
        #endregion //Commands
    }
}
