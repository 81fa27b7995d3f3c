/*
 * Themed top-level window that hosts the player's main, track-list, track-lines and audio-settings
 * content, and also carries a single-instance handoff. On load it registers with the dock manager,
 * except for audio settings. On minimize it hides and remembers the main content's track-list and
 * channels windows, then restores them on return to normal. A class-wide Hide command sends child
 * windows back through PlayerMain. For the handoff, IsUniqueInstace finds the earliest running
 * instance, and PostDataToWindow writes a UTF-8 path into a named shared memory mapping and sends
 * UWM_OPEN_AND_PLAY with its length; the receiving window's WndProc hook reads the mapping by the
 * same name and queues the path for playback.
 */
using NS.AppFramework.WindowDockManager;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using SysWnd = System.Windows.Forms;
using RalreNex.Player.Controls;
using RalreNex.Player.Core;
using RalreNex.Player.Themes;
using System.Collections.Generic;

namespace RalreNex.Player.PlayerWindows
{
    public class PlayerWindow : Window
    {
        #region Dependency Properties

        /// <summary>
        /// All four chrome switches default to false, so borders and caption buttons stay off
        /// unless a window turns them on.
        /// </summary>
        public static DependencyProperty ShowWindowBordersProperty = DependencyProperty.Register("ShowWindowBorders", typeof(bool), typeof(PlayerWindow), new PropertyMetadata(false));
        public static DependencyProperty ShowMinimizeButtonProperty = DependencyProperty.Register("ShowMinimizeButton", typeof(bool), typeof(PlayerWindow), new PropertyMetadata(false));
        public static DependencyProperty ShowCloseButtonProperty = DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(PlayerWindow), new PropertyMetadata(false));
        public static DependencyProperty ShowHideButtonProperty = DependencyProperty.Register("ShowHideButton", typeof(bool), typeof(PlayerWindow), new PropertyMetadata(false));

        #endregion

        /// <summary>
        /// Remember which child windows were open at the moment of minimizing, so only those are
        /// reopened on restore.
        /// </summary>
        bool m_TrackListWinShown;
        bool m_ChannelsWinShown;

        static PlayerWindow()
        {
            InitializeCommands();
            ThemeManager.LoadTheme(typeof(PlayerWindow), ViewType.PlayerWindows);
        }

        public PlayerWindow()
        {
            Title = Properties.Resources.txtMainWinTitle;
            this.Loaded += PlayerWindow_Loaded;
            StateChanged += PlayerWindow_StateChanged;
        }

