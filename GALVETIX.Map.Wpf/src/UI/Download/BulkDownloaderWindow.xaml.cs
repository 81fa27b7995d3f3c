/*
 * Runs a bulk tile download for a selected map region. The constructor builds a BulkDownloadsTask
 * for the region, adds the preview, region and progress renders to the map, and subscribes to the
 * static BulkDownloadsManager.TileDownloadEvent. The zoom slider sets the highest level, counted
 * from 0, for both the preview and the download. Start/Stop drives the shared manager, and while a
 * download runs, a 200 ms dispatcher timer polls the manager's counters into the text, the
 * progress bar and the button state. Closing is refused during a download, and otherwise closing
 * removes the three renders.
 */
using GALVETIX.Common.Helpers;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Input;
using GALVETIX.Map.Wpf.Properties;

namespace GALVETIX.Map.Wpf.UI.Download
{
	public partial class BulkDownloaderWindow : Window
	{
		/// <summary>
		/// The timer exists only while a download is running; startTimer and stopTimer create it
		/// and drop it.
		/// </summary>
		DispatcherTimer m_timer;
		/// <summary>
		/// Counts tile events so the downloading thread can be paused briefly on every sixth call.
		/// </summary>
		int m_progressCounter;
		MapRender m_map;
		MapOptions m_mapOptions;
		BulkDownloadsTask m_task;

		BulkDownloaderRegionRender m_render;
		BulkDownloaderPreviewTilesRender m_tilesPreview;
		BulkDownloaderProgressTilesRender m_tilesProgress;

		/// <summary>
		/// Holds the time of the last forwarded tile event; DateTime.MinValue lets the first event
		/// through straight away.
		/// </summary>
		DateTime m_lastProgressTime = DateTime.MinValue;

		/// <summary>
		/// The arguments come longitude first (longitude1, longitude2, latitude1, latitude2) and
		/// are passed to SetRegion in that same order.
		/// </summary>
		public BulkDownloaderWindow(MapRender map, double longitude1, double longitude2, double latitude1, double latitude2)
		{
			InitializeComponent();

			m_map = map;
			m_task = new BulkDownloadsTask(map);
			m_task.SetRegion(longitude1, longitude2, latitude1, latitude2);

			Title = Properties.Resources.txtBulkLoad_Title;
			m_btnClose.Content = Properties.Resources.txtBulkLoad_ButtonClose;
			m_chkShowPreview.Content = Properties.Resources.txtBulkLoad_ShowPreview;
			m_chkShowProgress.Content = Properties.Resources.txtBulkLoad_ShowProgress;

			m_txtRegion.Text = String.Format(Properties.Resources.txtBulkLoad_Region,
				m_map.CoordinatesBuilder.GetText(m_task.Latitude1, m_task.Longitude1),
				m_map.CoordinatesBuilder.GetText(m_task.Latitude2, m_task.Longitude2));

			m_labExpireTilesDays.Content = Properties.Resources.txtBulkLoad_ExpireTilesDays;
			m_chkRedownloadAllTiles.Content = Properties.Resources.txtBulkLoad_RedownloadAllTiles;

			this.PreviewKeyDown += BulkDownloaderWindow_PreviewKeyDown;

			// Works on a clone, so edits to the expiry days reach the download task through
			// UpdateMapOptions and not through the live map options.
			m_mapOptions = m_map.Environment.CloneMapOptions();
			m_boxExpireTilesDays.LostFocus += M_boxExpireTilesDays_LostFocus;
			m_boxExpireTilesDays.Text = m_mapOptions.ExpireTilesDays.ToString();

			m_progressBar.Value = 0;

			m_progressBar.Visibility = System.Windows.Visibility.Hidden;

			m_boxText.Text = String.Empty;
			m_txtProgress.Text = String.Empty;

			// The map opens one downloader window at a time; Window_Unloaded clears this.
			MapRender.ActiveBulkDownloaderWindow = this;

			// This static event is removed again in Window_Unloaded; without that, the manager
			// would keep calling into a closed window.
			BulkDownloadsManager.TileDownloadEvent += new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent);

			m_tilesPreview = new BulkDownloaderPreviewTilesRender(m_map, m_task);
			m_map.AddCustomContent(m_tilesPreview);

			m_render = new BulkDownloaderRegionRender(m_map, m_task);
			m_map.AddCustomContent(m_render);

			m_tilesProgress = new BulkDownloaderProgressTilesRender(m_map, m_task);
			m_map.AddCustomContent(m_tilesProgress);

			// Bindings need the render objects as their sources, so these calls must come after
			// the renders are created.
			bingShowPreview();
			bingShowProgress();
			setControlsEnabled(true);

			this.Unloaded += BulkDownloaderWindow_Unloaded;
		}

