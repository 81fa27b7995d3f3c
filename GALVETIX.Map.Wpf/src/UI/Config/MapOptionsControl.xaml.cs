/*
 * Lets the user edit a MapOptions instance (tile source, key, custom URL, offline map name, tile
 * expiry, cache root) and shows a cache analysis for the selected cache folder. The constructor
 * sets the tab order, fills the tile source list and localizes the labels. Init then copies
 * MapOptions into the controls and runs the first analysis. The m_busy flag keeps the event
 * handlers from acting while the code itself is setting control values. When the user changes a
 * value, the handlers write it back into MapOptions, update which fields are visible and analyze
 * the cache again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.UI.Controls;


namespace GALVETIX.Map.Wpf.UI.Config
{
    /// <summary>
    /// contrôle de gestion des options de la carte et des pushpins
    /// </summary>
    public partial class MapOptionsControl : UserControl
    {
        /// <summary>
        /// initialisation
        /// </summary>
		public MapOptionsControl()
		{
			InitializeComponent();

			int i = 0;
            m_boxRootCacheDirectory.TabIndex = i++;
			m_btnSelectFolder.TabIndex = i++;
			m_boxExpireTilesDays.TabIndex = i++;
			m_boxWebTileSource.TabIndex = i++;
			m_boxCustomMapURL.TabIndex = i++;
			m_boxBingMapKey.TabIndex = i++;
			m_boxOfflineMapName.TabIndex = i++;

            MapOptions = new MapOptions();

			m_boxExpireTilesDays.MinValue = 0;
            m_boxExpireTilesDays.MaxValue = 3650; // 10 ans puisque c'est mis en jours

			m_gridField.ShowGridLines = false;
			fillWebTileSource();

			m_labCustomMapUrl.Content = Configuration_Loca.OptionsLabCustomMapUrl;
			m_labExpireTilesDays.Content = Configuration_Loca.OptionsLabExpireTilesDays;
			m_labDays.Content = Configuration_Loca.OptionsDays;
			m_labKey.Content = Configuration_Loca.OptionsLabKey;
			m_labOfflineMapName.Content = Configuration_Loca.OptionsLabOfflineMapName;
			m_labRootCacheDirectory.Content = Configuration_Loca.OptionsLabRootCacheDirectory;
			m_labTileSource.Content = Configuration_Loca.OptionsLabTileSource;
			m_btnSelectFolder.ToolTip = Configuration_Loca.MapCacheRootDirectory;
		}


        /// <summary>
        /// options de tiles
        /// </summary>
        public MapOptions MapOptions { get; private set; }

        private List<TileSourceItem> m_tileSourceList = new List<TileSourceItem>();
        /// <summary>
        /// Starts true so that selection or text events raised during construction are ignored
        /// until setControlsValues clears it.
        /// </summary>
        private bool m_busy = true;


        /// <summary>
        /// initialisation
        /// </summary>
		public void Init()
		{
			setControlsValues();
            analyzeCache();
		}


		private void fillWebTileSource()
		{
            // The list is refilled in place, so ItemsSource is first set to null; assigning the
            // same list instance again would not make the combo box read it again.
            m_boxWebTileSource.ItemsSource = null;
            m_tileSourceList.Clear();
			// Enum.GetValues returns every member, so UNDEFINED also gets an item.
			foreach (TileSourceEnum et in Enum.GetValues(typeof(TileSourceEnum)))
            {
                m_tileSourceList.Add(new TileSourceItem(et));
            }
            m_boxWebTileSource.ItemsSource = m_tileSourceList;
        }

		private void setControlsValues()
		{
            // Without this flag, setting the root directory text would raise TextChanged, and
            // GetControlsValues would then read a tile source box that has no selection yet,
            // overwriting MapOptions.TileSource with UNDEFINED.
            m_busy = true;
			m_boxBingMapKey.Text = MapOptions.Key;
			m_boxCustomMapURL.Text = MapOptions.CustomMapURL;
			m_boxOfflineMapName.Text = MapOptions.OfflineMapName;
			m_boxExpireTilesDays.NumericValue = MapOptions.ExpireTilesDays;
			m_boxRootCacheDirectory.Text = MapOptions.RootCacheDirectory;

            // If no item matches, the previous selection is left as it was.
            setWebTileSource(MapOptions.TileSource);

			refreshControls();
            m_busy = false;
		}

		/// <summary>
		/// Writes into the shared MapOptions instance and returns that same object. OfflineMapName
		/// is not read here; m_boxCustomMapName_SelectionChanged keeps it up to date.
		/// </summary>
		public MapOptions GetControlsValues()
		{
			MapOptions.Key = m_boxBingMapKey.Text;
			MapOptions.CustomMapURL = m_boxCustomMapURL.Text;
			MapOptions.ExpireTilesDays = m_boxExpireTilesDays.NumericValue;
            MapOptions.RootCacheDirectory = m_boxRootCacheDirectory.Text;
			MapOptions.TileSource = getTileSource();
			return MapOptions; 
		}

        /// <summary>
        /// Selectionne la tilesource dans le controle.
        /// </summary>
        /// <param name="tileSourceEnum"></param>
        private void setWebTileSource(TileSourceEnum tileSourceEnum)
        {
            foreach (TileSourceItem tsi in m_tileSourceList)
            {
                if (tsi.WebTileSource == tileSourceEnum)
                {
                    m_boxWebTileSource.SelectedItem = tsi;
                    break;
                }
            }
        }

        /// <summary>
        /// retourne TileSourceEnum.UNDEFINED si rien n'est sélectionné
        /// </summary>
        /// <returns></returns>
        private TileSourceEnum getTileSource()
        {
            TileSourceItem tsi = m_boxWebTileSource.SelectedItem as TileSourceItem;
            if (tsi == null)
            {
                return TileSourceEnum.UNDEFINED;
            }

            return tsi.WebTileSource;
        }

        private void refreshControls()
        {
            // Visibility follows the current MapOptions, so callers must copy the control values
            // into it first, as the tile source handler does.
            if (MapOptions.NeedKey)
            {
                // afficher
                m_labKey.Visibility = Visibility.Visible;
                m_boxBingMapKey.Visibility = Visibility.Visible;
            }
            else
            {
                // cacher
                m_labKey.Visibility = Visibility.Collapsed;
                m_boxBingMapKey.Visibility = Visibility.Collapsed;
            }

            if (MapOptions.IsCustom)
            {
                // afficher
                m_labCustomMapUrl.Visibility = Visibility.Visible;
                m_boxCustomMapURL.Visibility = Visibility.Visible;
            }
            else
            {
                // cacher
                m_labCustomMapUrl.Visibility = Visibility.Collapsed;
                m_boxCustomMapURL.Visibility = Visibility.Collapsed;
            }

            if (MapOptions.IsOffline)
            {
                // afficher
                m_labOfflineMapName.Visibility = Visibility.Visible;
                m_boxOfflineMapName.Visibility = Visibility.Visible;

                // recup des dossiers disponibles dans le cache
                List<string> folderNames = TilesCacheAnalyzer.GetMapNames(MapOptions.CacheDirectory); 

                // refreshControls runs both under setControlsValues (busy) and from a handler (not
                // busy), so the flag is saved and restored rather than cleared. Setting
                // ItemsSource to null clears the selection and raises SelectionChanged; if that
                // handler ran, it would set OfflineMapName to an empty string before the loop
                // below could find the saved name.
                bool wasBusy = m_busy;
                m_busy = true;
                m_boxOfflineMapName.ItemsSource = null;
                m_boxOfflineMapName.ItemsSource = folderNames;

                foreach (string folderName in folderNames)
                {
                    // The match is exact and case-sensitive; if no folder matches, nothing is
                    // selected.
                    if (folderName.Equals(MapOptions.OfflineMapName))
                    {
                        m_boxOfflineMapName.SelectedItem = folderName;
                        break;
                    }
                }
                m_busy = wasBusy;
            }
            else
            {
                // cacher
                m_labOfflineMapName.Visibility = Visibility.Collapsed;
                m_boxOfflineMapName.Visibility = Visibility.Collapsed;
            }
        }

        private void analyzeCache()
        {
            // Init relies on setControlsValues clearing the flag before this call; otherwise the
            // first analysis would be skipped.
            if (m_busy)
            {
                return;
            }

            m_cacheAnalyzerControl.AnalyzeCache(MapOptions.FullCacheDirectory);
        }

        private void m_boxWebTileSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_busy)
            {
                return;
            }

            // The selection is copied into MapOptions before refreshControls, so the key, URL and
            // offline fields are shown or hidden for the newly chosen source.
            GetControlsValues();
            refreshControls();
            analyzeCache();
        }

        private void m_boxCustomMapName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_busy)
            {
                return;
            }

            // Only the offline name changes here, and the cache is analyzed again for that map.
            MapOptions.OfflineMapName = getOfflineMapName();

            analyzeCache();
        }

        private string getOfflineMapName()
        {
            string name = m_boxOfflineMapName.SelectedItem as string;
            if (name == null)
            {
                // An empty string stands for no selection, for example while the list is being
                // replaced.
                return string.Empty;
            }
            return name;
        }

        private void m_boxRootCacheDirectory_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_busy)
            {
                return;
            }

            // Runs on every text change once not busy, so each keystroke copies all the controls
            // into MapOptions and starts a new analysis.
            GetControlsValues();
            analyzeCache();
        }

        public void Destroy()
        {
            // Passes the teardown on to the analyzer control so that it can release whatever its
            // analysis holds.
            m_cacheAnalyzerControl.Destroy();
        }

        private void m_btnSelectFolder_Click(object sender, RoutedEventArgs e)
        {
            string path = Dialogs.FolderBrowserDialog(m_boxRootCacheDirectory.Text, Configuration_Loca.MapCacheRootDirectory);
            // A blank result leaves the box unchanged. Otherwise, setting Text raises TextChanged,
            // which copies the values and analyzes the new folder.
            if (!string.IsNullOrWhiteSpace(path))
            {
                m_boxRootCacheDirectory.Text = path;
            }
        }
    }
}
