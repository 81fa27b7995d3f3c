/*
 * Hosts an audio settings panel: on construction it fills a list with the devices from
 * AudioDeviceInfo.GetPlayers and preselects the first, and it exposes the chosen device and
 * left/right speaker switches as dependency properties for the theme template to bind. Two
 * class-wide routed commands finish the dialog. OK records acceptance in Result and Cancel leaves
 * it false, and both close the PlayerWindow that contains the control. The static constructor
 * registers those commands and loads the theme before any instance is built, because the runtime
 * runs it first.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using NS.Audio;
using RalreNex.Player.Core;
using RalreNex.Player.PlayerWindows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Controls
{
    public class AudioSettings : System.Windows.Controls.Control
    {
        #region Dependency Properties

        /// <summary>
        /// Registered with no default value, so each instance gets its own collection from the
        /// constructor rather than sharing one.
        /// </summary>
        public static DependencyProperty AllAudioDevicesProperty = DependencyProperty.Register("AllAudioDevices", typeof(ObservableCollection<AudioDeviceInfo>), typeof(AudioSettings));
        public static DependencyProperty SelectedAudioDeviceProperty = DependencyProperty.Register("SelectedAudioDevice", typeof(AudioDeviceInfo), typeof(AudioSettings));
        /// <summary>
        /// Both speaker switches default to true, so a new panel starts with both channels on.
        /// </summary>
        public static DependencyProperty LeftSpeakerOnProperty = DependencyProperty.Register("LeftSpeakerOn", typeof(bool), typeof(AudioSettings), new PropertyMetadata(true));
        public static DependencyProperty RightSpeakerOnProperty = DependencyProperty.Register("RightSpeakerOn", typeof(bool), typeof(AudioSettings), new PropertyMetadata(true));

        /// <summary>
        /// [Bool]. Indicates whether the changes were accepted by the user or not.
        /// </summary>
        public bool Result { get; private set; }

        #endregion

        #region Commands
        public static RoutedCommand OkCommand { get; private set; }
        public static RoutedCommand CancelCommand { get; private set; }

        private static void OnOkCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = sender as AudioSettings;
            if (settings == null)
                return;
            // Set before closing, so it already holds true by the time the window has closed.
            settings.Result = true;

            // When no PlayerWindow ancestor is found, the command still records acceptance but
            // closes nothing.
            var window = NS.AppFramework.UICore.Helpers.VisualHelper.FindAncestor(settings, typeof(PlayerWindow), 1) as PlayerWindow;
            if (window != null)
                window.Close();
        }

        /// <summary>
        /// Cancel never touches Result, which keeps the false set in the constructor.
        /// </summary>
        private static void OnCancelCommand(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = sender as AudioSettings;
            if (settings == null)
                return;

            var window = NS.AppFramework.UICore.Helpers.VisualHelper.FindAncestor(settings, typeof(PlayerWindow), 1) as PlayerWindow;
            if (window != null)
                window.Close();
        }

        private static void InitializeCommands()
        {
            OkCommand = new RoutedCommand("OkCommand", typeof(AudioSettings));
            // Class bindings attach the handlers to every AudioSettings instance, so a button in
            // the template can raise the command without a binding of its own.
            CommandManager.RegisterClassCommandBinding(typeof(AudioSettings), new CommandBinding(OkCommand, OnOkCommand));

            CancelCommand = new RoutedCommand("CancelCommand", typeof(AudioSettings));
            CommandManager.RegisterClassCommandBinding(typeof(AudioSettings), new CommandBinding(CancelCommand, OnCancelCommand));
        }

        #endregion

        static AudioSettings()
        {
            InitializeCommands();
            ThemeManager.LoadTheme(typeof(AudioSettings), ViewType.Controls);
        }

        public AudioSettings()
        {
            Result = false;
            AllAudioDevices = new ObservableCollection<AudioDeviceInfo>();

            foreach (var device in AudioDeviceInfo.GetPlayers())
            {
                AllAudioDevices.Add(device);
            }
            // With no devices the list stays empty and SelectedAudioDevice stays null.
            if (AllAudioDevices.Count > 0)
                SelectedAudioDevice = AllAudioDevices[0];
        }

        #region Properties

        public ObservableCollection<AudioDeviceInfo> AllAudioDevices
        {
            get { return (ObservableCollection<AudioDeviceInfo>)GetValue(AllAudioDevicesProperty); }
            set { SetValue(AllAudioDevicesProperty, value); }
        }

        public AudioDeviceInfo SelectedAudioDevice
        {
            get { return (AudioDeviceInfo)GetValue(SelectedAudioDeviceProperty); }
            set { SetValue(SelectedAudioDeviceProperty, value); }
        }

        public bool LeftSpeakerOn
        {
            get { return (bool)GetValue(LeftSpeakerOnProperty); }
            set { SetValue(LeftSpeakerOnProperty, value); }
        }

        public bool RightSpeakerOn
        {
            get { return (bool)GetValue(RightSpeakerOnProperty); }
            set { SetValue(RightSpeakerOnProperty, value); }
        }

        #endregion
    }
}
