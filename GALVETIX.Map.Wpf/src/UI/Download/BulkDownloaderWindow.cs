/*
 * Dialog for downloading the map tiles of a fixed latitude/longitude region in bulk. The
 * constructor builds a download task for the region, copies the map options and subscribes to the
 * static download manager's events. It also adds three overlays to the map: tile preview, region
 * and last downloaded tile. The zoom slider refreshes the tile count and the preview. Start copies
 * the task with the chosen options and hands it to the manager. The manager's events are
 * marshalled to the UI thread before the report, progress bar and overlay are updated. Unloading
 * unsubscribes, and closing is refused while a download runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Controls;
namespace GALVETIX.Map.Wpf.UI.Download
{
    public partial class BulkDownloaderWindow : Window
    {
        /// <summary>
        /// Time of the latest tile event handled on the UI thread.
        /// </summary>
        private DateTime m_lastProgressTime = DateTime.MinValue;
        private MapRender m_map;
        /// <summary>
        /// Copy of the map options: the edited expiry days go into this copy and reach each started
        /// task, not the map directly.
        /// </summary>
        private Common.Options.MapOptions m_mapOptions;
        private BulkDownloadsTask m_task;
        private BulkDownloaderRegionRender m_render;
        private BulkDownloaderPreviewTilesRender m_tilesPreview;
        private BulkDownloaderProgressTilesRender m_tilesProgress;
        public BulkDownloaderWindow(MapRender map, double longitude1, double longitude2,
            double latitude1, double latitude2)
        {
            InitializeComponent();
            m_map = map;
            // This task only describes the region and supplies tile counts; every Start works on a
            // new copy of it.
            m_task = new BulkDownloadsTask(map);
            m_task.SetRegion(longitude1, longitude2, latitude1, latitude2);
            Title = Downloader_Loca.Title;
            m_btnClose.Content = Downloader_Loca.ButtonClose;
            m_chkShowPreview.Content = Downloader_Loca.ShowPreview;
            m_chkShowProgress.Content = Downloader_Loca.ShowProgress;
            m_txtRegion.Text = string.Format(Downloader_Loca.Region,
                m_map.CoordinatesBuilder.GetText(m_task.Latitude1, m_task.Longitude1),
                m_map.CoordinatesBuilder.GetText(m_task.Latitude2, m_task.Longitude2));
            m_labExpireTilesDays.Content = Downloader_Loca.ExpireTilesDays;
            m_chkRedownloadAllTiles.Content = Downloader_Loca.RedownloadAllTiles;
            m_mapOptions = m_map.Environment.CloneMapOptions();
            // The expiry box accepts 0 to 3650 days, and NumericEdit refuses typing outside that
            // range.
            m_boxExpireTilesDays.MinValue = 0;
            m_boxExpireTilesDays.MaxValue = 3650;
            m_boxExpireTilesDays.NumericValue = m_mapOptions.ExpireTilesDays;
            m_progressBar.Value = 0;
            m_progressBar.Visibility = Visibility.Hidden;
            m_boxText.Text = string.Empty;
            m_txtProgress.Text = string.Empty;
            // Marks this window as the active downloader; Window_Unloaded clears it again.
            MapRender.ActiveBulkDownloaderWindow = this;
            // The manager's events are static, so these handlers must be removed in
            // Window_Unloaded, or the manager keeps calling into a closed window.
            BulkDownloadsManager.Updated += BulkDownloadsManager_Updated;
            BulkDownloadsManager.TileDownloadEvent += BulkDownloadsManager_TileDownloadEvent;
            // The overlays are added here and removed again in Window_Closing.
            m_tilesPreview = new BulkDownloaderPreviewTilesRender(m_map, m_task);
            m_map.AddCustomContent(m_tilesPreview);
            m_render = new BulkDownloaderRegionRender(m_map, m_task);
            m_map.AddCustomContent(m_render);
            m_tilesProgress = new BulkDownloaderProgressTilesRender(m_map, m_task);
            m_map.AddCustomContent(m_tilesProgress);
            // Each check box's IsChecked is bound to its overlay's Enabled property, so ticking it
            // shows or hides that overlay.
            bingShowPreview();
            bingShowProgress();
            setControlsEnabled(true);
        }
        private void bingShowPreview()
        {
            System.Windows.Data.BindingOperations.ClearAllBindings(m_chkShowPreview);
            var bind = new System.Windows.Data.Binding("Enabled");
            bind.Source = m_tilesPreview;
            m_chkShowPreview.SetBinding(CheckBox.IsCheckedProperty, bind);
        }
        private void bingShowProgress()
        {
            System.Windows.Data.BindingOperations.ClearAllBindings(m_chkShowProgress);
            var bind = new System.Windows.Data.Binding("Enabled");
            bind.Source = m_tilesProgress;
            m_chkShowProgress.SetBinding(CheckBox.IsCheckedProperty, bind);
        }
        /// <summary>
        /// Download events may arrive on worker threads; there the handler re-posts itself through
        /// BeginInvoke with the same tile and runs again on the UI thread.
        /// </summary>
        private void BulkDownloadsManager_TileDownloadEvent(Common.Tiles.TileParametersBase tileParameters)
        {
            try
            {
                if (Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    m_tilesProgress.Add(tileParameters);
                    m_lastProgressTime = DateTime.Now;
                }
                else
                    Dispatcher.BeginInvoke(new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent), tileParameters);
            }
            catch(Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// Ignored before load, so the slider's initial value triggers no work; Window_Loaded makes
        /// the first update.
        /// </summary>
        private void m_sldZomm_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!IsLoaded) return;
            updateText();
        }
        private void updateText()
        {
            // Example: with the slider at 12, all tiles for zooms 0 to 12 are counted and shown
            // with group separators, and the preview then raises its start to zoom 1 and may lower
            // its end to stay within 10000 tiles.
            int zoom = (int)m_sldZoom.Value;
            var count = m_task.CalcTotalTilesCount(0, zoom);
            m_txtZoom.Text = string.Format(Downloader_Loca.Zoom,
                zoom, count.ToString("N0"));
            m_tilesPreview.Init(0, zoom);
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            updateText();
        }
        private void m_btnStartStop_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same button toggles: while downloading it stops the manager and re-enables
                // the settings, otherwise it starts a new download.
                if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Downloading)
                {
                    setControlsEnabled(true);
                    BulkDownloadsManager.Stop();
                }
                else
                {
                    m_mapOptions.ExpireTilesDays = m_boxExpireTilesDays.NumericValue;
                    // A fresh copy of the task carries this run's redownload flag and options, so
                    // the window's task stays unchanged as a template.
                    BulkDownloadsTask task = new BulkDownloadsTask(m_task);
                    // An indeterminate check box leaves Redownload as the copied task holds it.
                    if (m_chkRedownloadAllTiles.IsChecked.HasValue)
                        task.Redownload = m_chkRedownloadAllTiles.IsChecked.Value;
                    task.Environment.UpdateMapOptions(m_mapOptions);
                    // Downloads zooms 0 up to the slider value; when Start returns false, the
                    // controls stay enabled and the bar is not reset.
                    if (BulkDownloadsManager.Start(task, 0, (int)m_sldZoom.Value))
                    {
                        // The maximum is the total tile count, so the bar's value can be the count
                        // of tiles handled so far.
                        m_progressBar.Maximum = BulkDownloadsManager.TotalTilesCount;
                        m_progressBar.Value = 0;
                        setControlsEnabled(false);
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// True means idle, with settings editable and the button reading Start; false means
        /// running, with the button reading Stop.
        /// </summary>
        private void setControlsEnabled(bool value)
        {
            m_panelRedownload.IsEnabled = value;
            m_sldZoom.IsEnabled = value;
            if (value)
                m_btnStartStop.Content = Downloader_Loca.ButtonStart;
            else
                m_btnStartStop.Content = Downloader_Loca.ButtonStop;
        }
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                BulkDownloadsManager.Updated -= BulkDownloadsManager_Updated;
                BulkDownloadsManager.TileDownloadEvent -= BulkDownloadsManager_TileDownloadEvent;
                MapRender.ActiveBulkDownloaderWindow = null;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// Runs on every manager update; off the UI thread it re-posts itself through the
        /// dispatcher. The controls are recomputed from the manager's status each time, so a
        /// download that ends by itself brings back the Start button.
        /// </summary>
        private void BulkDownloadsManager_Updated(object sender, EventArgs e)
        {
            try 
            {
                if (Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    setControlsEnabled(BulkDownloadsManager.Status != BulkDownloadsManagerStatusEnum.Downloading);
                    m_boxText.Text = string.Format(Downloader_Loca.ReportText, Environment.NewLine,
                        BulkDownloadsManager.GetStatusText(), BulkDownloadsManager.Zoom.ToString("N0"),
                        BulkDownloadsManager.LoadedWeb.ToString("N0"),
                        BulkDownloadsManager.LoadedUpdated.ToString("N0"),
                        BulkDownloadsManager.LoadedLocal.ToString("N0"),
                        BulkDownloadsManager.Failed.ToString("N0"));
                    // The percentage is enquired over total, shown without decimals: 250 of 1000
                    // tiles shows 25.
                    var progress = BulkDownloadsManager.EnquiredTilesCount;
                    var total = BulkDownloadsManager.TotalTilesCount;
                    m_txtProgress.Text = string.Format(Downloader_Loca.Progress,
                        progress.ToString("N0"), total.ToString("N0"), 
                        (((double)progress) / total * 100.0).ToString("N0"));
                    m_progressBar.Value = progress;
                    // The bar shows only while downloading and hides when the run stops or
                    // finishes.
                    if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Downloading)
                        m_progressBar.Visibility = Visibility.Visible;
                    else
                        m_progressBar.Visibility = Visibility.Hidden;
                }
                else
                    Dispatcher.BeginInvoke(new EventHandler(BulkDownloadsManager_Updated), sender, e);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        private void m_btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // While a download runs, closing is cancelled with a warning, so the user must
                // stop the download first.
                if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Downloading)
                {
                    MessageBox.Show(Downloader_Loca.StopDownloading, Title, MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    e.Cancel = true;
                }
                else
                {
                    // The overlays are removed only when the close goes ahead; a cancelled close
                    // keeps them on the map.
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
        /// <summary>
        /// Exceptions go to the map's handler only when the map and its control both exist;
        /// otherwise nothing happens.
        /// </summary>
        public virtual void OnException(Exception ex)
        {
            if (m_map != null && m_map.MapControl != null)
                m_map.OnException(ex);
        }
    }
}
