using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALVETIX.Common.Localization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Interfaces.Settings;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Each member takes its number from the matching NtfRalrenexSwiftVoiceAnnouncementPlay
    /// constant, so casting to the ushort base type keeps that constant's value.
    /// VoiceAnnouncement15 uses a literal instead.
    /// </summary>
    public enum VoiceAnnouncements : ushort
    {
        /// <summary>
        /// ResetValue has no entry in VoiceAnnouncementsDescriptions, so the combo box never offers
        /// it.
        /// </summary>
        ResetValue = NtfRalrenexSwiftVoiceAnnouncementPlay.VOICE_AN_NONE,
        StartOfScanning = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_START_OF_SCANNING,
        StopOfScanning = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_STOP_OF_SCANNING,
        RemoteMonitorStarted = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_REMOTE_MONITOR_STARTED,
        RemoteMonitorStopped = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_REMOTE_MONITOR_STOPPED,
        SuccessfulCallSetup = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_SUCCESSFUL_CALL_SETUP,
        CallSetupFailure = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL_SETUP_FAILURE,
        SuccessfulTransmitMessage = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_SUCCESSFUL_TRANSMIT_MESSAGE,
        TransmitMessageFailure = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_TRANSMIT_MESSAGE_FAILURE,
        CallTerminated = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL_TERMINATED,
        InvalidTargetIdOrGroupRadioId = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_INVALID_TARGET_RADIO_ID_OR_GROUP_RADIO_ID,
        AdjacentChannelNumberOutOfRange = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_ADJACENT_CH_NO_OUT_OF_RANGE,
        InvalidZone = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_INVALID_ZONE,
        Call = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL,
        ExtendedRange = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_EXT_RANGE,
        VoiceAnnouncement15 = 75,

    }
    /// <summary>
    /// Interaction logic for VoiceAnnouncementControl.xaml
    /// </summary>
    public partial class VoiceAnnouncementControl : UserControl, IFunctionEditor
    {
        #region data
        /// <summary>
        /// The keys are the selected values of ControlBox and the values are its display text. An
        /// announcement missing here cannot be chosen in the dialog.
        /// </summary>
        public static Dictionary<VoiceAnnouncements, string> VoiceAnnouncementsDescriptions = new Dictionary<VoiceAnnouncements, string>
        {
            {VoiceAnnouncements.StartOfScanning, Resources.VoiceAnnouncement1 },
            {VoiceAnnouncements.StopOfScanning, Resources.VoiceAnnouncement2 },
            {VoiceAnnouncements.RemoteMonitorStarted, Resources.VoiceAnnouncement3 },
            {VoiceAnnouncements.RemoteMonitorStopped, Resources.VoiceAnnouncement4 },
            {VoiceAnnouncements.SuccessfulCallSetup, Resources.VoiceAnnouncement5 },
            {VoiceAnnouncements.CallSetupFailure, Resources.VoiceAnnouncement6 },
            {VoiceAnnouncements.SuccessfulTransmitMessage, Resources.VoiceAnnouncement7 },
            {VoiceAnnouncements.TransmitMessageFailure, Resources.VoiceAnnouncement8 },
            {VoiceAnnouncements.CallTerminated, Resources.VoiceAnnouncement9 },
            {VoiceAnnouncements.InvalidTargetIdOrGroupRadioId, Resources.VoiceAnnouncement10 },
            {VoiceAnnouncements.AdjacentChannelNumberOutOfRange, Resources.VoiceAnnouncement11 },
            {VoiceAnnouncements.InvalidZone, Resources.VoiceAnnouncement12 },
            {VoiceAnnouncements.Call, Resources.VoiceAnnouncement13 },
            {VoiceAnnouncements.ExtendedRange, Resources.VoiceAnnouncement14 },
            {VoiceAnnouncements.VoiceAnnouncement15, Resources.VoiceAnnouncement15 },

        };
        private bool m_dialogResult;
        #endregion

        #region constructor
        public VoiceAnnouncementControl()
        {
            InitializeComponent();
        }
        #endregion

        #region events
        /// <summary>
        /// The caller reads DialogResult after the window closes. A window closed without either
        /// button leaves the previous value, which is false on a new control.
        /// </summary>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        #endregion

        #region public properties
        public bool DialogResult
        {
            get => m_dialogResult;
            set => m_dialogResult = value;
        }
        #endregion

        #region IFunctionEditor Members
        /// <summary>
        /// Builds three pieces: the verb, the announcement name (the only one flagged true), and
        /// the speaker text. Throws InvalidCastException for any function type other than
        /// SwiftElFuncVoiceAnnouncement.
        /// </summary>
        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, EL.Objects.SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            // Fill Description
            List<KeyValuePair<bool, string>> result = new List<KeyValuePair<bool, string>>();

            var desc1 = new KeyValuePair<bool, string>(false, Resources.txtPlayCapital);
            var desc2 = new KeyValuePair<bool, string>(true, ((SwiftElFuncVoiceAnnouncement)function).VoiceAnnouncementId.Localize());
            var desc3 = new KeyValuePair<bool, string>(false, Resources.txtThroughSpeaker);
            result.Add(desc1);
            result.Add(desc2);
            result.Add(desc3);
            return result;
        }

        #endregion
    }
}
