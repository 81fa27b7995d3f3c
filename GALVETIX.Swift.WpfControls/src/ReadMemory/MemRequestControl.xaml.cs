/*
 * Reads stored voice-call records from a connected device for a chosen period, groups them into
 * sessions in a data grid, and downloads, plays or saves the audio of the selected rows.
 * BtnGetSessions_Click checks the period and starts a background thread running
 * readMemorySessions. The device reports progress through m_progress, whose callback copies newly
 * read calls into a pending list under m_locker and then appends them as rows on the dispatcher.
 * When reading ends, fillOriginalSessionsList links continuous calls into numbered sessions, and
 * finalizeReadSessionsUI rebuilds the grid from them. Play, Save and Download gather the selected
 * rows' records and download them on the thread pool; a polling worker waits for IsActive to
 * become true again before building a .tna file. The flags m_readSessionsInProc and
 * m_readVoiceDataInProc decide when the device is disconnected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GALVETIX.Audio;
using GALVETIX.Common;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Lock;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Audio.Info;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.WpfControls.Controls;
using GALVETIX.Swift.WpfControls.DatetimeControl;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;
using MessageBox = GALVETIX.Common.Base.MessageBox;

namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    /// <summary>
    /// Interaction logic for MemRequestControl.xaml
    /// </summary>
    public partial class MemRequestControl : UserControl, INotifyPropertyChanged
    {
        #region Constructor
        /// <summary>
        /// Gives the bound properties their starting values. The temp folder is not created here;
        /// MemRequestControl_Loaded creates it once the control is loaded.
        /// </summary>
        public MemRequestControl()
        {
            RefreshCounter = 0;
            // m_progress is readonly, so it must be created in the constructor. It wraps
            // ProgressChanged, the callback handed to the device's session reader.
            m_progress = new SwiftProgress(ProgressChanged);
            InitializeComponent();
            DownloadButtonText = Properties.Resources.txtDownload;

            IsActive = true;
            ShowCancel = false;
            IsVisibleSessionsGrid = false;

            // The collection is created only when it is still null, so a collection assigned
            // during InitializeComponent is kept rather than replaced.
            if (SessionsList == null)
                SessionsList = new ObservableCollection<SuperSessionWrapper>();

            Loaded += MemRequestControl_Loaded;
        }
        #endregion

        #region Init
        /// <summary>
        /// Only the first call, made while m_currentDevice is still null, stores the device and
        /// sets up the period controls. Later calls update only ConnectionEnum. The local period is
        /// always LastDay, so the chain below ends by checking radioBtnDay.
        /// </summary>
        public void Init(SwiftDevice currentDevice, int connectionEnum)
        {
            // allowStart reads ConnectionEnum to pick its duration threshold for the long-transfer
            // question.
            ConnectionEnum = connectionEnum;
            if (m_currentDevice == null)
            {
                EnumPeriod period = EnumPeriod.LastDay;
                m_currentDevice = currentDevice;

                if (period == EnumPeriod.LastDay)
                    radioBtnDay.IsChecked = true;
                else if (period == EnumPeriod.LastWeek)
                    radioBtnWeek.IsChecked = true;
                else if (period == EnumPeriod.LastMonth)
                    radioBtnMonth.IsChecked = true;
                else if (period == EnumPeriod.Period)
                    radioBtnPeriod.IsChecked = true;
                else
                    radioBtnDay.IsChecked = true;

                // The default custom period covers the whole of today in local time, from 00:00:00
                // to 23:59:59.
                DateTime today = DateTime.Today;
                FromDate.ValueDateTime = today;
                ToDate.ValueDateTime = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59, DateTimeKind.Local);
            }
        }
        #endregion

        #region MemRequestControl_Loaded
        /// <summary>
        /// Loaded can fire more than once, so the empty-string check makes sure one temp folder is
        /// created per control instance. The folder name includes the time, a process-wide counter
        /// and a random number, and the folder is registered with CommonData.FolderForDeleteAdd.
        /// Without a device or connection, the whole control is disabled.
        /// </summary>
        private void MemRequestControl_Loaded(object sender, RoutedEventArgs e)
        {
            FromDate.CalendarButton = BtnFrom;
            ToDate.CalendarButton = BtnTo;
            if (string.IsNullOrEmpty(m_tempFolder))
            {
                var folderName = string.Format("TempCpsVoiceRecording_{0}", getUniqName(DateTime.Now));
                m_tempFolder = Path.Combine(Path.GetTempPath(), folderName);
                createTempFolder();
                CommonData.FolderForDeleteAdd(m_tempFolder);
            }

            if (m_currentDevice == null || m_currentDevice.Connection == null)
                IsActive = false;
        }
        #endregion

        #region createTempFolder
        /// <summary>
        /// Called before every play, download and session read, because the folder may be gone
        /// since Loaded. It creates the folder and sets access rights only when the folder is
        /// missing.
        /// </summary>
        private void createTempFolder()
        {
            if (!Directory.Exists(m_tempFolder))
            {
                Directory.CreateDirectory(m_tempFolder);
                FileHelper.SetFolderFullAccessRights(m_tempFolder);
            }
        }
        #endregion
        #region SessionsList Property
        /// <summary>
        /// Holds the grid rows: one group row per session, plus the child rows of expanded groups.
        /// Children are appended at the end, so their place in the grid comes from each wrapper's
        /// Sort value.
        /// </summary>
        public static readonly DependencyProperty SessionsListProperty = DependencyProperty.Register(
            "SessionsList", typeof(ObservableCollection<SuperSessionWrapper>), typeof(MemRequestControl));

        public ObservableCollection<SuperSessionWrapper> SessionsList
        {
            get { return (ObservableCollection<SuperSessionWrapper>)GetValue(SessionsListProperty); }
            set { SetValue(SessionsListProperty, value); }
        }
        #endregion

        #region IsActive Property 
        /// <summary>
        /// The setter also copies the value into m_isActiveSimple. A dependency property can only
        /// be read on the UI thread, while the thread-pool workers in PlayBtnExecute and
        /// SaveBtn_Click need to poll this state.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof(bool), typeof(MemRequestControl));

        /// <summary>
        /// Plain copy of IsActive that background loops can read. It is written only through the
        /// IsActive setter.
        /// </summary>
        private bool m_isActiveSimple = true;

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set
            {
                m_isActiveSimple = value;
                SetValue(IsActiveProperty, value);
                onPropertyChanged("IsActive");
            }
        }
        #endregion

        #region ShowCancel Property 
        /// <summary>
        /// True while a bulk record download runs. Cancel_Click and the end of download set it back
        /// to false.
        /// </summary>
        public static readonly DependencyProperty ShowCancelProperty = DependencyProperty.Register(
            "ShowCancel", typeof(bool), typeof(MemRequestControl));

        public bool ShowCancel
        {
            get { return (bool)GetValue(ShowCancelProperty); }
            set
            {
                SetValue(ShowCancelProperty, value);
                onPropertyChanged("ShowCancel");
            }
        }
        #endregion

        #region DownloadButtonText Property
        public static readonly DependencyProperty DownloadButtonTextProperty = DependencyProperty.Register(
            "DownloadButtonText", typeof(string), typeof(MemRequestControl));

        public string DownloadButtonText
        {
            get { return (string)GetValue(DownloadButtonTextProperty); }
            set
            {
                SetValue(DownloadButtonTextProperty, value);
                onPropertyChanged("DownloadButtonText");
            }
        }
        #endregion

        #region RefreshCounter Property 
        /// <summary>
        /// The number itself carries no meaning; each increment raises PropertyChanged for bindings
        /// that watch it. It must be set on the UI thread, so background code increments it through
        /// the Dispatcher.
        /// </summary>
        public static readonly DependencyProperty RefreshCounterProperty = DependencyProperty.Register(
            "RefreshCounter", typeof(int), typeof(MemRequestControl));

        public int RefreshCounter
        {
            get { return (int)GetValue(RefreshCounterProperty); }
            set
            {
                SetValue(RefreshCounterProperty, value);
                onPropertyChanged("RefreshCounter");
            }
        }
        #endregion

        #region IsVisibleSessionsGrid Property
        public static readonly DependencyProperty IsVisibleSessionsGridProperty = DependencyProperty.Register(
            "IsVisibleSessionsGrid", typeof(bool), typeof(MemRequestControl));

        public bool IsVisibleSessionsGrid
        {
            get { return (bool)GetValue(IsVisibleSessionsGridProperty); }
            set { SetValue(IsVisibleSessionsGridProperty, value); }
        }
        #endregion

        #region VisibleLoadingSessions Property
        /// <summary>
        /// Plain notifying property, not a dependency property. It is true from
        /// BtnGetSessions_Click until finalizeReadSessionsUI.
        /// </summary>
        public bool VisibleLoadingSessions
        {
            get { return m_visibleLoadingSessions; }
            set
            {
                m_visibleLoadingSessions = value;
                onPropertyChanged("VisibleLoadingSessions");
            }
        }
        #endregion

        #region SessionsCount Property
        /// <summary>
        /// The flag stops re-entry. If a PropertyChanged handler assigns SessionsCount again, the
        /// new value is stored but no second notification is raised. The finally block restores the
        /// flag even if a handler throws.
        /// </summary>
        private bool m_allowSessionsCountPropertyChanged = true;
        private string m_sessionsCount = "0";

        public string SessionsCount
        {
            get { return m_sessionsCount; }
            set
            {
                m_sessionsCount = value;
                if (m_allowSessionsCountPropertyChanged)
                {
                    try
                    {
                        m_allowSessionsCountPropertyChanged = false;
                        onPropertyChanged("SessionsCount");
                    }
                    finally
                    {
                        m_allowSessionsCountPropertyChanged = true;
                    }
                }
            }
        }
        #endregion
        #region CallsCount Property
        /// <summary>
        /// Same re-entry guard as SessionsCount, applied to the flat call count.
        /// </summary>
        private bool m_allowCallsCountPropertyChanged = true;
        private string m_callsCount = "0";

        public string CallsCount
        {
            get { return m_callsCount; }
            set
            {
                m_callsCount = value;
                if (m_allowCallsCountPropertyChanged)
                {
                    try
                    {
                        m_allowCallsCountPropertyChanged = false;
                        onPropertyChanged("CallsCount");
                    }
                    finally
                    {
                        m_allowCallsCountPropertyChanged = true;
                    }
                }
            }
        }
        #endregion

        #region ConnectionEnum Property
        /// <summary>
        /// Set by Init. The value 2 lowers allowStart's long-transfer threshold from 600 to 180
        /// seconds.
        /// </summary>
        private int ConnectionEnum { get; set; }
        #endregion

        #region onPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event on the calling thread. The dependency-property setters that call it
        /// already require the UI thread.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Static, so all instances share it. Both file-name builders increment it, which keeps
        /// getUniqName results apart across controls in one process.
        /// </summary>
        static int m_fileUniqCounter = 0;
        static Random m_rand = new System.Random();

        /// <summary>
        /// Filled by the device's ReadAudioSessions on the reader thread. While reading runs,
        /// addNewSessionsToInternalList copies it under m_locker; afterwards
        /// fillOriginalSessionsList turns it into the flat wrapper list.
        /// </summary>
        private List<AudioCall> m_readSessionsResult = new List<AudioCall>();
        private string m_tempFolder = string.Empty;
        private string m_lastSaveFolder = string.Empty;
        /// <summary>
        /// Holds the "TickNumber=..." key of the row selected while sessions were still loading.
        /// fillUISessionsList uses it to scroll back to that row after rebuilding the grid.
        /// </summary>
        private string m_lastSelectedRecordKey = string.Empty;

        /// <summary>
        /// Period passed to the reader. BtnGetSessions_Click sets it just before the reader thread
        /// starts.
        /// </summary>
        private DateTime m_startDate = DateTime.MinValue;
        private DateTime m_endDate = DateTime.MinValue;

        SwiftDevice m_currentDevice;
        /// <summary>
        /// This flag and m_readVoiceDataInProc are both checked by finalizeDevice. The device is
        /// disconnected only when neither a session read nor a voice download is running.
        /// </summary>
        private bool m_readSessionsInProc;
        private bool m_readVoiceDataInProc;
        private readonly SwiftProgress m_progress;

        #region The code of the ability to refresh screen by the interval in the 50 ms
        /// <summary>
        /// True from BtnGetSessions_Click until the reader returns. While it is set, progress
        /// callbacks stream rows into the grid and selection changes are remembered.
        /// </summary>
        private bool m_loadSessionsInProgress;
        /// <summary>
        /// Running Sort value for rows streamed during loading, so later rows get higher values.
        /// </summary>
        private double m_tmpSort;
        private Thread m_readMemorySessionsThread;
        /// <summary>
        /// Captured on the reader thread and rethrown on the UI thread by finalizeReadSessionsUI.
        /// </summary>
        private Exception m_readMemException;
        private bool m_visibleLoadingSessions;
        /// <summary>
        /// Checked by download between records, so a record already being read still completes.
        /// </summary>
        private bool m_needCancel;
        /// <summary>
        /// Set by BtnGetSessionsCancel_Click. Reading errors are then not recorded, and the "no
        /// sessions found" message is skipped.
        /// </summary>
        private bool m_isCancelled;


        /// <summary>
        /// Each progress callback rescans the whole result list, so this list of keys makes sure
        /// each call is queued only once.
        /// </summary>
        private List<string> m_loadedRecordsKey = new List<string>();
        /// <summary>
        /// Calls copied on the reader thread that wait for the UI thread to turn them into rows.
        /// Access is guarded by m_locker.
        /// </summary>
        private List<AudioCall> m_internalSessionsAppendix = new List<AudioCall>();
        #endregion

        #region btnPlay_Click, btnSave_Click, btnDownload_Click

        /// <summary>
        /// Kept in a field rather than passed along, so prepareTnaAndPlay can run PlayBtnExecute
        /// again for its single retry.
        /// </summary>
        private List<SessionRecordWrapper> m_playList;

        #region PlayBtn_Click
        /// <summary>
        /// Resetting the error counter allows one automatic retry per click.
        /// </summary>
        private void PlayBtn_Click(object sender, RoutedEventArgs e)
        {
            m_playErrCounter = 0;
            m_playList = getSelectedRecords();
            PlayBtnExecute();
        }
        #endregion
        #region PlayBtnExecute
        private int m_playErrCounter;
        /// <summary>
        /// Plays a single record directly when its .tna file already exists. Otherwise it disables
        /// the control, starts the bulk download and queues a worker. The worker polls
        /// m_isActiveSimple every 10 ms until download's finally sets IsActive back to true, then
        /// runs prepareTnaAndPlay on the UI thread. IsActive is set false before the worker is
        /// queued, so the poll loop cannot exit at once.
        /// </summary>
        private void PlayBtnExecute()
        {
            if (!allowStart(m_playList))
                return;
            
            createTempFolder();

            // The worker captures this local, so a later click that replaces m_playList does not
            // change the list this run plays.
            var playList = m_playList;
            if (playList.Count == 1 && File.Exists(playList[0].VoiceFileNameTna))
            {
                CommonData.PlayAudioFile(playList[0].VoiceFileNameTna, this);
                Refresh();
                return;
            }

            if (playList.Count <= 0)
            {
                Refresh();
                return;
            }

            IsActive = false;
            startBulkDownload(playList);

            ThreadPool.QueueUserWorkItem(
                o =>
                {
                    var playlist2 = playList;
                    while (!m_isActiveSimple)
                        Thread.Sleep(10);

                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { prepareTnaAndPlay(playlist2); }));
                });

            // Refresh returns at once and bumps RefreshCounter about 50 ms later.
            Refresh();
        }
        #endregion
        #region prepareTnaAndPlay
        /// <summary>
        /// Runs on the UI thread after the download finishes. It sorts the records with
        /// AudioHelper.SortChannelList and names the output after the last record's date in that
        /// order. If any record carries an error, the first such case per click runs PlayBtnExecute
        /// once more, which downloads again any record whose files do not load. A second error is
        /// ignored and playback is built from whatever files exist. Example: counter 0, error → 1 →
        /// retry; retry error → 2 → play.
        /// </summary>
        private void prepareTnaAndPlay(List<SessionRecordWrapper> datalist)
        {
            AudioHelper.SortChannelList(datalist);
            int i = datalist.Count - 1;
            // getSoftUniqName depends only on the date to the second, so an older file with the
            // same name can exist. That is why the existing file is deleted before writing.
            string fileName = getSoftUniqName(datalist[i].CallDateNotNull);

            fileName = Path.Combine(m_tempFolder, fileName);
            if (File.Exists(fileName))
                File.Delete(fileName);

            #region check error in files
            bool wasError = false;
            foreach (var item in datalist)
            {
                if (item.ExceptionValue != null)
                {
                    wasError = true;
                    break;
                }
            }

            if (wasError)
                m_playErrCounter++;

            if (wasError && m_playErrCounter == 1)
            {
                PlayBtnExecute();
                return;
            }
            #endregion

            // Writes the sorted records into this one temp .tna file, then hands it to the player.
            AudioHelper.SaveTnaAudio(datalist, fileName);
            CommonData.PlayAudioFile(fileName, this);
        }
        #endregion
        #region SaveBtn_Click
        /// <summary>
        /// Same flow as PlayBtnExecute, but the waiting worker calls saveRecords instead of
        /// playing. A single already converted record goes straight to the save dialog.
        /// </summary>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            var datalist = getSelectedRecords();
            if (!allowStart(datalist))
                return;

            if (datalist.Count == 1 && File.Exists(datalist[0].VoiceFileNameTna))
            {
                saveRecords(datalist);
                Refresh();
                return;
            }

            if (datalist.Count <= 0)
            {
                Refresh();
                return;
            }

            IsActive = false;
            startBulkDownload(datalist);
            ThreadPool.QueueUserWorkItem(
                o =>
                {
                    var datalist2 = datalist;
                    while (!m_isActiveSimple)
                        Thread.Sleep(10);

                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { saveRecords(datalist2); }));
                });

            Refresh();
        }
        #endregion
        #region saveRecords
        /// <summary>
        /// Runs on the UI thread, either directly or after a bulk download, and re-enables the
        /// control first. At least one record must have its original voice file on disk. The dialog
        /// opens in the last folder saved to by this instance, or else in a folder found by walking
        /// up from the current directory.
        /// </summary>
        private void saveRecords(List<SessionRecordWrapper> datalist)
        {
            IsActive = true;
            #region check
            int filesCounter = 0;
            foreach (var item in datalist)
            {
                if (File.Exists(item.VoiceFileNameOriginal))
                    filesCounter++;
            }

            if (filesCounter < 1)
            {
                MessageBox.ShowMessage("Voice data aren't found.", "Voice Recording",
                    EnumMsgIcons.Information, EnumMessageDialogMode.Local, EnumMsgBtns.OK, this);
                return;
            }
            #endregion

            var initialDirectory = m_lastSaveFolder;
            if (string.IsNullOrEmpty(initialDirectory))
            {
                initialDirectory = Environment.CurrentDirectory;
                // Climbs parent folders while the path is longer than 4 characters. Example:
                // "C:\App\bin" → "C:\App" → "C:\", which has length 3 and ends the loop. Root
                // paths have no parent, and the resulting exception also ends the loop.
                while (initialDirectory.Length > 4)
                {
                    try
                    {
                        var parentDir = Directory.GetParent(initialDirectory).FullName;
                        if (parentDir != initialDirectory && Directory.Exists(parentDir))
                            initialDirectory = parentDir;
                        else
                            break;
                    }
                    catch
                    {
                        break;
                    }
                }
            }


            // Sorting decides which record is last, and that record's date becomes the suggested
            // file name.
            AudioHelper.SortChannelList(datalist);
            int i = datalist.Count - 1;
            var sfd = new GALVETIX.Swift.WpfControls.Controls.SaveFileDialogCustom();
            sfd.FileName = getSoftUniqName(datalist[i].CallDateNotNull);
            sfd.InitialDirectory = initialDirectory;
            sfd.Filter = "RalreNex audio files (*.tna)|*.tna|All files (*.*)|*.*";
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;

            var parentWindow = WpfHelper.GetParentWindow(this);
            var repRes = sfd.ShowDialog(parentWindow);
            // ShowDialog returns a nullable bool. Only a confirmed dialog with a non-blank name
            // writes the file.
            if (repRes != null && repRes.Value && !string.IsNullOrWhiteSpace(sfd.FileName))
            {
                var fileName2 = sfd.FileName.Trim();

                // Remembered only in this instance, as the next save's starting folder.
                m_lastSaveFolder = Path.GetDirectoryName(fileName2);

                AudioHelper.SaveTnaAudio(datalist, fileName2);
                FileHelper.SetFileFullAccessRights(fileName2);
            }
        }
        #endregion

        #region DownloadBtn_Click
        /// <summary>
        /// Only fills the temp folder with each record's files. It neither plays nor saves, and,
        /// unlike Play and Save, it does not set IsActive itself before the download starts.
        /// </summary>
        private void DownloadBtn_Click(object sender, RoutedEventArgs e)
        {
            createTempFolder();
            var datalist = getSelectedRecords();
            if (!allowStart(datalist))
                return;

            startBulkDownload(datalist);
            Refresh();
        }
        #endregion

        #region countTotalDuration
        /// <summary>
        /// Return duration in seconds
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private static int countTotalDuration(List<SessionRecordWrapper> dataList)
        {
            if (dataList == null || dataList.Count < 1)
                return 0;

            var res = 0;
            foreach (SessionRecordWrapper item in dataList)
            {
                // Fractional seconds are cut off for each record, so two records of 2.9 s add up
                // to 4, not 5.
                res = res + (int)item.Duration.TimespanValue.TotalSeconds;
            }

            return res;
        }
        #endregion
        #region allowStart
        /// <summary>
        /// Returns false for a null or empty list, and true without asking when the total stays
        /// under the threshold. Above 180 s with ConnectionEnum 2, or above 600 s in any case, the
        /// user is asked Yes/No if any record still lacks files. Example: four 50 s records make
        /// 200 s; with connection 2 and one record not yet downloaded, the question is shown.
        /// </summary>
        private bool allowStart(List<SessionRecordWrapper> dataList)
        {
            if (dataList == null || dataList.Count < 1)
                return false;

            int totalDuration = countTotalDuration(dataList);
            var asResult = false;
            if (ConnectionEnum == 2 && totalDuration > 180) // 3 min for USB
                asResult = true;

            if (totalDuration > 600) // 10 min
                asResult = true;

            if (asResult)
            {
                var allFilesExists = true;
                foreach (var item in dataList)
                {
                    if (!item.AllFilesExists)
                    {
                        allFilesExists = false;
                        break;
                    }
                }
                if (!allFilesExists)
                {
                    var futureRes = MessageBox.ShowMessage(
                        Properties.Resources.txtLongTransferToComputer_DoYouWantContinueQ,
                        Properties.Resources.txtDownloadVoiceSessionsTitle,
                        EnumMsgIcons.Question, EnumMessageDialogMode.Local,
                        EnumMsgBtns.YesNo, this);

                    // The user's Yes or No becomes the result.
                    return futureRes.Result.Value;
                }
            }
            return true;
        }
        #endregion
        #region startBulkDownload
        /// <summary>
        /// Clears m_needCancel, so a cancel from an earlier run does not stop this one. The
        /// download runs on the thread pool. An empty list only re-enables the controls.
        /// </summary>
        private void startBulkDownload(List<SessionRecordWrapper> datalist)
        {
            if (datalist.Count > 0)
            {
                m_needCancel = false;
                IsActive = false;
                ShowCancel = true;
                ThreadPool.QueueUserWorkItem(delegate(object o) { download(datalist); });
            }
            else
            {
                IsActive = true;
                ShowCancel = false;
            }
        }
        #endregion

        #region getSelectedRecords
        /// <summary>
        /// Flattens the selection: every record of each selected row's SessionsList is added, in
        /// grid selection order.
        /// </summary>
        private List<SessionRecordWrapper> getSelectedRecords()
        {
            var data = new List<SessionRecordWrapper>();

            foreach (var item in dataGrid.SelectedItems)
            {
                var superSession = item as SuperSessionWrapper;
                if (superSession != null)
                    data.AddRange(superSession.SessionsList);
            }

            return data;
        }
        #endregion
        #region getUniqName
        /// <summary>
        /// The name holds a four-digit year; two-digit month, day, hour and minute; unpadded
        /// seconds and milliseconds; the shared counter; and a random number from 10 to 9998. Parts
        /// are joined by "-", "_", "__" and "z". A null date falls back to DateTime.MinValue.
        /// </summary>
        private static string getUniqName(DateTime? datetime)
        {
            DateTime date = DateTime.MinValue;
            if (datetime != null)
                date = datetime.Value;

            m_fileUniqCounter++;
            return string.Format("{0}-{1}-{2}_{3}-{4}__{5}z{6}z{7}z{8}",
                date.Year.ToString("D4"),
                date.Month.ToString("D2"),
                date.Day.ToString("D2"),
                date.Hour.ToString("D2"),
                date.Minute.ToString("D2"),
                date.Second, date.Millisecond,
                m_fileUniqCounter, m_rand.Next(10, 9999));
        }

        /// <summary>
        /// Builds "Audio" plus year-month-day_hour-minute-second and ".tna" from the date alone.
        /// Two calls for the same second therefore return the same name.
        /// </summary>
        private static string getSoftUniqName(DateTime? datetime)
        {
            DateTime date = DateTime.MinValue;
            if (datetime != null)
                date = datetime.Value;

            m_fileUniqCounter++;
            return string.Format("Audio{0}-{1}-{2}_{3}-{4}-{5}.tna",
                date.Year.ToString("D4"),
                date.Month.ToString("D2"),
                date.Day.ToString("D2"),
                date.Hour.ToString("D2"),
                date.Minute.ToString("D2"),
                date.Second.ToString("D2"));
        }
        #endregion
        #region playRecord
        /// <summary>
        /// Re-enables the control, then plays a lone converted record directly or writes the sorted
        /// records to a temp .tna and plays it. Unlike prepareTnaAndPlay, it neither deletes an
        /// existing file nor retries.
        /// </summary>
        private void playRecord(List<SessionRecordWrapper> data)
        {
            IsActive = true;
            if (data.Count == 1 && File.Exists(data[0].VoiceFileNameTna))
            {
                CommonData.PlayAudioFile(data[0].VoiceFileNameTna, this);
                return;
            }

            AudioHelper.SortChannelList(data);

            int i = data.Count - 1;
            string fileName = getSoftUniqName(data[i].CallDateNotNull);
            fileName = Path.Combine(m_tempFolder, fileName);

            AudioHelper.SaveTnaAudio(data, fileName);
            CommonData.PlayAudioFile(fileName, this);
        }
        #endregion
        #endregion
        #region Progress ViewModel
        #region ProgressChanged
        /// <summary>
        /// Called by the device reader on the thread that reports progress. New calls are copied
        /// there under the lock, then the UI work is queued with BeginInvoke, so the reader does
        /// not wait for the UI thread.
        /// </summary>
        private void ProgressChanged(SwiftProgressEventArgs obj)
        {
            addNewSessionsToInternalList();
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<SwiftProgressEventArgs>(ProgressChangedInvoke), obj);
        }
        #endregion
        #region ProgressChangedInvoke
        /// <summary>
        /// Runs on the UI thread. It appends pending rows and sets the progress bar's Maximum only
        /// when the reported maximum changes.
        /// </summary>
        private void ProgressChangedInvoke(SwiftProgressEventArgs swiftProgressEventArgs)
        {
            addNewSessionsToUI();

            if (progressBar.Maximum != swiftProgressEventArgs.ProgressMax)
                progressBar.Maximum = swiftProgressEventArgs.ProgressMax;
            progressBar.Value = swiftProgressEventArgs.Progress;
            RefreshCounter++;
        }
        #endregion
        #region addNewSessionsToInternalList
        /// <summary>
        /// Copies calls by index under the lock; the extra bound check skips indices if the list
        /// got shorter after its count was taken. Each call is queued once, keyed by TickNumber.
        /// Example: the first callback sees 3 calls and queues 3; the next sees 5 and queues only
        /// the 2 new ones.
        /// </summary>
        private void addNewSessionsToInternalList()
        {
            if (m_loadSessionsInProgress)
            {
                using (LockManager.Lock(m_locker))
                {
                    var internalList = new List<AudioCall>();
                    var count = m_readSessionsResult.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (i < m_readSessionsResult.Count)
                            internalList.Add(m_readSessionsResult[i]);
                    }

                    foreach (var item1 in internalList)
                    {
                        string theKey = prepareKey(item1.TickNumber);
                        if (!m_loadedRecordsKey.Contains(theKey))
                        {
                            m_loadedRecordsKey.Add(theKey);
                            m_internalSessionsAppendix.Add(item1);
                        }
                    }
                }
            }
        }
        #endregion

        #region addNewSessionsToUI
        /// <summary>
        /// While loading, each pending call becomes its own one-record group row; continuous calls
        /// are not linked yet. After reading ends, fillUISessionsList clears these rows and
        /// rebuilds the grid with real sessions. The pending list is emptied under the same lock.
        /// </summary>
        private void addNewSessionsToUI()
        {
            if (m_loadSessionsInProgress)
            {
                using (LockManager.Lock(m_locker))
                {
                    if (SessionsList == null)
                        SessionsList = new ObservableCollection<SuperSessionWrapper>();

                    foreach (var curSession in m_internalSessionsAppendix)
                    {
                        m_tmpSort++;
                        var list = new List<SessionRecordWrapper>();
                        var wrapper = new SessionRecordWrapper(curSession, m_tempFolder);
                        wrapper.LoadVoiceFromFileIfPossible();
                        list.Add(wrapper);

                        SuperSessionWrapper superSession = prepareSuperSessionWrapper(list);
                        superSession.Parent = null;
                        superSession.IsGroup = true;
                        superSession.Sort = m_tmpSort;
                        SessionsList.Add(superSession);
                    }
                    m_internalSessionsAppendix.Clear();
                }
            }
        }
        #endregion

        #region readMemorySessions
        /// <summary>
        /// Runs on the background thread started by BtnGetSessions_Click. The inner catch keeps
        /// reading errors unless the read was cancelled, and still builds the session list from
        /// whatever was read. The outer catch also captures a device without stored-audio support.
        /// The finally block clears the read flag, may disconnect, and queues
        /// finalizeReadSessionsUI, which rethrows any captured error on the UI thread.
        /// </summary>
        private void readMemorySessions()
        {
            try
            {
                m_readSessionsInProc = true;

                SwiftStoredAudioBase storedAudio = m_currentDevice.SupportStoredAudio;
                if (storedAudio != null)
                {
                    try
                    {
                        // The device is reconnected before reading. The inner finally disconnects
                        // it again even if building the list throws.
                        m_currentDevice.Reconnect();
                        try
                        {
                            storedAudio.ReadAudioSessions(m_readSessionsResult, m_startDate, m_endDate, m_progress);
                        }
                        catch (Exception ex)
                        {
                            if (!m_isCancelled)
                                m_readMemException = ex;
                        }
                        // Cleared before the list is built, so progress callbacks that arrive
                        // later stop streaming rows into the grid.
                        m_loadSessionsInProgress = false;
                        fillOriginalSessionsList();
                    }
                    finally
                    {
                        m_currentDevice.Disconnect();
                    }
                }
                else
                {
                    var message = "The IStoredAudio interface isn't supported by the device";
                    throw new Exception(message);
                }
            }
            catch (Exception ex)
            {
                m_readMemException = ex;
            }
            finally
            {
                m_readSessionsInProc = false;
                finalizeDevice();
                finalizeReadSessions();
            }
        }
        #endregion
        #region finalizeDevice
        /// <summary>
        /// Disconnects only when no session read or voice download is running, so one task ending
        /// does not cut off the other. Disconnect errors are ignored. BtnGetSessionsCancel_Click
        /// clears m_readSessionsInProc first, so the disconnect happens even while the reader
        /// thread is still running.
        /// </summary>
        private void finalizeDevice()
        {
            if (!m_readSessionsInProc && !m_readVoiceDataInProc && m_currentDevice != null)
            {
                try
                {
                    m_currentDevice.Disconnect();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region prepareKey
        /// <summary>
        /// Example: tick 1234 gives "TickNumber=1234". The same key is used both for deduplicating
        /// streamed calls and for restoring the selection.
        /// </summary>
        private static string prepareKey(uint tickNumber)
        {
            return string.Format("TickNumber={0}", tickNumber);
        }
        #endregion
        #region fillOriginalSessionsList
        /// <summary>
        /// Flat list (without groups)
        /// </summary>
        private List<SessionRecordWrapper> m_originalSessionsList = new List<SessionRecordWrapper>();
        /// <summary>
        /// Assigns session ids in reading order. The first record gets 1, and each later record
        /// shares the previous record's id when the previous session IsContinuous with it;
        /// otherwise it gets the next id. Only neighbouring records are compared, so the order of
        /// m_readSessionsResult matters. Example: A, B continuing A, C, D continuing C give ids 1,
        /// 1, 2, 2.
        /// </summary>
        private void fillOriginalSessionsList()
        {
            m_originalSessionsList.Clear();
            SessionRecordWrapper previousElem = null;
            int curSessionId = 0;
            var uniqueId = new List<int>();
            foreach (var item in m_readSessionsResult)
            {
                var wrapper = new SessionRecordWrapper(item, m_tempFolder);
                if (previousElem != null)
                {
                    if (previousElem.Session.IsContinuous(item))
                    {
                        wrapper.SessionId = previousElem.SessionId;
                    }
                    else
                    {
                        curSessionId++;
                        wrapper.SessionId = curSessionId;
                    }
                }
                else
                {
                    curSessionId++;
                    wrapper.SessionId = curSessionId;
                }

                if (!uniqueId.Contains(curSessionId))
                    uniqueId.Add(curSessionId);

                m_originalSessionsList.Add(wrapper);

                previousElem = wrapper;
            }

            // Every record points to the earliest record of its session. The group rows later take
            // their date, type and caller from it.
            foreach (int id in uniqueId)
            {
                var firstRecordForSession = findFirstRecord(id, m_originalSessionsList);
                foreach (var session in m_originalSessionsList)
                {
                    if (session.SessionId == id)
                        session.FirstCallRecord = firstRecordForSession;
                }
            }

            // SessionDescription is copied only after FirstCallRecord is set on every record.
            foreach (var session in m_originalSessionsList)
            {
                session.SessionDescription = session.SessionDescriptionProperty;
            }
        }
        #endregion

        #region fillUISessionsList
        /// <summary>
        /// Rebuilds the grid after a read. CallsCount is the number of records and SessionsCount
        /// the number of distinct ids. Each session gets a group row. A session with more than one
        /// record also gets one child row per record, which is kept in Children and added to
        /// SessionsList only when the group is expanded. Finally it shows a message when nothing
        /// was found, or scrolls back to the row selected during loading.
        /// </summary>
        private void fillUISessionsList()
        {
            int count = m_originalSessionsList.Count;
            CallsCount = count.ToString();

            if (SessionsList == null)
                SessionsList = new ObservableCollection<SuperSessionWrapper>();
            SessionsList.Clear();

            var sessionsIdList = getSessionsIdList(m_originalSessionsList);
            count = sessionsIdList.Count;
            SessionsCount = count.ToString();

            double sort = 0;
            foreach (var sessionId in sessionsIdList)
            {
                List<SessionRecordWrapper> sessionGroup = findSessionsById(sessionId, m_originalSessionsList);

                SuperSessionWrapper superSession = prepareSuperSessionWrapper(sessionGroup);
                superSession.Parent = null;
                superSession.IsGroup = true;
                sort++;
                superSession.Sort = sort;
                SessionsList.Add(superSession);

                foreach (var item in sessionGroup)
                {
                    item.LoadVoiceFromFileIfPossible();
                    item.Parent = superSession;

                    if (sessionGroup.Count > 1)
                    {
                        SuperSessionWrapper superSubSession = prepareSuperSessionWrapper(item);
                        superSession.Parent = superSession;
                        superSubSession.IsGroup = false;
                        // Children sit just below their group when sorted descending. Example:
                        // group 1 has Sort 1 and its two children 0.9999 and 0.9998; the next
                        // group gets 1.9998. In descending order that yields 1.9998, …, 1, 0.9999,
                        // 0.9998.
                        sort = sort - 0.0001;
                        superSubSession.Sort = sort;
                        superSession.Children.Add(superSubSession);
                    }
                }
            }

            // The no-sessions message appears only when the read neither failed nor was cancelled.
            IsVisibleSessionsGrid = SessionsList.Count > 0;

            if (SessionsList.Count < 1 && m_readMemException == null && !m_isCancelled)
                MessageBox.ShowMessage(Properties.Resources.txtNoSessionsFound, Properties.Resources.VoiceRecording,
                    EnumMsgIcons.Information, EnumMessageDialogMode.Local, EnumMsgBtns.OK, this);

            // A remembered key matches either a group's own TickNumber or the TickNumber of any
            // record inside the group. Either way the grid scrolls to the group row.
            if (SessionsList.Count > 0 && !string.IsNullOrEmpty(m_lastSelectedRecordKey))
            {
                bool foundItem = false;
                foreach (var superSession in SessionsList)
                {
                    string key = prepareKey(superSession.TickNumber);
                    if (String.Compare(m_lastSelectedRecordKey, key) == 0)
                    {
                        DataGridHelper.ScrollTo(dataGrid, superSession);
                        break;
                    }
                    else
                    {
                        if (superSession.SessionsList.Count > 0)
                        {
                            foreach (var session in superSession.SessionsList)
                            {
                                key = prepareKey(session.TickNumber);
                                if (String.Compare(m_lastSelectedRecordKey, key) == 0)
                                {
                                    foundItem = true;
                                    DataGridHelper.ScrollTo(dataGrid, superSession);
                                    break;
                                }
                            }
                            if (foundItem)
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region findSessionsById
        /// <summary>
        /// Returns the matching records in source order, which keeps the reading order within a
        /// session.
        /// </summary>
        private static List<SessionRecordWrapper> findSessionsById(int id, IEnumerable<SessionRecordWrapper> source)
        {
            var result = new List<SessionRecordWrapper>();
            foreach (var item in source)
            {
                if (item.SessionId == id)
                    result.Add(item);
            }

            return result;
        }
        #endregion
        #region getSessionsIdList
        /// <summary>
        /// Distinct ids in first-seen order, so group rows follow the order of the sessions' first
        /// records.
        /// </summary>
        private static List<int> getSessionsIdList(IEnumerable<SessionRecordWrapper> source)
        {
            var result = new List<int>();
            foreach (var item in source)
            {
                if (!result.Contains(item.SessionId))
                    result.Add(item.SessionId);
            }
            return result;
        }
        #endregion
        #region prepareSuperSessionWrapper
        /// <summary>
        /// Copies one record's display fields into a new row and puts the record into the row's
        /// SessionsList. CalledId becomes text, because a group row may list several called ids.
        /// </summary>
        private static SuperSessionWrapper prepareSuperSessionWrapper(SessionRecordWrapper session)
        {
            var superSession = new SuperSessionWrapper();
            superSession.LoadState = session.LoadState;
            superSession.ExceptionValue = session.ExceptionValue;

            superSession.CallDateNotNull = session.CallDateNotNull;
            superSession.CallType = session.CallType;
            superSession.CallerId = session.CallerId;
            superSession.CalledId = session.CalledId.ToString();
            superSession.Duration = session.Duration;
            superSession.SessionId = session.SessionId;
            superSession.TickNumber = session.TickNumber;

            superSession.SessionsList.Add(session);
            return superSession;
        }
        /// <summary>
        /// Returns an empty row for no records. Otherwise it starts from the session's earliest
        /// record. For several records it puts all of them in SessionsList, sums their durations in
        /// milliseconds, and lists distinct called ids, skipping any equal to the earliest record's
        /// caller id. Example: caller 3, called 5, 7, 5 → "5, 7"; durations 1.5 s + 2 s → 3.5 s.
        /// </summary>
        private static SuperSessionWrapper prepareSuperSessionWrapper(IEnumerable<SessionRecordWrapper> records)
        {
            SessionRecordWrapper firstSession = null;

            var count = 0;
            foreach (SessionRecordWrapper item in records)
            {
                count++;
                if (firstSession == null)
                    firstSession = item;
            }

            if (firstSession == null)
                return new SuperSessionWrapper();

            var superSession = prepareSuperSessionWrapper(firstSession.FirstCallRecord);
            var totalDuration = 0d;

            if (count > 1)
            {
                superSession.SessionsList.Clear();
                var calledList = new List<int>();
                var minFirstCall = firstSession.FirstCallRecord.CallDateNotNull;
                var maxLastCallDate = firstSession.FinishCallDate;

                foreach (SessionRecordWrapper item in records)
                {
                    totalDuration = totalDuration + item.Duration.TimespanValue.TotalMilliseconds;
                    superSession.SessionsList.Add(item);

                    if (item.CalledId != firstSession.FirstCallRecord.CallerId && !calledList.Contains(item.CalledId))
                        calledList.Add(item.CalledId);

                    if (item.FinishCallDate > maxLastCallDate)
                        maxLastCallDate = item.FinishCallDate;
                }

                var counter = 0;
                var resText = new StringBuilder();
                foreach (var item in calledList)
                {
                    counter++;
                    if (counter > 1)
                        resText.Append(", ");
                    resText.Append(item.ToString());
                }

                superSession.CallDateNotNull = minFirstCall;
                superSession.CalledId = resText.ToString();
                superSession.Duration = new TimeSpanCustom(new TimeSpan(0, 0, 0, 0, (int)totalDuration));
            }
            else
                superSession.Duration = firstSession.Duration;

            return superSession;
        }
        #endregion

        #region findFirstRecord
        /// <summary>
        /// Returns the record of the session with the earliest CallDateNotNull. Ties keep the first
        /// record seen, and null is returned when no record has the id.
        /// </summary>
        private static SessionRecordWrapper findFirstRecord(int id, IEnumerable<SessionRecordWrapper> list)
        {
            SessionRecordWrapper firstRecord = null;
            foreach (var item in list)
            {
                if (item.SessionId == id)
                {
                    if (firstRecord == null || item.CallDateNotNull < firstRecord.CallDateNotNull)
                        firstRecord = item;
                }
            }
            return firstRecord;
        }
        #endregion

        #region finalizeReadSessions
        /// <summary>
        /// The reader thread cannot touch the controls, so the UI part is queued to the dispatcher.
        /// </summary>
        private void finalizeReadSessions()
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { finalizeReadSessionsUI(); }));
        }
        #endregion

        #region finalizeReadSessionsUI
        /// <summary>
        /// Resets the loading state and re-enables the control before checking for an error, so the
        /// control stays usable even when it throws. Timeout and not-opened errors with a message
        /// are rethrown wrapped with the no-answer text. Other errors with a message are rethrown
        /// as they are. A timeout with a blank message is wrapped without the newline, and any
        /// other blank-message error is wrapped in a generic exception. Because it runs from a
        /// dispatcher callback, the throw goes to WPF's dispatcher unhandled-exception handling.
        /// </summary>
        private void finalizeReadSessionsUI()
        {
            m_readMemorySessionsThread = null;

            VisibleLoadingSessions = false;
            IsActive = true;

            if (m_readMemException != null)
            {
                #region SwiftDeviceRequestTimeOutException, SwiftDeviceConnectorNotOpenedException
                if (!string.IsNullOrWhiteSpace(m_readMemException.Message))
                {
                    if (m_readMemException is SwiftDeviceRequestTimeOutException)
                        throw new SwiftDeviceRequestTimeOutException(Properties.Resources.txtNoAnswerFromDevice + Environment.NewLine, (Message)null, m_readMemException);

                    if (m_readMemException is SwiftDeviceConnectorNotOpenedException)
                        throw new SwiftDeviceConnectorNotOpenedException(Properties.Resources.txtNoAnswerFromDevice + Environment.NewLine, m_readMemException, m_readMemException.Source);

                    throw m_readMemException;
                }

                if (m_readMemException is SwiftDeviceRequestTimeOutException)
                    throw new SwiftDeviceRequestTimeOutException(Properties.Resources.txtNoAnswerFromDevice, (Message)null, m_readMemException);
                #endregion

                throw new Exception("An error occurred while reading the device.", m_readMemException);
            }

            // Reached only without an error. The grid is rebuilt, then sorted descending on
            // sortColumn; every other column's sort arrow is cleared so only that column shows
            // one.
            fillUISessionsList();

            dataGrid.Items.SortDescriptions.Clear();
            dataGrid.Items.SortDescriptions.Add(new SortDescription(sortColumn.SortMemberPath, ListSortDirection.Descending));
            foreach (var column in dataGrid.Columns)
            {
                column.SortDirection = null;
            }
            sortColumn.SortDirection = ListSortDirection.Descending;

            dataGrid.Items.Refresh();
            Refresh();
        }
        #endregion


        #region download
        /// <summary>
        /// Runs on the thread pool. Errors for single records are handled in downloadOneRecord, and
        /// the catch here logs anything else. The finally block clears the download flag,
        /// disconnects if no read is running, and restores the buttons on the UI thread. Setting
        /// IsActive there is what releases the waiting play or save worker.
        /// </summary>
        private void download(List<SessionRecordWrapper> datalist)
        {
            try
            {
                m_readVoiceDataInProc = true;
                foreach (SessionRecordWrapper item in datalist)
                {
                    if (m_needCancel)
                        break;

                    downloadOneRecord(item);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex);
            }
            finally
            {
                m_readVoiceDataInProc = false;
                finalizeDevice();

                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                   {
                       IsActive = true;
                       ShowCancel = false;
                       DownloadBtn.Text = Properties.Resources.txtDownload;
                   }));
            }
        }
        #endregion
        #region downloadOneRecord
        /// <summary>
        /// Shows Loading on the UI thread first. If the files already on disk load, the device is
        /// not used at all. Otherwise the old files are deleted, and the audio is read and written
        /// as the original bytes, a .tna file and an XML codec file. The row becomes Loaded only
        /// when all its files exist, and Error otherwise, including when the device returns no
        /// audio. Exceptions are logged and stored on the UI thread; not-opened errors are
        /// rewrapped as "No response from device".
        /// </summary>
        private void downloadOneRecord(SessionRecordWrapper record)
        {
            try
            {
                Application.Current.Dispatcher.BeginInvoke(
                    DispatcherPriority.Normal,
                    new Action(
                        () =>
                            {
                                record.LoadState = EnumLoadState.Loading;
                                RefreshCounter++;
                            }));

                if (!record.LoadVoiceFromFileIfPossible())
                {
                    // The three files are deleted first, so a partial set left by an earlier
                    // attempt cannot count as all files existing.
                    deleteFile(record.VoiceFileNameTna);
                    deleteFile(record.VoiceFileNameOriginal);
                    deleteFile(record.VoiceFileNameCodec);

                    m_currentDevice.Reconnect();
                    AudioFile audioFile = m_currentDevice.SupportStoredAudio.ReadAudioFile(record.Session, null);
                    if (audioFile != null)
                    {
                        File.WriteAllBytes(record.VoiceFileNameOriginal, audioFile.GetBytes());

                        record.CodecId = (byte)audioFile.GetAudioCodecInfo();
                        AudioHelper.SaveTnaAudio(new List<SessionRecordWrapper>() { record }, record.VoiceFileNameTna);

                        // Duration is recomputed from the codec's frame time for the real byte
                        // length, replacing the value reported in the session list.
                        var adiReadMem = new AudioDataInfo(AudioCodecInfo.GetCodec((byte)audioFile.GetAudioCodecInfo()), audioFile.GetBytes());
                        record.Duration = new TimeSpanCustom(adiReadMem.Codec.GetFrameTime(adiReadMem.Data.Length));
                        // The XML is written last, after CodecId and Duration are set, so the
                        // saved copy holds both.
                        Xml_Helper.SerializeXmlToFile(record.VoiceFileNameCodec, record);
                    }
                }

                if (record.AllFilesExists)
                {
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(
                            () =>
                                {
                                    record.LoadState = EnumLoadState.Loaded;
                                    record.ExceptionValue = null;
                                    RefreshCounter++;
                                }));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(
                            () =>
                            {
                                record.LoadState = EnumLoadState.Error;
                                record.ExceptionValue = null;
                                RefreshCounter++;
                            }));
                }
            }
            catch (Exception ex)
            {
                Exception ex1 = ex;
                if (ex is SwiftDeviceConnectorNotOpenedException)
                {
                    var realEx = (SwiftDeviceConnectorNotOpenedException)ex;
                    ex1 = new SwiftDeviceConnectorNotOpenedException("No response from device", ex, realEx.ExceptionSource);
                }

                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    Logger.WriteLog(ex1);
                    record.LoadState = EnumLoadState.Error;
                    record.ExceptionValue = ex1;
                    RefreshCounter++;
                }));
            }
        }
        #endregion
        #region deleteFile
        /// <summary>
        /// Ignores any error while deleting, and does nothing when the file is absent.
        /// </summary>
        private static void deleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                    File.Delete(fileName);

            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region RadioButton
        #region radioBtnPeriod
        /// <summary>
        /// The period is read from the radio buttons' IsChecked in BtnGetSessions_Click; these
        /// Checked handlers take no action.
        /// </summary>
        private void radioBtnPeriod_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region radioBtnMonth
        private void radioBtnMonth_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region radioBtnDay
        private void radioBtnDay_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region radioBtnWeek
        private void radioBtnWeek_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #endregion

        #region Button
        #region Cancel_Click
        /// <summary>
        /// Only raises the flag. The record being downloaded finishes, and download's finally later
        /// restores the button text and the control state.
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DownloadBtn.Text = Properties.Resources.txtCancellingDots;
            m_needCancel = true;
            ShowCancel = false;
            Refresh();
        }
        #endregion
        #region ExpandRow_MouseDown
        /// <summary>
        /// Waits 20 ms on a pool thread, then reads dataGrid.SelectedItem on the UI thread, so it
        /// acts on the row selected at that moment. Collapsing removes the group's children from
        /// SessionsList. Expanding appends them, and their Sort values place them under the group.
        /// Exceptions from queuing are swallowed.
        /// </summary>
        private void ExpandRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Thread.Sleep(20);
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        var parrent = dataGrid.SelectedItem as SuperSessionWrapper;
                        if (parrent != null && parrent.Children.Count > 1)
                        {
                            if (parrent.IsExpanded)
                            {
                                parrent.IsExpanded = false;
                                foreach (var session in parrent.Children)
                                {
                                    SessionsList.Remove(session);
                                }
                            }
                            else
                            {
                                parrent.IsExpanded = true;
                                foreach (var session in parrent.Children)
                                {
                                    SessionsList.Add(session);
                                }
                            }
                        }
                        RefreshCounter++;
                    }));
                }
                catch
                {
                    //do nothing
                }
            });
        }
        #endregion
        #region ExpandCentral_MouseDown
        /// <summary>
        /// Acts only when the header text is one of the two Constants values; Collapsed expands
        /// every multi-record group and Expanded collapses them. It loops over a copy, because
        /// adding to or removing from an ObservableCollection while enumerating it throws.
        /// </summary>
        private void ExpandCentral_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                if (textBlock.Text == Constants.Collapsed || textBlock.Text == Constants.Expanded)
                {
                    bool doExpand = textBlock.Text == Constants.Collapsed;
                    foreach (var session in new List<SuperSessionWrapper>(SessionsList))
                    {
                        if (doExpand && session.IsGroup && session.Children.Count > 1 && !session.IsExpanded)
                        {
                            session.IsExpanded = true;
                            foreach (var item in session.Children)
                            {
                                SessionsList.Add(item);
                            }
                        }
                        if (!doExpand && session.IsGroup && session.Children.Count > 1 && session.IsExpanded)
                        {
                            session.IsExpanded = false;
                            foreach (var item in session.Children)
                            {
                                SessionsList.Remove(item);
                            }
                        }
                    }
                    RefreshCounter++;
                }
            }
        }
        #endregion

        #region BtnGetSessionsCancel_Click
        /// <summary>
        /// Marks the read as cancelled, so later reading errors and the no-sessions message are
        /// suppressed. It clears the read flag so finalizeDevice disconnects right away. The reader
        /// thread then ends through its own finally block.
        /// </summary>
        private void BtnGetSessionsCancel_Click(object sender, RoutedEventArgs e)
        {
            BtnGetSessionsCancel.Opacity = 0;
            txtReading.Text = Properties.Resources.txtCancellingDots;
            m_isCancelled = true;
            m_readSessionsInProc = false;
            finalizeDevice();
            Refresh();
        }
        #endregion
        #endregion

        #region BtnGetSessions_Click
        /// <summary>
        /// Builds the period. Month and week start at midnight one month or 7 days back and end
        /// now. Day covers today from 00:00 to 23:59:59. Otherwise the custom pickers are used. The
        /// period is rejected when start is not before end, when either end is over 20 years back
        /// or over one day ahead, or when it spans more than 366 days.
        /// </summary>
        private void BtnGetSessions_Click(object sender, RoutedEventArgs e)
        {
            var date1 = DateTime.MinValue;
            var date2 = DateTime.MinValue;

            if (radioBtnMonth.IsChecked != null && radioBtnMonth.IsChecked.Value)
            {
                date1 = DateTime.Now.AddMonths(-1);
                date1 = new DateTime(date1.Year, date1.Month, date1.Day, 0, 0, 0, DateTimeKind.Local);
                date2 = DateTime.Now;
            }
            else if (radioBtnWeek.IsChecked != null && radioBtnWeek.IsChecked.Value)
            {
                date1 = DateTime.Now.AddDays(-7);
                date1 = new DateTime(date1.Year, date1.Month, date1.Day, 0, 0, 0, DateTimeKind.Local);
                date2 = DateTime.Now;
            }
            else if (radioBtnDay.IsChecked != null && radioBtnDay.IsChecked.Value)
            {
                date1 = DateTime.Today;
                date2 = new DateTime(date1.Year, date1.Month, date1.Day, 23, 59, 59, DateTimeKind.Local);
            }
            else
            {
                date1 = FromDate.ValueDateTime;
                date2 = ToDate.ValueDateTime;
            }

            // SpecifyKind only marks the value as local time; the clock time itself is unchanged.
            if (date1.Kind == DateTimeKind.Unspecified)
                date1 = DateTime.SpecifyKind(date1, DateTimeKind.Local);
            if (date2.Kind == DateTimeKind.Unspecified)
                date2 = DateTime.SpecifyKind(date2, DateTimeKind.Local);

            bool hasInvalidDate = false;
            if (date1 >= date2)
                hasInvalidDate = true;
            else if (date1 < DateTime.Now.AddYears(-20))
                hasInvalidDate = true;
            else if (date2 < DateTime.Now.AddYears(-20))
                hasInvalidDate = true;
            else if (date1 > DateTime.Now.AddDays(1))
                hasInvalidDate = true;
            else if (date2 > DateTime.Now.AddDays(1))
                hasInvalidDate = true;

            #region Less than 1 year
            // Example: a custom range of 367 days is rejected even when both ends are in the
            // allowed window.
            var timeSpan = date2 - date1;
            if (timeSpan.TotalDays > 366)
                hasInvalidDate = true;

            #endregion

            if (hasInvalidDate)
            {
                MessageBox.ShowMessage(Properties.Resources.txtInvalidPeriod, Properties.Resources.VoiceRecording, EnumMsgIcons.Error, EnumMessageDialogMode.Local, EnumMsgBtns.OK, this);
                return;
            }

            createTempFolder();

            // The streaming state is reset before the thread starts, so the first progress
            // callback starts from empty key and pending lists and Sort values from 1.
            IsVisibleSessionsGrid = true;
            m_lastSelectedRecordKey = string.Empty;
            m_tmpSort = 0;

            m_loadSessionsInProgress = true;
            m_loadedRecordsKey.Clear();
            m_internalSessionsAppendix.Clear();

            m_isCancelled = false;
            progressBar.Maximum = 100;
            progressBar.Value = 2;
            txtReading.Text = Properties.Resources.ReadingDots;
            BtnGetSessionsCancel.Opacity = 1;
            VisibleLoadingSessions = true;
            IsActive = false;
            SessionsList.Clear();
            SessionsCount = string.Empty;
            CallsCount = string.Empty;

            m_readSessionsResult.Clear();
            m_readMemException = null;

            // Set before Start, so the reader thread reads this period.
            m_startDate = date1;
            m_endDate = date2;

            m_readMemorySessionsThread = new Thread(readMemorySessions);
            // Marked as a background thread, so a read still running does not keep the process
            // alive at exit.
            m_readMemorySessionsThread.IsBackground = true;
            m_readMemorySessionsThread.Start();

            Refresh();
        }
        #endregion

        #region -------------------- Sorting --------------------

        /// <summary>
        /// Remembers the selection only while loading, because the grid is rebuilt when reading
        /// ends; fillUISessionsList then scrolls back to it.
        /// </summary>
        void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_loadSessionsInProgress)
            {
                var superSession = dataGrid.SelectedItem as SuperSessionWrapper;
                if (superSession != null)
                {
                    m_lastSelectedRecordKey = prepareKey(superSession.TickNumber);
                }
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Starts a new thread on each call and returns at once; that thread bumps RefreshCounter
        /// on the UI thread about 50 ms later.
        /// </summary>
        public void Refresh()
        {
            var invalidatorThread = new Thread(refreshExec);
            invalidatorThread.Start();
        }

        private void refreshExec()
        {
            try
            {
                Thread.Sleep(50);
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { RefreshCounter++; }));
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex);
            }
        }
        #endregion

        #region locker
        /// <summary>
        /// Guards copying from m_readSessionsResult and the pending list
        /// m_internalSessionsAppendix, which the progress thread and the UI thread both use.
        /// </summary>
        private object m_locker = new object();
        #endregion
    }
}