		/// <summary>
		/// Also removes the Tick handler, so a stopped timer cannot call updateUI again.
		/// </summary>
		private void stopTimer()
		{
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Tick -= new EventHandler(timer_Tick);
				m_timer = null;
			}
		}

		/// <summary>
		/// Calls stopTimer first, so that starting twice never leaves two timers running.
		/// </summary>
		private void startTimer()
		{
			stopTimer();
			m_timer = new DispatcherTimer();
			m_timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
			m_timer.Tick += new EventHandler(timer_Tick);
			m_timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			updateUI();
		}

		/// <summary>
		/// Clears bulk mode on both the cloned and the live options. Any exception is swallowed,
		/// because the window is already going away.
		/// </summary>
		private void BulkDownloaderWindow_Unloaded(object sender, RoutedEventArgs e)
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
		}

		private void BulkDownloaderWindow_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				Close();
				return;
			}

			if (e.Key == Key.Enter)
			{
				// The sender is passed on but the event args are null; m_btnStartStop_Click does
				// not read them.
				m_btnStartStop_Click(sender, null);
				return;
			}
		}

		/// <summary>
		/// Clamps the typed expiry to 1..3650 days. An empty box or text that does not parse
		/// (TryParse gives 0) becomes "1", "5000" becomes "3650", and a value in range is left as
		/// typed.
		/// </summary>
		private void M_boxExpireTilesDays_LostFocus(object sender, RoutedEventArgs e)
		{
			if (String.IsNullOrEmpty(m_boxExpireTilesDays.Text))
			{
				m_boxExpireTilesDays.Text = "1";
				return;
			}

			int expireDays;
			Int32.TryParse(m_boxExpireTilesDays.Text, out expireDays);
			if (expireDays < 1)
			{
				m_boxExpireTilesDays.Text = "1";
				return;
			}

			if (expireDays > 3650)
			{
				m_boxExpireTilesDays.Text = "3650";
				return;
			}
		}

		#region Preview and progress tiles render

		private void bingShowPreview()
		{
			// Removing earlier bindings first makes a repeated call replace the binding instead of
			// stacking a new one.
			System.Windows.Data.BindingOperations.ClearAllBindings(m_chkShowPreview);
			var binding = new System.Windows.Data.Binding("Enabled");
			binding.Source = m_tilesPreview;
			m_chkShowPreview.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, binding);
		}

		private void bingShowProgress()
		{
			System.Windows.Data.BindingOperations.ClearAllBindings(m_chkShowProgress);
			var binding = new System.Windows.Data.Binding("Enabled");
			binding.Source = m_tilesProgress;
			m_chkShowProgress.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, binding);
		}

        #endregion

		/// <summary>
		/// Runs on the UI thread and records the tile in the progress render.
		/// </summary>
		void tileDownloadProgress(TileParametersBase tileParameters)
		{
			m_tilesProgress.Add(tileParameters);
			m_lastProgressTime = DateTime.Now;
        }

		private void m_sldZomm_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Changes that arrive before the window has loaded are skipped; Window_Loaded makes
			// the first call to updateText.
			if (!this.IsLoaded)
			{
				return;
			}

			updateText();
		}

		private void updateText()
		{
			// Casting truncates the slider value, so 7.9 gives level 7. Tiles are counted for
			// every level from 0 through that level.
			int zoom = (int)m_sldZoom.Value;
			long tilesCount = m_task.CalcTotalTilesCount(0, zoom);
			m_txtZoom.Text = String.Format(Properties.Resources.txtBulkLoad_Zoom, zoom, tilesCount.ToString("N0"));

			m_tilesPreview.Init(0, zoom);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			updateText();
		}

		/// <summary>
		/// Acts as a toggle: if the manager is running, this stops it; otherwise it starts a new
		/// download.
		/// </summary>
		private void m_btnStartStop_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				//остановка загрузки тайлов
				if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
				{
					setControlsEnabled(true);
					BulkDownloadsManager.Stop();
					// The local clone and the live map config each have their own flag, so both
					// have to be cleared.
					m_mapOptions.IsBulkDownloadMode = false;
					m_map.MapConfig.Options.IsBulkDownloadMode = false;

					MapRender.ThrowEventEndBulkDownload();

					stopTimer();
					return;
				}

				//запуск загрузки тайлов

				int expireDays;
				// Reads the box text again, because LostFocus may not have fired; text that does
				// not parse gives 0.
				Int32.TryParse(m_boxExpireTilesDays.Text, out expireDays);
				m_mapOptions.ExpireTilesDays = expireDays;
				m_mapOptions.IsBulkDownloadMode = true;
				m_map.MapConfig.Options.IsBulkDownloadMode = true;

				// The manager gets a separate task object built from m_task, and the Redownload
				// and options settings go onto that object.
				var downloadTask = new BulkDownloadsTask(m_task);
				// Redownload is set only when the box is checked; otherwise the new task keeps its
				// own value.
				if (m_chkRedownloadAllTiles.IsChecked != null && m_chkRedownloadAllTiles.IsChecked == true)
				{
					downloadTask.Redownload = (bool)m_chkRedownloadAllTiles.IsChecked;
				}
				downloadTask.Environment.UpdateMapOptions(m_mapOptions);
				// The progress bar, the controls, the start event and the timer are only changed
				// when Start reports success.
				if (BulkDownloadsManager.Start(downloadTask, 0, (int)m_sldZoom.Value))
				{
					m_progressBar.Maximum = BulkDownloadsManager.TotalTilesCount;
					m_progressBar.Value = 0;

					setControlsEnabled(false);

					MapRender.ThrowEventStartBulkDownload();

					startTimer();
				}
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Locks the zoom and redownload settings while a download runs and switches the button
		/// caption between start and stop.
		/// </summary>
		private void setControlsEnabled(bool value)
		{
			m_panelRedownload.IsEnabled = value;
			m_sldZoom.IsEnabled = value;

			if (value)
			{
				m_btnStartStop.Content = Properties.Resources.txtBulkLoad_ButtonStart;
			}
			else
			{
				m_btnStartStop.Content = Properties.Resources.txtBulkLoad_ButtonStop;
			}
		}

		/// <summary>
		/// Clears ActiveBulkDownloaderWindow and raises the end event even if no download ran.
		/// </summary>
		private void Window_Unloaded(object sender, RoutedEventArgs e)
		{
			try
			{
				MapRender.ActiveBulkDownloaderWindow = null;
				// A new delegate for the same target and method compares equal, so this removes
				// the handler added in the constructor.
				BulkDownloadsManager.TileDownloadEvent -= new TileDownloadEventHandler(BulkDownloadsManager_TileDownloadEvent);

				MapRender.ThrowEventEndBulkDownload();

				stopTimer();
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Can be raised on a download thread. Progress is forwarded to the UI thread at most once
		/// per 300 ms window, and other events are dropped from the render.
		/// </summary>
		void BulkDownloadsManager_TileDownloadEvent(TileParametersBase tileParameters)
		{
			try
			{
				if (DateHelper.TimeExpired(m_lastProgressTime, 300))//каждые 0.3 сек обновляем
				{
					m_lastProgressTime = DateTime.Now;
					// On the UI thread the call is made directly; from any other thread it is
					// queued on the application dispatcher.
					if (this.Dispatcher.Thread == Thread.CurrentThread)
					{
						tileDownloadProgress(tileParameters);
					}
					else
					{
						System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
							(System.Action)delegate()
							{
								tileDownloadProgress(tileParameters);
							});
					}
				}

				// The counter goes 1 to 6, then resets to 0 and sleeps the calling thread for 2
				// ms.
				m_progressCounter++;
				if (m_progressCounter > 5)
				{
					m_progressCounter = 0;
					Thread.Sleep(2);
				}
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Called from the timer. Example: 250 enquired tiles out of 1000 give a percentage text of
		/// "25".
		/// </summary>
		private void updateUI()
		{
			setControlsEnabled(!(BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress));

			m_boxText.Text = String.Format(Properties.Resources.txtBulkLoad_ReportText,
				   Environment.NewLine,
				   BulkDownloadsManager.GetStatusText(),
				   BulkDownloadsManager.Zoom.ToString("N0"),
				   BulkDownloadsManager.LoadedWeb.ToString("N0"),
				   BulkDownloadsManager.LoadedUpdated.ToString("N0"),
				   BulkDownloadsManager.LoadedLocal.ToString("N0"),
				   BulkDownloadsManager.Failed.ToString("N0"));

			int index = BulkDownloadsManager.EnquiredTilesCount;
			long count = BulkDownloadsManager.TotalTilesCount;

			m_txtProgress.Text = String.Format(Properties.Resources.txtBulkLoad_Progress,
				index.ToString("N0"),
				count.ToString("N0"),
				(((double)index / (double)count) * 100).ToString("N0"));

			m_progressBar.Value = index;

			if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
			{
				m_progressBar.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				m_progressBar.Visibility = System.Windows.Visibility.Hidden;
			}
		}

		private void m_btnClose_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				// While a download is running, the close is cancelled with a warning, so the
				// renders stay on the map.
				if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
				{
					MessageBox.Show(Properties.Resources.txtBulkLoad_StopDownloading, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
					e.Cancel = true;
					return;
				}

				m_map.RemoveCustomContent(m_tilesPreview);
				m_map.RemoveCustomContent(m_render);
				m_map.RemoveCustomContent(m_tilesProgress);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Forwards the exception to the map only when the map and its control exist; otherwise it
		/// is dropped.
		/// </summary>
		public virtual void OnException(Exception ex)
		{
			if (m_map != null && m_map.MapControl != null)
				m_map.OnException(ex);
		}

		/// <summary>
		/// While "redownload all" is checked, the expiry-days controls are disabled; when it is
		/// unchecked they are enabled again.
		/// </summary>
		private void m_chkRedownloadAllTiles_Click(object sender, RoutedEventArgs e)
		{
			CheckBox chkRedownloadAllTiles = sender as CheckBox;
			if (chkRedownloadAllTiles != null && chkRedownloadAllTiles.IsChecked == true)
			{
				m_labExpireTilesDays.IsEnabled = false;
				m_boxExpireTilesDays.IsEnabled = false;
				m_expireDaysRedownload.IsEnabled = false;
				return;
			}

			m_labExpireTilesDays.IsEnabled = true;
			m_boxExpireTilesDays.IsEnabled = true;
			m_expireDaysRedownload.IsEnabled = true;
		}
	}
}
