using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Serialization;
using NS.Audio;
using RalreNex.Player.Core;
using RalreNex.Player.PlayerWindows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Controls
{
    /// <summary>
    /// The main view of the player: the record that plays, its position, the play buttons, the
    /// volume, and the buttons that show the track list, the channels (track lines) and the audio
    /// settings. The track list and the channels open in windows of their own, which follow the
    /// main window; which of them are open, and where the windows stand, is kept for the next
    /// start.
    /// </summary>
    public class PlayerMain : Control
    {
        private const string LayoutFileName = "PlayerLayout.xml";

        /// <summary>
        /// The timer writes Position while no drag is under way. A thumb drag writes it the other
        /// way, from the view to the player, when the thumb is let go.
        /// </summary>
        public static DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof(TimeSpan), typeof(PlayerMain), new PropertyMetadata(TimeSpan.Zero));
        public static DependencyProperty TrackListWinShownProperty = DependencyProperty.Register("TrackListWinShown", typeof(bool), typeof(PlayerMain), new PropertyMetadata(false, OnTrackListWinShownChanged));
        public static DependencyProperty ChannelsWinShownProperty = DependencyProperty.Register("ChannelsWinShown", typeof(bool), typeof(PlayerMain), new PropertyMetadata(false, OnChannelsWinShownChanged));

        private readonly DispatcherTimer m_timer;
        private PlayerSlider m_positionSlider;
        private bool m_thumbDown;
        private PlayerWindow m_trackListWin;
        private PlayerWindow m_channelsWin;

        static PlayerMain()
        {
            // This runs once, before the first instance, so each command and its class binding
            // exist once for all PlayerMain controls.
            InitializeCommands();
            ThemeManager.LoadTheme(typeof(PlayerMain), ViewType.Controls);
        }

        public PlayerMain()
        {
            // Every PlayerMain binds to the one shared manager.
            DataContext = Manager;
            // The position is read from the player, except while the thumb is dragged.
            m_timer = new DispatcherTimer(TimeSpan.FromMilliseconds(200), DispatcherPriority.Background, (sender, e) =>
            {
                if (!m_thumbDown)
                {
                    Position = Manager.Position;
                }
            }, Dispatcher);
        }

        public WPFPlayerManager Manager
        {
            get { return WPFPlayerManager.Instance; }
        }

        public TimeSpan Position
        {
            get { return (TimeSpan)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public bool TrackListWinShown
        {
            get { return (bool)GetValue(TrackListWinShownProperty); }
            set { SetValue(TrackListWinShownProperty, value); }
        }

        public bool ChannelsWinShown
        {
            get { return (bool)GetValue(ChannelsWinShownProperty); }
            set { SetValue(ChannelsWinShownProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Handlers are taken off the slider of a former template, so a re-applied template
            // leaves none on the old part. Without a PlayerSlider named PART_Position, m_thumbDown
            // stays false and the timer always drives Position.
            if (m_positionSlider != null)
            {
                m_positionSlider.ThumbDownEvent -= PositionSlider_ThumbDown;
                m_positionSlider.ThumbUpEvent -= PositionSlider_ThumbUp;
            }
            m_positionSlider = GetTemplateChild("PART_Position") as PlayerSlider;
            if (m_positionSlider != null)
            {
                m_positionSlider.ThumbDownEvent += PositionSlider_ThumbDown;
                m_positionSlider.ThumbUpEvent += PositionSlider_ThumbUp;
            }
        }

        private void PositionSlider_ThumbDown()
        {
            m_thumbDown = true;
        }

        /// <summary>
        /// The record plays on from where the thumb was let go.
        /// </summary>
        private void PositionSlider_ThumbUp()
        {
            // Position still holds the dragged value, since the timer skips it while m_thumbDown
            // is set.
            Manager.Position = Position;
            m_thumbDown = false;
        }

        #region Commands

        public static RoutedCommand PlayCommand { get; private set; }
        public static RoutedCommand PauseCommand { get; private set; }
        public static RoutedCommand StopCommand { get; private set; }
        public static RoutedCommand NextCommand { get; private set; }
        public static RoutedCommand PreviewCommand { get; private set; }
        public static RoutedCommand SettingsCommand { get; private set; }

        private static void InitializeCommands()
        {
            PlayCommand = register("PlayCommand", (main, e) => main.Manager.Play());
            PauseCommand = register("PauseCommand", (main, e) => main.Manager.Pause());
            StopCommand = register("StopCommand", (main, e) => main.Manager.Stop());
            NextCommand = register("NextCommand", (main, e) => main.Manager.Next());
            PreviewCommand = register("PreviewCommand", (main, e) => main.Manager.Preview());
            SettingsCommand = register("SettingsCommand", OnSettingsCommand);
        }

        private static RoutedCommand register(string name, Action<PlayerMain, ExecutedRoutedEventArgs> execute)
        {
            var command = new RoutedCommand(name, typeof(PlayerMain));
            // The binding is per class, so it serves every PlayerMain; a sender of another type is
            // ignored.
            CommandManager.RegisterClassCommandBinding(typeof(PlayerMain), new CommandBinding(command, (sender, e) =>
            {
                var main = sender as PlayerMain;
                if (main != null)
                {
                    execute(main, e);
                }
            }));
            return command;
        }

        /// <summary>
        /// Shows the track list window, or hides it when it is shown (the window's Hide button;
        /// the main view's button is bound to TrackListWinShown).
        /// </summary>
        public static void OnOpenTrackListCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var main = sender as PlayerMain;
            if (main != null)
            {
                // The change of TrackListWinShown shows or hides the window through
                // OnTrackListWinShownChanged.
                main.TrackListWinShown = !main.TrackListWinShown;
            }
        }

        /// <summary>
        /// Shows the channels (track lines) window, or hides it when it is shown.
        /// </summary>
        public static void OnOpenTrackLinesCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var main = sender as PlayerMain;
            if (main != null)
            {
                main.ChannelsWinShown = !main.ChannelsWinShown;
            }
        }

        /// <summary>
        /// Opens the audio settings on the player's device and speakers; what OK accepts goes to
        /// the player.
        /// </summary>
        private static void OnSettingsCommand(PlayerMain main, ExecutedRoutedEventArgs e)
        {
            var settings = new AudioSettings();
            foreach (AudioDeviceInfo device in settings.AllAudioDevices)
            {
                // The device is matched by Id. If the player has no device, the settings keep
                // their own selection.
                if (main.Manager.AudioDevice != null && device.Id == main.Manager.AudioDevice.Id)
                {
                    settings.SelectedAudioDevice = device;
                }
            }
            settings.LeftSpeakerOn = main.Manager.LeftSpeakerOn;
            settings.RightSpeakerOn = main.Manager.RightSpeakerOn;
            var window = new PlayerWindow
            {
                Content = settings,
                Title = Properties.Resources.txtTit_AudioSettings,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowCloseButton = true,
                Owner = Window.GetWindow(main),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };
            // ShowDialog blocks until the window is closed, so Result is read after the user's
            // choice.
            window.ShowDialog();
            if (settings.Result)
            {
                main.Manager.SetAudioSettings(settings.SelectedAudioDevice, settings.LeftSpeakerOn, settings.RightSpeakerOn);
            }
        }

        #endregion

        #region Child windows

        private static void OnTrackListWinShownChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var main = (PlayerMain)d;
            // The field is passed by ref so the first call can store the new window. Place 0 is
            // the left, 1 the right.
            main.showChild(ref main.m_trackListWin, (bool)e.NewValue, () => new PlayerTrackList(main), Properties.Resources.txtTrackListWinTitle, 0);
        }

        private static void OnChannelsWinShownChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var main = (PlayerMain)d;
            main.showChild(ref main.m_channelsWin, (bool)e.NewValue, () => new PlayerTrackLines(main), Properties.Resources.txtChannelsWinTitle, 1);
        }

        /// <summary>
        /// Shows or hides a child window; the first time, the window is made and placed under the
        /// main window (the track list on the left, the channels on the right).
        /// </summary>
        private void showChild(ref PlayerWindow window, bool show, Func<Control> content, string title, int place)
        {
            if (!show)
            {
                if (window != null)
                {
                    window.Hide();
                }
                return;
            }
            if (window == null)
            {
                Window owner = Window.GetWindow(this);
                var child = new PlayerWindow
                {
                    Content = content(),
                    Title = title,
                    Width = 330,
                    Height = 240,
                    MinWidth = 200,
                    MinHeight = 120,
                    ShowHideButton = true,
                    ShowInTaskbar = false,
                    WindowStartupLocation = WindowStartupLocation.Manual,
                };
                ((FrameworkElement)child.Content).DataContext = Manager;
                if (owner != null)
                {
                    // Place 0 lines the left edges up; place 1 lines up the right edges. With
                    // owner Left 100 and ActualWidth 800, the channels window gets Left 100 + (800
                    // − 330) = 570 and ends at 900. Top is the owner's bottom edge.
                    child.Left = owner.Left + place * (owner.ActualWidth - child.Width);
                    child.Top = owner.Top + owner.ActualHeight;
                }
                // Closed by the system (Alt+F4): it counts as hidden, and is made again when shown.
                child.Closed += (sender, e) =>
                {
                    // A ref parameter can't be used inside a lambda, so the handler finds its
                    // field by comparing the sender.
                    if (sender == m_trackListWin)
                    {
                        // The field is cleared before the property, so the change handler that
                        // follows finds no window to hide. The next show makes a new one.
                        m_trackListWin = null;
                        TrackListWinShown = false;
                    }
                    else if (sender == m_channelsWin)
                    {
                        m_channelsWin = null;
                        ChannelsWinShown = false;
                    }
                };
                window = child;
            }
            // A window made before is shown again where it stood.
            window.Show();
        }

        /// <summary>
        /// Brings the shown child windows up with the main window.
        /// </summary>
        public void ActivateChildindows()
        {
            foreach (PlayerWindow window in new[] { m_trackListWin, m_channelsWin })
            {
                if (window != null && window.IsVisible)
                {
                    // Setting Topmost and clearing it again brings the window to the front without
                    // keeping it above other windows.
                    window.Topmost = true;
                    window.Topmost = false;
                }
            }
        }

        /// <summary>
        /// Puts the windows where they stood at the last close and shows the child windows that
        /// were shown then.
        /// </summary>
        public void LoadLayout()
        {
            Window main = Window.GetWindow(this);
            PlayerLayout layout = readLayout();
            // Without a window or a saved layout, nothing changes.
            if (main == null || layout == null)
            {
                return;
            }
            main.Left = layout.Left;
            main.Top = layout.Top;
            // Only the width is restored, never below MinWidth. The height stays as it is.
            main.Width = Math.Max(main.MinWidth, layout.Width);
            // The shown flags are set first: they create the windows, so the positions below find
            // them. A window not shown and never made keeps no position.
            TrackListWinShown = layout.TrackListShown;
            ChannelsWinShown = layout.ChannelsShown;
            place(m_trackListWin, layout.TrackListLeft, layout.TrackListTop);
            place(m_channelsWin, layout.ChannelsLeft, layout.ChannelsTop);
        }

        private static void place(Window window, double left, double top)
        {
            if (window != null)
            {
                window.Left = left;
                window.Top = top;
            }
        }

        /// <summary>
        /// Keeps the layout for the next start, then closes the child windows.
        /// </summary>
        public void CloseAllDepWindows()
        {
            Window main = Window.GetWindow(this);
            if (main != null)
            {
                writeLayout(new PlayerLayout
                {
                    Left = main.Left,
                    Top = main.Top,
                    Width = main.ActualWidth,
                    TrackListShown = TrackListWinShown,
                    TrackListLeft = m_trackListWin == null ? 0 : m_trackListWin.Left,
                    TrackListTop = m_trackListWin == null ? 0 : m_trackListWin.Top,
                    ChannelsShown = ChannelsWinShown,
                    ChannelsLeft = m_channelsWin == null ? 0 : m_channelsWin.Left,
                    ChannelsTop = m_channelsWin == null ? 0 : m_channelsWin.Top,
                });
            }
            // Closing raises each window's Closed handler, which clears its field and its Shown
            // flag. The layout is written before that, so it keeps the flags as they were.
            foreach (PlayerWindow window in new[] { m_trackListWin, m_channelsWin })
            {
                if (window != null)
                {
                    window.Close();
                }
            }
            // Playback stops as well.
            Manager.Stop();
        }

        private static string layoutFile()
        {
            // Without a settings folder there is no layout file: reading returns null and writing
            // does nothing.
            return AudioConfig.SettingsFolder == null ? null : Path.Combine(AudioConfig.SettingsFolder, LayoutFileName);
        }

        private static PlayerLayout readLayout()
        {
            string file = layoutFile();
            if (file == null || !File.Exists(file))
            {
                return null;
            }
            using (var stream = File.OpenRead(file))
            {
                // A file that is not a valid PlayerLayout makes Deserialize throw; nothing here
                // catches it.
                return (PlayerLayout)new XmlSerializer(typeof(PlayerLayout)).Deserialize(stream);
            }
        }

        private static void writeLayout(PlayerLayout layout)
        {
            string file = layoutFile();
            if (file == null)
            {
                return;
            }
            // File.Create replaces any former layout.
            using (var stream = File.Create(file))
            {
                new XmlSerializer(typeof(PlayerLayout)).Serialize(stream, layout);
            }
        }

        #endregion
    }
}