        /// <summary>
        /// Only the Normal state restores. Going from minimized to maximized leaves the child
        /// windows hidden, and each new minimize overwrites the saved flags.
        /// </summary>
        private void PlayerWindow_StateChanged(object sender, EventArgs e)
        {
            var window = sender as PlayerWindow;
            if (window.Content is PlayerMain)
            {
                var playerMain = (PlayerMain)window.Content;
                if (window.WindowState == WindowState.Minimized)
                {
                    m_TrackListWinShown = playerMain.TrackListWinShown;
                    m_ChannelsWinShown = playerMain.ChannelsWinShown;
                    if (m_TrackListWinShown)
                        playerMain.TrackListWinShown = false;
                    if (m_ChannelsWinShown)
                        playerMain.ChannelsWinShown = false;
                }
                else if (window.WindowState == WindowState.Normal)
                {
                    if (m_TrackListWinShown)
                        playerMain.TrackListWinShown = true;
                    if (m_ChannelsWinShown)
                        playerMain.ChannelsWinShown = true;
                }
            }
        }
        bool activateFlag=false;
        /// <summary>
        /// Toggling Topmost on and off lifts the window above others at each activation without
        /// leaving it pinned on top.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (this.Content is PlayerMain playerMain)
                playerMain.ActivateChildindows();
            this.Topmost = true;
            this.Topmost = false;
            base.OnActivated(e);
        }        

        private void PlayerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.Content is AudioSettings) //don't use WindowDockManager for AudioSettings
                return;

            // Every other content type is docked, and PlayerMain content then has LoadLayout
            // called after docking.
            WinDockManager.Instance.AddWindow(this);
            if (this.Content is PlayerMain)
            {
                ((PlayerMain)this.Content).LoadLayout();
            }
            else this.Left += 1;//blinking problem
        }

        protected override void OnClosed(EventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(PlayerWindow_Loaded);
            base.OnClosed(e);
        }

        #region Properties

        public bool ShowWindowBorders
        {
            get { return (bool)GetValue(ShowWindowBordersProperty); }
            set { SetValue(ShowWindowBordersProperty, value); }
        }

        public bool ShowMinimizeButton
        {
            get { return (bool)GetValue(ShowMinimizeButtonProperty); }
            set { SetValue(ShowMinimizeButtonProperty, value); }
        }

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        public bool ShowHideButton
        {
            get { return (bool)GetValue(ShowHideButtonProperty); }
            set { SetValue(ShowHideButtonProperty, value); }
        }

        #endregion

        #region Commands

        public static RoutedCommand HideCommand { get; private set; }

        /// <summary>
        /// Hiding routes to PlayerMain's open handlers for the matching window, with the owning
        /// PlayerMain as sender and null arguments; other content ignores the command.
        /// </summary>
        static void OnHideCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var window = sender as PlayerWindow;
            if (window == null)
                return;

            if (window.Content is PlayerTrackLines)
            {
                PlayerMain.OnOpenTrackLinesCommand(((PlayerTrackLines)window.Content).MainControl, null);
            }
            else if (window.Content is PlayerTrackList)
            {
                PlayerMain.OnOpenTrackListCommand(((PlayerTrackList)window.Content).MainControl, null);
            }
        }

        static void InitializeCommands()
        {
            HideCommand = new RoutedCommand("HideCommand", typeof(PlayerWindow));
            CommandManager.RegisterClassCommandBinding(typeof(PlayerWindow), new CommandBinding(HideCommand, OnHideCommand));
        }
        #endregion

        #region private

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        public struct COPYDATASTRUCT
        {
            public int cbData;
            public IntPtr dwData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("user32.dll")]
        public static extern uint SendMessage(IntPtr hWnd, uint Msg,uint wParam, uint lParam);

        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();

        private const uint WM_SETTEXT = 0x000C;
        /// <summary>
        /// WM_USER + 0x0002 is the UWM_OPEN_AND_PLAY message; the sender and WndProc must use the
        /// same value.
        /// </summary>
        public const uint WM_USER = 0x0400;
        public const uint WM_APP = 0x08000;
        public const int WM_COPYDATA = 0x4A;

        [DllImport("Kernel32.dll")]
        public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpAttributes, Int32 flProtect, Int32 dwMaximumSizeHigh,
                                               Int32 dwMaximumSizeLow, [MarshalAs(UnmanagedType.LPStr)] string lpName);
        [DllImport("Kernel32.dll")]
        public static extern IntPtr OpenFileMapping(Int32 flProtect, bool inheritedHandle, [MarshalAs(UnmanagedType.LPStr)] string lpName);

        [DllImport("Kernel32.dll")]
        public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, Int32 dwDesiredAccess, Int32 dwFileOffsetHigh,
                                                     Int32 dwFileOffsetLow, Int32 dwNumberOfBytesToMap);

        [DllImport("Kernel32.dll")]
        public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        [DllImport("Kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Returns the main window handle of the already running instance.
        /// If no instance was found, then it returns zero (System.IntPtr.Zero)
        /// </summary>
        public static IntPtr IsUniqueInstace()
        {
            // Looks only at processes with the current process's name and skips those that have
            // exited.
            Process curr = Process.GetCurrentProcess();
            Process[] procs = Process.GetProcessesByName(curr.ProcessName);

            int newerInstanceCount = 0;
            Process longLiveProcess = null;

            foreach (Process p in procs)
            {
                if (p.HasExited)
                    continue;

                // While both this process and p still lack a main window, count p if it started
                // earlier; each such earlier peer adds 150 ms of delay below.
                if (curr.MainWindowHandle == IntPtr.Zero &&
                    p.MainWindowHandle == IntPtr.Zero)
                {
                    if (curr.StartTime.Ticks > p.StartTime.Ticks)
                        newerInstanceCount++;
                }

                // Track the earliest-started process, which can be the current one when no older
                // instance is running.
                if (longLiveProcess == null)
                    longLiveProcess = p;
                else
                    if (p.StartTime.Ticks < longLiveProcess.StartTime.Ticks)
                    longLiveProcess = p;
            }

            //if the previous process is still maximizing, or loading - wait
            if (longLiveProcess != null)
            {
                // Only an older instance that still has no main window is waited on; polling every
                // 30 ms stops once it has one or after 10 s.
                if (longLiveProcess.Id != curr.Id &&
                    longLiveProcess.MainWindowHandle == IntPtr.Zero)
                {
                    // The loop gives up after a bounded wait if that process never creates a main
                    // window.
                    var waitTimer = Stopwatch.StartNew();
                    while (longLiveProcess.MainWindowHandle == IntPtr.Zero && waitTimer.ElapsedMilliseconds < 10000)
                        Thread.Sleep(30);

                    //if the window is just now opened, then give it some delay
                    Thread.Sleep(400);
                }

                // Staggers simultaneous launches before returning the earliest process's handle,
                // which is zero if it still has no window. For example, two earlier windowless
                // peers mean a 300 ms pause.
                Thread.Sleep(newerInstanceCount * 150);
                return longLiveProcess.MainWindowHandle;
            }

            return IntPtr.Zero;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The HWND exists only from here on, so the hook that receives UWM_OPEN_AND_PLAY is
            // attached at this point.
            var source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(WndProc);
        }


        IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            SysWnd.Message message = SysWnd.Message.Create(hwnd, msg, wParam, lParam);
            // lParam carries the byte count of the path in the shared mapping; wParam is not read.
            if (message.Msg == WM_USER + 0x0002/*UWM_OPEN_AND_PLAY*/)
            {
                string path = ReceiveStringFromMessage((int)message.LParam);
                // Activates the window first if it is not already active, then hands the path to
                // the player; any other message passes through unhandled.
                if (!IsActive)
                    Activate();
                PlayFileByFullpath(path);
                handled = true;
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Decodes as UTF-8 to match OpenAndPlayNewAudioFile; a mapping that cannot be opened or
        /// viewed gives an empty string.
        /// </summary>
        public static string ReceiveStringFromMessage(Int32 size)
        {
            var result = ReceiveDataFromMessage(size);
            if (result == null)
                return string.Empty;
            return Encoding.UTF8.GetString(result);
        }

        /// <summary>
        /// Opens the named mapping created by PostDataToWindow read-only, copies exactly size
        /// bytes, then unmaps the view and closes the handle; returns null if opening or mapping
        /// fails.
        /// </summary>
        public static byte[] ReceiveDataFromMessage(Int32 size)
        {
            byte[] result = null;
            const Int32 FILE_MAP_READ = 0x0004;
            // The name, not a handle, links this to the sender, so both sides must use the same
            // string.
            var hMapFile = PlayerWindow.OpenFileMapping(FILE_MAP_READ, false, "1C9CB609-CF38-4773-AF33-8F56C49AFF2B");
            if (hMapFile.ToInt64() != 0)
            {
                var pBuf = MapViewOfFile(hMapFile, FILE_MAP_READ, 0, 0, size);
                if (pBuf.ToInt64() != 0)
                {
                    result = new byte[size];
                    Marshal.Copy(pBuf, result, 0, size);
                    UnmapViewOfFile(pBuf);
                }
                CloseHandle(hMapFile);
            }
            return result;
        }

        /// <summary>
        /// Returns true once the path was written and the message sent; it does not report whether
        /// the receiver played it.
        /// </summary>
        public static bool OpenAndPlayNewAudioFile(IntPtr hWindow, string message)
        {
            var bytes = UnicodeEncoding.UTF8.GetBytes(message);
            return PostDataToWindow(hWindow, bytes);
        }

        public static bool PostDataToWindow(IntPtr hWindow, byte[] data)
        {
            bool result = false;
            const Int32 FILE_MAP_WRITE = 0x0002;
            // A handle of -1 backs the mapping with the paging file, and 0x04 requests read/write
            // pages. An empty data array gives a zero size, which Windows rejects, so nothing is
            // sent and false is returned.
            var hMemory = CreateFileMapping(new IntPtr(-1), IntPtr.Zero, 0x04, 0, data.Length, "1C9CB609-CF38-4773-AF33-8F56C49AFF2B");
            if (hMemory.ToInt64() != 0)
            {
                // Write access is enough to copy the bytes in; the view is unmapped before
                // sending, leaving only the mapping handle open.
                var pBuffer = MapViewOfFile(hMemory, FILE_MAP_WRITE, 0, 0, data.Length);

                if (pBuffer.ToInt64() != 0)
                {
                    Marshal.Copy(data, 0, pBuffer, data.Length);
                    UnmapViewOfFile(pBuffer);
                    // SendMessage blocks until the target's WndProc returns. The mapping, closed
                    // only afterward, is therefore still alive while the receiver opens and reads
                    // it by name; lParam carries the byte length.
                    SendMessage(hWindow, WM_USER + 0x0002/*UWM_OPEN_AND_PLAY*/, (UInt32)(Int32)hMemory, (UInt32)data.Length);
                    result = true;
                }
                CloseHandle(hMemory);
            }
            return result;
        }

        /// <summary>
        /// Wraps the single path in a list for WPFPlayerManager.AddRecords, which accepts a list of
        /// paths.
        /// </summary>
        internal void PlayFileByFullpath(string FullName)
        {
            WPFPlayerManager.Instance.AddRecords(new List<string>() { FullName });
        }
        #endregion
    }
}
