/*
 * Loads a backup radio transport module into controls for the timer, device id, IP and port, and
 * Save writes the values back. The timer, stored in seconds, is shown as a time of day on date
 * 1/1/1 and converted back when read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.Messages;


namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for TransportProfileRedundantChannelSettings.xaml
    /// </summary>
    public partial class TransportProfileRedundantChannelSettings
    {
        public TransportProfileRedundantChannelSettings()
        {
            InitializeComponent();
        }

        public TransportProfileRedundantChannelSettings(SwiftElRadioBkpTransportSettingsModule backupProfile)
        {
            BackupProfile = backupProfile;
            InitializeComponent();
        }

        #region Properties
        public SwiftElRadioBkpTransportSettingsModule BackupProfile { get; set; }
        #endregion

        public void Init(SwiftElRadioBkpTransportSettingsModule backupProfile)
        {
            BackupProfile = backupProfile;
            // The controls are filled only here, not in the constructors, so Init must be called
            // before the controls show the profile.
            timerValueControl.ValueDateTime = convertSecondsToDate(BackupProfile.BackupTimer);
            deviceIdControl.ValueInt = BackupProfile.BackupDeviceId;
            backupIP.IpText = BackupProfile.BackupIp;
            portIntControl.ValueInt = BackupProfile.BackupPort;
        }

        /// <summary>
        /// Reads the seconds currently shown in the control without writing them to BackupProfile.
        /// </summary>
        public uint TimerValue
        {
            get { return convertDateToSeconds(timerValueControl.ValueDateTime); }
        }

        public void Save()
        {
            if (BackupProfile != null)
            {
                BackupProfile.BackupTimer = convertDateToSeconds(timerValueControl.ValueDateTime);
                BackupProfile.BackupDeviceId = (uint)deviceIdControl.ValueInt;
                BackupProfile.BackupIp = backupIP.IpText;
                BackupProfile.BackupPort = (ushort)portIntControl.ValueInt;
            }
        }

        private static DateTime convertSecondsToDate(uint seconds)
        {
            const uint dayInSeconds = 24 * 3600;

            // A DateTime hour must be below 24, so any value of a day or more becomes 86399, which
            // is 23:59:59.
            if (seconds >= dayInSeconds)
            {
                seconds = dayInSeconds - 1;
            }

            // Example: 3725 gives 1 hour, 125 seconds left, 2 minutes, 5 seconds, so 01:02:05.
            uint hours = seconds/3600;
            seconds -= hours*3600;
            uint minutes = seconds/60;
            seconds -= minutes*60;

            return new DateTime(1, 1, 1, (int) hours, (int) minutes, (int) seconds);
        }

        /// <summary>
        /// The date part is ignored; 01:02:05 gives 3600 + 120 + 5 = 3725.
        /// </summary>
        private static uint convertDateToSeconds(DateTime dt)
        {
            int hours = dt.Hour;
            uint min = (uint)dt.Minute;
            uint sec = (uint)dt.Second;
            return (uint)(hours*3600) + min*60 + sec;
        }
    }
}
