/*
 * Shows the saved connection history for the current connection type in a data grid, lets the user
 * filter, delete and clear records, and reports the chosen record back to the hosting window.
 * Records flow through three lists: SourceList holds every history record sorted by LastUse,
 * MediumList holds the unfiltered records of the current type, and HotList is the filtered subset
 * the grid shows. Any change to one of the four filter strings goes through a dependency property
 * callback into commonMethod, which rebuilds HotList from MediumList and then removes non-matching
 * rows. Filter templates and the open/closed state of the filter panel are read from and written
 * back to UserSettings.Current, separately for LAN and OTAP.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.WpfComands;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// User control for displaying connection history
    /// </summary>
    public partial class CManager : UserControl, INotifyPropertyChanged, IWindowClosing
    {
        #region Dependetion properties

        /// <summary> Denotes IsEnable property of CManager </summary>
        public static readonly DependencyProperty ButtonEnablerCManProperty = DependencyProperty.Register("ButtonEnablerCMan", typeof(bool), typeof(CManager));
        /// <summary>
        /// Property which escribes if a filter displaying is open
        /// </summary>
        public static readonly DependencyProperty ICProperty = DependencyProperty.Register("IC", typeof(bool), typeof(CManager), new UIPropertyMetadata(onICChanged));
        /// <summary>
        /// Dependency property, which contains collection with source that will displayed in the datagrid
        /// </summary>
        public static readonly DependencyProperty HotListProperty = DependencyProperty.Register("HotList", typeof(ObservableCollection<ConnectionDataRecord>), typeof(CManager));
        /// <summary>
        /// Dependency property, which describes selected row in the datagrid
        /// </summary>
        public static readonly DependencyProperty SelItemCManProperty = DependencyProperty.Register("SelItemCMan", typeof(ConnectionDataRecord), typeof(CManager));

        /// <summary>
        /// Visibility propery of filter. Contains criteria of filter selection attributes visibility
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityCriteriaProperty = DependencyProperty.Register("FilterVisibilityCriteria", typeof(Visibility), typeof(CManager));
        /// <summary>
        /// Filter criteria template for Device type
        /// </summary>
        public static readonly DependencyProperty DeviceFilterProperty = DependencyProperty.Register("DeviceFilter", typeof(string), typeof(CManager), new UIPropertyMetadata(onDeviceFilterChanged));
        /// <summary>
        /// Filter criteria template for IP Address
        /// </summary>
        public static readonly DependencyProperty IPAddressFilterProperty = DependencyProperty.Register("IPAddressFilter", typeof(string), typeof(CManager), new UIPropertyMetadata(onIPAddressFilterChanged));
        /// <summary>
        /// Filter criteria template for Radio Id
        /// </summary>
        public static readonly DependencyProperty RadioIdFilterProperty = DependencyProperty.Register("RadioIdFilter", typeof(string), typeof(CManager), new UIPropertyMetadata(onRadioIdFilterChanged));
        /// <summary>
        /// Filter criteria template for Description
        /// </summary>
        public static readonly DependencyProperty DescriptionFilterProperty = DependencyProperty.Register("DescriptionFilter", typeof(string), typeof(CManager), new UIPropertyMetadata(onDescriptionFilterChanged));
        #endregion

        #region Properties

        /// <summary>
        /// True when HotList has at least one row: commonMethod and initializeAllLists set it from
        /// the row count, and doClearHistoryCmd sets it false. The dependency property has no
        /// metadata, so it starts as false. A WPF binding writes the dependency property directly,
        /// so the PropertyChanged call in this setter only runs when code assigns the property.
        /// </summary>
        public bool ButtonEnablerCMan
        {
          get { return (bool)GetValue(ButtonEnablerCManProperty); }
          set { SetValue(ButtonEnablerCManProperty, value); onPropertyChanged("ButtonEnablerCMan"); }
        }

        /// <summary>
        /// Open state of the filter panel. Assigning a different value runs onICChanged, which
        /// loads or stores the filter templates. Assigning the value it already holds runs nothing,
        /// which is why initializeAllLists sets it to true and then to false.
        /// </summary>
        public bool IC
        {
          get { return (bool)GetValue(ICProperty); }
          set { SetValue(ICProperty, value); onPropertyChanged("IC"); }
        }

        /// <summary>
        /// Rows shown in the grid. It is filled from MediumList by undoFilter and thinned by
        /// filter(). It is replaced by a new instance only when initializeAllLists runs with
        /// isStartIni false.
        /// </summary>
        public ObservableCollection<ConnectionDataRecord> HotList
        {
          get { return (ObservableCollection<ConnectionDataRecord>)GetValue(HotListProperty); }
          set { SetValue(HotListProperty, value); onPropertyChanged("HotList"); }
        }

        public ObservableCollection<IpRecordFilter> FilterList { get; set; }

        public ConnectionDataRecord SelItemCMan
        {
          get { return (ConnectionDataRecord)GetValue(SelItemCManProperty); }
          set { SetValue(SelItemCManProperty, value); onPropertyChanged("SelItemCMan"); }
        }

        public Visibility FilterVisibilityCriteria
        {
          get { return (Visibility)GetValue(FilterVisibilityCriteriaProperty); }
          set { SetValue(FilterVisibilityCriteriaProperty, value); onPropertyChanged("FilterVisibilityCriteria"); }
        }

        /// <summary>
        /// Case-insensitive substring filter on DeviceName. The other three filter strings work the
        /// same way on IPAddress, RadioId and Description. Each change, from a text box handler or
        /// from outerIncomeFilter, re-runs commonMethod through the registered callback.
        /// </summary>
        public string DeviceFilter
        {
          get { return (string)GetValue(DeviceFilterProperty); }
          set { SetValue(DeviceFilterProperty, value); onPropertyChanged("DeviceFilter"); }
        }

        public string IPAddressFilter
        {
          get { return (string)GetValue(IPAddressFilterProperty); }
          set { SetValue(IPAddressFilterProperty, value); onPropertyChanged("IPAddressFilter"); }
        }

        public string RadioIdFilter
        {
          get { return (string)GetValue(RadioIdFilterProperty); }
          set { SetValue(RadioIdFilterProperty, value); onPropertyChanged("RadioIdFilter"); }
        }

        public string DescriptionFilter
        {
          get { return (string)GetValue(DescriptionFilterProperty); }
          set { SetValue(DescriptionFilterProperty, value); onPropertyChanged("DescriptionFilter"); }
        }

        #endregion

        /// <summary>
        /// Contains list of real sources
        /// </summary>
        public ObservableCollection<ConnectionDataRecord> SourceList { get; set; }
        /// <summary>
        /// Contains list of unfiltered existing items
        /// </summary>
        public ObservableCollection<ConnectionDataRecord> MediumList { get; set; }

        /// <summary>
        /// Set to true by doOkCmd only when HotList has rows. It stays false after Cancel, after
        /// closing the window by other means, and when the firmware check stops the OK command.
        /// </summary>
        public bool WindowResult { get; set; }

        #region Commands ////////////////////////////////////////

        /// <summary>Open filter cmd</summary>
        public ICommand OpenFilterCmd { get; set; }
        /// <summary>Close filter cmd</summary>
        public ICommand CloseFilterCmd { get; set; }
        /// <summary>Ok cmd</summary>
        public ICommand OkCmd { get; set; }
        /// <summary>Cancel cmd</summary>
        public ICommand CancelCmd { get; set; }
        /// <summary>Clear history cmd</summary>
        public ICommand ClearHistoryCmd{ get; set; }

        /// <summary>
        /// Alternative command entry points to the TextChanged handlers. Each takes the TextBox as
        /// its parameter and copies its Text into the matching filter property.
        /// </summary>
        public ICommand DeviceFilterChangedCmd { get; set; }
        public ICommand IPAddressFilterChangedCmd { get; set; }
        public ICommand RadioIdFilterChangedCmd { get; set; }
        public ICommand DescriptionFilterChangedCmd { get; set; }

        /// <summary>
        /// Command form of the grid's Loaded handler. The parameter must be the DataGrid, because
        /// doDtGrdLdd casts it.
        /// </summary>
        public ICommand DtGrdLdd { get; set; }
	    
        #endregion

        /// <summary>
        /// used for connectionInfoViewModel creating 
        /// </summary>
        public ConnectionEnum ConnectionType
        {
          get { return m_connectionType; }
          set { m_connectionType = value; }
        }

        /// <summary>
        /// Starts as LAN, but initializeAllLists overwrites it with
        /// UserSettings.Current.ConnectionType before the constructor reads it.
        /// </summary>
        private ConnectionEnum m_connectionType = ConnectionEnum.LAN;
        /// <summary> Constructor </summary>
        public CManager(ChooseDeviceWindowMode workMode)
        {
          try
          {
            WorkMode = workMode;
            InitializeComponent();

            // Loads the lists with isStartIni true, so the null lists are created here. This also
            // sets IC from the saved IsUsed flag of the LAN or OTAP filter, which the width choice
            // below depends on.
            initializeAllLists(true);

            // m_connectionType now holds the saved connection type. LAN hides the Radio Id column
            // and its filter column, and any other type hides the IP address column and its filter
            // column.
            if (m_connectionType == ConnectionEnum.LAN)
            {
              RadioIdColumn.Visibility = Visibility.Collapsed; radioIdFilterColumn.Width = new GridLength(0);
            }
            else
            {
              IPAddressColumn.Visibility = Visibility.Collapsed; ipAddressFilterColumn.Width = new GridLength(0);
            }

            WindowResult = false;
            // IC already reflects the saved filter state, so only the button that matches that
            // state is left at its width.
            if (IC)
            {
              columnOpenFilter.Width = new GridLength(0);   //Classic problem with grids and controls - closed control can be clicked.
            }
            else
            {
              columnCloseFilter.Width = new GridLength(0);  //Classic problem with grids and controls - closed control can be clicked.
            }

            #region commands
            OpenFilterCmd = new SimpleCommand(doOpenFilterCmd);
            CloseFilterCmd = new SimpleCommand(doCloseFilterCmd);
            CancelCmd = new SimpleCommand(doCancelCmd);
            OkCmd = new SimpleCommand(doOkCmd);
            ClearHistoryCmd = new SimpleCommand(doClearHistoryCmd);
            DeviceFilterChangedCmd = new SimpleCommandWithParameter((sender) => doDeviceFilterChangedCmd(sender));
            IPAddressFilterChangedCmd = new SimpleCommandWithParameter((sender) => doIPAddressFilterChangedCmd(sender));
            RadioIdFilterChangedCmd = new SimpleCommandWithParameter((sender) => doRadioIdFilterChangedCmd(sender));
            DescriptionFilterChangedCmd = new SimpleCommandWithParameter((sender) => doDescriptionFilterChangedCmd(sender));
            DtGrdLdd = new SimpleCommandWithParameter((sender) => doDtGrdLdd(sender));
            #endregion commands

            // Moves keyboard focus to the grid once the control is loaded, so the Delete key
            // reaches DG_PreviewKeyDown without a click.
            Loaded += (sender, e) => { ((CManager)sender).dataGrid.Focus(); };
            deviceFilterTBox.TextChanged += DeviceFilterTBox_TextChanged;
            ipAddressFilterTBox.TextChanged += IpAddressFilterTBox_TextChanged;
            radioIdFilterTBox.TextChanged += RadioIdFilterTBox_TextChanged;
            descriptionFilterTBox.TextChanged += DescriptionFilterTBox_TextChanged;
            dataGrid.Loaded += DataGrid_Loaded;
            ok_Btn.Click += Ok_Btn_Click;
            cancel_Btn.Click += Cancel_Btn_Click;
            historyCleaner_Btn.Click += HistoryCleaner_Btn_Click;
            dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick; 
          }
          catch (Exception e)
          {
            Logger.WriteLog(e);
          }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionType">LAN or Otap</param>
        public CManager(ConnectionEnum connectionType, ChooseDeviceWindowMode workMode) : this(workMode)
        {
          // This body runs only after the chained constructor has finished, so the columns were
          // already chosen from the saved setting. The next line then sets the field back to
          // UserSettings.Current.ConnectionType, so the connectionType argument does not remain
          // stored.
          m_connectionType = connectionType;
          m_connectionType = UserSettings.Current.ConnectionType; //This string needs for comparison with "this".
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="record">in current time selected record</param>
        public CManager(ConnectionDataRecord record, ChooseDeviceWindowMode workMode) : this(workMode)
        {
          // Runs after the chained constructor has filled HotList. It scrolls the grid to the row
          // that ConnectionDataRecord.IsEqual matches with record, or to the first row if none
          // matches.
          selectRecord(record, HotList, dataGrid);
        }

        public ChooseDeviceWindowMode WorkMode { get; set; }

        #region on init datagrid
        private void DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
          doDtGrdLdd(sender);
        }

        /// <summary>
        /// Called on every Loaded of the grid. It selects the first row when nothing is selected
        /// and the list is not empty, and then attaches the editing and key handlers that the
        /// Delete key logic relies on.
        /// </summary>
        private void doDtGrdLdd(object sender)
        {
          DataGrid dg = (DataGrid)sender;

          if (dg.SelectedItem == null && HotList.Count != 0)
            dg.SelectedItem = HotList[0];

          // The editing handlers keep m_isDataGridInEditingMode current, so that Delete pressed
          // while a cell is being edited does not delete the whole record.
          dg.BeginningEdit += DG_BeginningEdit;
          dg.CellEditEnding += DG_CellEditEnding;
          dg.RowEditEnding += DG_RowEditEnding;
          dg.PreviewKeyDown += DG_PreviewKeyDown;
        }

        #endregion

        #region filter initialization
        private static void onICChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
          ((CManager)d).outerIncomeFilter();
        }

        /// <summary>
        /// Runs only when IC actually changes value. Opening the panel marks the filter for the
        /// current type as used and loads its saved templates into the four filter properties.
        /// Closing it stores the current strings as templates and then empties them. Each filter
        /// assignment that changes a value re-runs commonMethod, so the grid is refiltered up to
        /// four times here.
        /// </summary>
        private void outerIncomeFilter()
        {
          if (IC)
          {
            FilterVisibilityCriteria = Visibility.Visible;

            switch (m_connectionType)
            {
              case ConnectionEnum.LAN:
                // Ordering example: when the panel opens with the saved LAN templates "abc" for
                // device and empty strings for the others, only DeviceFilter changes value. One
                // commonMethod run then reduces HotList to the devices whose names contain "abc".
                UserSettings.Current.IpFilterLan.IsUsed = true;
                DeviceFilter = UserSettings.Current.IpFilterLan.DeviceFilterTemplate;
                IPAddressFilter = UserSettings.Current.IpFilterLan.IpAddressFilterTemplate;
                RadioIdFilter = UserSettings.Current.IpFilterLan.RadioIdFilterTemplate;
                DescriptionFilter = UserSettings.Current.IpFilterLan.DescriptionFilterTemplate;
                break;
              case ConnectionEnum.OTAP:
                UserSettings.Current.IpFilterOtap.IsUsed = true;
                DeviceFilter = UserSettings.Current.IpFilterOtap.DeviceFilterTemplate;
                IPAddressFilter = UserSettings.Current.IpFilterOtap.IpAddressFilterTemplate;
                RadioIdFilter = UserSettings.Current.IpFilterOtap.RadioIdFilterTemplate;
                DescriptionFilter = UserSettings.Current.IpFilterOtap.DescriptionFilterTemplate;
                break;
              default:
                break;
            }
          }
          else
          {
            // Each template is saved before its property is emptied. Emptying the property first
            // would store an empty string and lose the user's filter text.
            FilterVisibilityCriteria = Visibility.Collapsed;
            switch (m_connectionType)
            {
              case ConnectionEnum.LAN:
                UserSettings.Current.IpFilterLan.IsUsed = false;
                UserSettings.Current.IpFilterLan.DeviceFilterTemplate = DeviceFilter;
                DeviceFilter = String.Empty;
                UserSettings.Current.IpFilterLan.IpAddressFilterTemplate = IPAddressFilter;
                IPAddressFilter = String.Empty;
                UserSettings.Current.IpFilterLan.RadioIdFilterTemplate = RadioIdFilter;
                RadioIdFilter = String.Empty;
                UserSettings.Current.IpFilterLan.DescriptionFilterTemplate = DescriptionFilter;
                DescriptionFilter = String.Empty;

                UserSettings.Current.IpFilterLan.FilterConType = ConnectionEnum.LAN;
                break;
              case ConnectionEnum.OTAP:
                UserSettings.Current.IpFilterOtap.IsUsed = false;
                UserSettings.Current.IpFilterOtap.DeviceFilterTemplate = DeviceFilter;
                DeviceFilter = String.Empty;
                UserSettings.Current.IpFilterOtap.IpAddressFilterTemplate = IPAddressFilter;
                IPAddressFilter = String.Empty;
                UserSettings.Current.IpFilterOtap.RadioIdFilterTemplate = RadioIdFilter;
                RadioIdFilter = String.Empty;
                UserSettings.Current.IpFilterOtap.DescriptionFilterTemplate = DescriptionFilter;
                DescriptionFilter = String.Empty;

                UserSettings.Current.IpFilterLan.FilterConType = ConnectionEnum.OTAP;
                break;
              default:
                break;
            }
          }
          dataGrid.Focus();
        }

        private void DeviceFilterTBox_TextChanged(object sender, TextChangedEventArgs e)
        {
          doDeviceFilterChangedCmd(sender);
        }

        /// <summary>
        /// The cast requires sender to be a TextBox. The assignment triggers onDeviceFilterChanged,
        /// and through it a full refilter.
        /// </summary>
        private void doDeviceFilterChangedCmd(object sender)
        {
          TextBox tb = (TextBox)sender;
          DeviceFilter = tb.Text;
        }

        private void IpAddressFilterTBox_TextChanged(object sender, TextChangedEventArgs e)
        {
          doIPAddressFilterChangedCmd(sender);
        }

        private void doIPAddressFilterChangedCmd(object sender)
        {
          TextBox tb = (TextBox)sender;
          IPAddressFilter = tb.Text;
        }

        private void RadioIdFilterTBox_TextChanged(object sender, TextChangedEventArgs e)
        {
          doRadioIdFilterChangedCmd(sender);
        }

        private void doRadioIdFilterChangedCmd(object sender)
        {
          TextBox tb = (TextBox)sender;
          RadioIdFilter = tb.Text;
        }

        private void DescriptionFilterTBox_TextChanged(object sender, TextChangedEventArgs e)
        {
          doDescriptionFilterChangedCmd(sender);
        }

        private void doDescriptionFilterChangedCmd(object sender)
        {
          TextBox tb = (TextBox)sender;
          DescriptionFilter = tb.Text;
        }

        private static void onDeviceFilterChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
          ((CManager)obj).commonMethod();
        }
        private static void onIPAddressFilterChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
          ((CManager)obj).commonMethod();
        }
        private static void onRadioIdFilterChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
          ((CManager)obj).commonMethod();
        }
        private static void onDescriptionFilterChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
          ((CManager)obj).commonMethod();
        }
        /// <summary>
        /// Rebuilds the visible rows from the current filters. The selection is captured first
        /// because HotList.Clear in undoFilter drops the grid selection. After filtering, the same
        /// record is scrolled to again if it is still visible, otherwise the first row is shown.
        /// </summary>
        private void commonMethod()
        {
          ConnectionDataRecord tempSelItem = SelItemCMan;

          // With all four filters null or empty, HotList is simply restored to every record in
          // MediumList. Otherwise filter() removes rows from that restored list, so it never works
          // on a list that an earlier filter has already thinned.
          if (String.IsNullOrEmpty(DeviceFilter) && String.IsNullOrEmpty(IPAddressFilter) && String.IsNullOrEmpty(RadioIdFilter) && String.IsNullOrEmpty(DescriptionFilter))
            undoFilter();
          else
          {
            undoFilter();
            filter();
          }

          // HotList can become empty here. selectRecord then does nothing, and the buttons bound
          // to ButtonEnablerCMan are disabled below.
          selectRecord(tempSelItem, HotList, dataGrid);

          #region enable/disable all buttons
          if (HotList.Count == 0)
          {
            ButtonEnablerCMan = false;
            
          }
          else
          {
            ButtonEnablerCMan = true;
            
          }
          #endregion
        }
        private void filter()
        {
          string devFilter = DeviceFilter == null ? String.Empty : DeviceFilter.ToLower();
          string IPFilter = IPAddressFilter == null ? String.Empty : IPAddressFilter.ToLower();
          string radioIdFilter = RadioIdFilter == null ? String.Empty : RadioIdFilter.ToLower();
          string descriptionFilter = DescriptionFilter == null ? String.Empty : DescriptionFilter.ToLower();

          foreach (ConnectionDataRecord item in MediumList)
          {
            // The else-if chain stops at the first failing filter, so each record is removed at
            // most once. A null or empty filter is treated as an empty string and always passes.
            if ((item.DeviceName.ToLower().IndexOf(devFilter) == -1) && (!String.IsNullOrEmpty(devFilter))) { HotList.Remove(item); }
            else if ((item.IPAddress.ToString().ToLower().IndexOf(IPFilter) == -1) && (!String.IsNullOrEmpty(IPFilter))) { HotList.Remove(item); }
            else if ((item.RadioId.ToString().ToLower().IndexOf(radioIdFilter) == -1) && (!String.IsNullOrEmpty(radioIdFilter))) { HotList.Remove(item); }
            else if ((item.Description.ToLower().IndexOf(descriptionFilter) == -1) && (!String.IsNullOrEmpty(descriptionFilter))) { HotList.Remove(item); }
          }

          // Only SourceList is re-sorted here. HotList keeps the order of MediumList, which was
          // filled from the sorted SourceList.
          SourceList = SourceList.Sort(i => i.LastUse, SortType.Descendeing);
        }
        /// <summary>
        /// Refills HotList in place with every MediumList record, in MediumList order. When HotList
        /// is null nothing happens, including the re-sort.
        /// </summary>
        private void undoFilter()
        {
          if (HotList != null)
          {
            HotList.Clear();
            foreach (var item in MediumList)
            {
              HotList.Add(item);
            }
            SourceList = SourceList = SourceList.Sort(i => i.LastUse, SortType.Descendeing);
          }
        }

        private void FilterOpenButton_Click(object sender, RoutedEventArgs e) { doOpenFilterCmd(); }

        /// <summary>
        /// Shows the close button and hides the open button by collapsing its column, and then
        /// opens the filter, which loads the saved templates.
        /// </summary>
        private void doOpenFilterCmd()
        {
          columnOpenFilter.Width = new GridLength(0);   //Classic problem with grids and controls - closed control can be clicked.
          columnCloseFilter.Width = new GridLength(1, GridUnitType.Auto);

          // Must come after the width changes. This assignment runs outerIncomeFilter, which
          // refilters the grid and moves focus to it.
          IC = true;
        }

        private void FilterCloseButton_Click(object sender, RoutedEventArgs e) { doCloseFilterCmd(); }

        private void doCloseFilterCmd()
        {
          columnCloseFilter.Width = new GridLength(0);   //Classic problem with grids and controls - closed control can be clicked.
          columnOpenFilter.Width = new GridLength(1, GridUnitType.Auto);

          IC = false;
        }

        #endregion

        #region Search and delete of records
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
          doOkCmd();
        }
        #endregion

        #region Button_clicks

        private void Ok_Btn_Click(object sender, RoutedEventArgs e)
        {
          doOkCmd();
        }

        /// <summary>
        /// Public so a host or the double-click handler can confirm. In firmware update mode a LAN
        /// record of the Ob device is refused with an error message, and the window stays open.
        /// </summary>
        public void doOkCmd()
        {
          if (WorkMode == ChooseDeviceWindowMode.UpdateFirmware &&
              SelItemCMan != null &&
              SelItemCMan.ConnectionType == ConnectionEnum.LAN &&
              SelItemCMan.LanDevice == SwiftLanDevices.Ob)
          {
            MessageBox.ShowMessage(Properties.Resources.txtCanNotUpdateFirmareByLanForOBDevice, Properties.Resources.txtUpdateFirmware, EnumMsgIcons.Error,
              EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            return;
          }
          // An empty HotList closes the window with WindowResult false, so the caller sees no
          // selection.
          if (HotList.Count != 0)
            WindowResult = true;

          // CloseWindow is an extension method on the button; which window it closes depends on
          // that extension.
          ok_Btn.CloseWindow();
        }

        private void HistoryCleaner_Btn_Click(object sender, RoutedEventArgs e)
        {
          doClearHistoryCmd();
        }

        /// <summary>
        /// Works on the whole saved history and not only on the rows the filter shows. If no record
        /// of the current type exists, it only warns. After a Yes answer it keeps only the records
        /// of other types and rebuilds all lists from the shortened history.
        /// </summary>
        private void doClearHistoryCmd()
        {
          if (getRecordsWithConnectionType(ConnectionType).Count == 0)
          {
            MessageBox.ShowMessage(Properties.Resources.txtNoDataToDelete, Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            return;
          }

          bool? mbResult = MessageBox.ShowMessage(ConnectionType == ConnectionEnum.LAN ? Properties.Resources.txtClearHistoryLanQuestion : Properties.Resources.txtClearHistoryOTAPQuestion,
                Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Question, EnumMessageDialogMode.Modal, EnumMsgBtns.YesNo, this).Result;
          if (mbResult == true)
          {
            // The new history is built as a new collection before it is assigned, so the saved
            // history is never modified while it is being enumerated.
            ObservableCollection<ConnectionDataRecord> tempconnection = getRecordsWithOtherConnectionTypes(ConnectionType);
            UserSettings.Current.ConnectionHistory = tempconnection;

            initializeAllLists();

            ButtonEnablerCMan = false;
          }
        }

        /// <summary>
        /// Returns a new collection holding the history records whose type differs from connType.
        /// For any value other than LAN or OTAP the result is empty.
        /// </summary>
        private ObservableCollection<ConnectionDataRecord> getRecordsWithOtherConnectionTypes(ConnectionEnum connType)
        {
          ObservableCollection<ConnectionDataRecord> result = new ObservableCollection<ConnectionDataRecord>();
          switch (connType)
          {
            case ConnectionEnum.LAN:
              foreach (ConnectionDataRecord record in UserSettings.Current.ConnectionHistory)
              {
                if (record.ConnectionType != ConnectionEnum.LAN)
                  result.Add(record);
              }
              break;
            case ConnectionEnum.OTAP:
              foreach (ConnectionDataRecord record in UserSettings.Current.ConnectionHistory)
              {
                if (record.ConnectionType != ConnectionEnum.OTAP)
                  result.Add(record);
              }
              break;
          }
          return result;
        }

        /// <summary>
        /// Returns a new collection of the history records of exactly connType. For any value other
        /// than LAN or OTAP the result is empty, and doClearHistoryCmd then treats that as nothing
        /// to delete.
        /// </summary>
        private ObservableCollection<ConnectionDataRecord> getRecordsWithConnectionType(ConnectionEnum connType)
        {
          ObservableCollection<ConnectionDataRecord> result = new ObservableCollection<ConnectionDataRecord>();
          switch (connType)
          {
            case ConnectionEnum.LAN:
              foreach (ConnectionDataRecord record in UserSettings.Current.ConnectionHistory)
              {
                if (record.ConnectionType == ConnectionEnum.LAN)
                  result.Add(record);
              }
              break;
            case ConnectionEnum.OTAP:
              foreach (ConnectionDataRecord record in UserSettings.Current.ConnectionHistory)
              {
                if (record.ConnectionType == ConnectionEnum.OTAP)
                  result.Add(record);
              }
              break;
          }
          return result;
        }
        #endregion

        #region DataGrid event handlers
        /// <summary>
        /// Delete removes the selected record only when no cell is being edited and a row is
        /// selected. The neighbour row is looked up before deletion, so the grid can scroll to it
        /// after the lists have been rebuilt.
        /// </summary>
        private void DG_PreviewKeyDown(object sender, KeyEventArgs e)
        {
          DataGrid dg = (DataGrid)sender;
          if (e.Key == Key.Delete && !m_isDataGridInEditingMode && dg.SelectedItem != null)
          {
            ConnectionDataRecord dependentRecord = (ConnectionDataRecord)DataGridHelper.GetNeighbourRecord(dg);
            deleteOneRecord(dg.SelectedItem);
            DataGridHelper.ScrollTo(dg, dependentRecord);
          }
        }

        /// <summary>
        /// Asks for confirmation with a text built from the record's type pattern, device name and
        /// IP address, plus its description when it has one. The record is matched in the saved
        /// history by reference, so a record that is equal but a different object is not removed.
        /// </summary>
        private void deleteOneRecord(object record)
        {
          bool? mbResult = MessageBox.ShowMessage(String.Format(Properties.Resources.txtDeleteSmth,
            (String.Format(((ConnectionDataRecord)record).ConnectionType == ConnectionEnum.LAN ? Properties.Resources.txtLanRecordPattern : Properties.Resources.txtOtapRecordPattern,
            ((ConnectionDataRecord)record).DeviceName, ((ConnectionDataRecord)record).IPAddress.ToString()) +
            (String.IsNullOrEmpty(((ConnectionDataRecord)record).Description) ? String.Empty : " - " + Properties.Resources.aboutProgram_Description + " - " + ((ConnectionDataRecord)record).Description) + "?")),
            Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Question, EnumMessageDialogMode.Modal, EnumMsgBtns.YesNo, this).Result;
          if (mbResult == true)
          {

            // The method returns right after Remove. Continuing the foreach over the collection
            // just modified would make the enumerator throw an InvalidOperationException.
            foreach (ConnectionDataRecord item in UserSettings.Current.ConnectionHistory)
              if ((object)item == record)
              {
                MessageBox.ShowMessage(Properties.Resources.txtDeleteSelectedElementAcknowledgment, Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Information, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);

                UserSettings.Current.ConnectionHistory.Remove(item);
                // Rebuilds SourceList, MediumList and HotList as new collections from the changed
                // history and re-applies the saved filter state.
                initializeAllLists();
                return;
              }
          }


        }
        #endregion

        #region less important handles
        private void Cancel_Btn_Click(object sender, RoutedEventArgs e)
        {
          doCancelCmd();
        }

        /// <summary>
        /// Closes the window without setting WindowResult, so it stays false.
        /// </summary>
        public void doCancelCmd()
        {
          cancel_Btn.CloseWindow();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occures when property has been changed
        /// </summary>
        /// <param name="propertyName">Property name that was changed</param>
        protected void onPropertyChanged(string propertyName)
        {
          // The handler is copied to a local first, so a subscriber removed between the null check
          // and the call cannot cause a NullReferenceException.
          var handler = PropertyChanged;
          if (handler != null)
            handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Window-closing hook. It always allows closing, after saving the filter templates and
        /// ensuring a row is selected.
        /// </summary>
        public bool AllowClose()
        {
          filterSaver();
          return true;
        }

        /// <summary>
        /// Saves the current filter strings as templates for UserSettings.Current.ConnectionType,
        /// but only when at least one of them is non-empty. When all of them are empty, the stored
        /// templates are kept, for example those saved by outerIncomeFilter when the panel closed.
        /// </summary>
        private void filterSaver()
        {
          #region save filter template
          if (!String.IsNullOrEmpty(DeviceFilter) || !String.IsNullOrEmpty(IPAddressFilter) || !String.IsNullOrEmpty(RadioIdFilter) || !String.IsNullOrEmpty(DescriptionFilter))
          {
            switch (UserSettings.Current.ConnectionType)
            {
              case ConnectionEnum.LAN:
                UserSettings.Current.IpFilterLan.DeviceFilterTemplate = DeviceFilter;
                UserSettings.Current.IpFilterLan.IpAddressFilterTemplate = IPAddressFilter;
                UserSettings.Current.IpFilterLan.RadioIdFilterTemplate = RadioIdFilter;
                UserSettings.Current.IpFilterLan.DescriptionFilterTemplate = DescriptionFilter;

                UserSettings.Current.IpFilterLan.FilterConType = ConnectionEnum.LAN;
                break;
              case ConnectionEnum.OTAP:
                UserSettings.Current.IpFilterOtap.DeviceFilterTemplate = DeviceFilter;
                UserSettings.Current.IpFilterOtap.IpAddressFilterTemplate = IPAddressFilter;
                UserSettings.Current.IpFilterOtap.RadioIdFilterTemplate = RadioIdFilter;
                UserSettings.Current.IpFilterOtap.DescriptionFilterTemplate = DescriptionFilter;

                UserSettings.Current.IpFilterLan.FilterConType = ConnectionEnum.OTAP;
                break;
            }
          }
          #endregion

          // Guarantees a selection on close when there are rows, so a caller reading SelItemCMan
          // after closing gets the first visible record rather than null.
          if (SelItemCMan == null)
          { 
            if (HotList.Count != 0)
              SelItemCMan = HotList[0];  
          }
        }
        #endregion

        /// <summary>
        /// Does nothing on an empty collection. Otherwise it scrolls to the first item that
        /// ConnectionDataRecord.IsEqual matches with record, or to index 0 when there is no match,
        /// which includes a null record.
        /// </summary>
        private void selectRecord(ConnectionDataRecord record, ObservableCollection<ConnectionDataRecord> collection, DataGrid dataGrid)
        {
          if (collection.Count != 0)
          {
            foreach (ConnectionDataRecord item in collection)
            {
              if (ConnectionDataRecord.IsEqual(item, record))
              {
                DataGridHelper.ScrollTo(dataGrid, item);
                return;
              }
            }
            DataGridHelper.ScrollTo(dataGrid, 0);
          }
        }

        /// <summary>
        /// Reloads everything from UserSettings.Current: first the connection type, then SourceList
        /// from the full history, then MediumList and HotList from the records of that type, in
        /// SourceList order. It finishes by restoring the filter panel state. isStartIni true
        /// reuses existing lists; false creates new ones, so bindings to HotList receive a fresh
        /// collection.
        /// </summary>
        private void initializeAllLists(bool isStartIni = false)
        {
          // Every later step compares against ConnectionType, which returns this field, so the
          // field must be set before the lists are filled.
          m_connectionType = UserSettings.Current.ConnectionType;

          if (SourceList == null) SourceList = new ObservableCollection<ConnectionDataRecord>();
          SourceList.Clear();
          foreach (var item in UserSettings.Current.ConnectionHistory)
          {
            SourceList.Add(item);
          }
          SourceList = SourceList.Sort(i => i.LastUse, SortType.Descendeing);

          // Fresh collections are needed here: on a rebuild the old MediumList and HotList still
          // contain the previous records, and adding to them would duplicate every row.
          if (!isStartIni)
          {
            MediumList = new ObservableCollection<ConnectionDataRecord>();
            HotList = new ObservableCollection<ConnectionDataRecord>();
          }
          else
          {
            MediumList = MediumList == null ? new ObservableCollection<ConnectionDataRecord>() : MediumList;
            HotList = HotList == null ? new ObservableCollection<ConnectionDataRecord>() : HotList;
          }



          // Example: a history of three LAN records and two OTAP records, with a LAN setting, puts
          // the three LAN records into both MediumList and HotList, newest LastUse first.
          foreach (var item in SourceList)
          {
            if (item.ConnectionType == ConnectionType)
            {
              MediumList.Add(item);
              HotList.Add(item);
            }
          }

          // This only enables. If HotList is empty, the flag keeps its previous value, or the
          // false set by doClearHistoryCmd after this call.
          if (HotList.Count != 0) ButtonEnablerCMan = true;

          if (m_connectionType == ConnectionEnum.LAN)
          {
            // When the filter is marked as used, IC is set to true, which loads the templates if
            // it was false. commonMethod is also called directly, because IC may already be true
            // and then its callback does not run. When it is not used, IC goes to true and then to
            // false, which runs the closing branch: templates are stored, filters are emptied and
            // IsUsed ends as false.
            if (UserSettings.Current.IpFilterLan.IsUsed) { IC = true; commonMethod(); }
            else { IC = true; IC = false; }
          }
          else
          {
            if (UserSettings.Current.IpFilterOtap.IsUsed) { IC = true; commonMethod(); }
            else { IC = true; IC = false; }
          }
        }

        #region DataGrid editing mode

        /// <summary>
        /// The three editing handlers maintain m_isDataGridInEditingMode. Only a begun edit sets
        /// it, and either the cell or the row edit ending clears it.
        /// </summary>
        private void DG_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
          m_isDataGridInEditingMode = true;
        }

        private void DG_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
          m_isDataGridInEditingMode = false;
        }

        private void DG_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
          m_isDataGridInEditingMode = false;
        }

        /// <summary>
        /// Read only by DG_PreviewKeyDown. While it is true, Delete belongs to the cell editor and
        /// does not delete a record.
        /// </summary>
        private bool m_isDataGridInEditingMode = false;

        #endregion

    }
}
