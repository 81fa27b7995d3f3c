/*
 * Edits a voice-announcement action. The dialog selects the function's announcement in a list, and
 * on OK the chosen announcement is written back by converting between the two enum types through
 * their shared ushort numbers. The description is made of a fixed play text, the localized
 * announcement name and a fixed speaker text. OK and Cancel only record DialogResult and close the
 * window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for VoiceAnnouncementControl.xaml
    /// </summary>
    public partial class VoiceAnnouncementControl : UserControl, IFunctionEditor
    {
        #region data
        /// <summary>
        /// Maps each of the fifteen announcements to its resource text.
        /// </summary>
        public static Dictionary<VoiceAnnouncements, string> VoiceAnnouncementsDescriptions = new Dictionary<VoiceAnnouncements, string>
        {
            {VoiceAnnouncements.StartOfScanning, Properties.Resources.VoiceAnnouncement1 },
            {VoiceAnnouncements.StopOfScanning, Properties.Resources.VoiceAnnouncement2 },
            {VoiceAnnouncements.RemoteMonitorStarted, Properties.Resources.VoiceAnnouncement3 },
            {VoiceAnnouncements.RemoteMonitorStopped, Properties.Resources.VoiceAnnouncement4 },
            {VoiceAnnouncements.SuccessfulCallSetup, Properties.Resources.VoiceAnnouncement5 },
            {VoiceAnnouncements.CallSetupFailure, Properties.Resources.VoiceAnnouncement6 },
            {VoiceAnnouncements.SuccessfulTransmitMessage, Properties.Resources.VoiceAnnouncement7 },
            {VoiceAnnouncements.TransmitMessageFailure, Properties.Resources.VoiceAnnouncement8 },
            {VoiceAnnouncements.CallTerminated, Properties.Resources.VoiceAnnouncement9 },
            {VoiceAnnouncements.InvalidTargetIdOrGroupRadioId, Properties.Resources.VoiceAnnouncement10 },
            {VoiceAnnouncements.AdjacentChannelNumberOutOfRange, Properties.Resources.VoiceAnnouncement11 },
            {VoiceAnnouncements.InvalidZone, Properties.Resources.VoiceAnnouncement12 },
            {VoiceAnnouncements.Call, Properties.Resources.VoiceAnnouncement13 },
            {VoiceAnnouncements.ExtendedRange, Properties.Resources.VoiceAnnouncement14 },
            {VoiceAnnouncements.VoiceAnnouncement15, Properties.Resources.VoiceAnnouncement15 },

        };
        /// <summary>
        /// Set by the OK and Cancel handlers and read by ShowFunctionEditor once the window has
        /// returned.
        /// </summary>
        private bool m_dialogResult;
        #endregion

        #region constructor
        public VoiceAnnouncementControl()
        {
            InitializeComponent();
        }
        #endregion

        #region events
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
        /// Selects the function's announcement in the list and stores the chosen one on OK. The
        /// announcements share their numbers with the function's ids (the option board features),
        /// so the value passes between them by number.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, EL.Objects.SwiftElConfiguration elConfig)
        {
            // Throws InvalidCastException if the function is not a SwiftElFuncVoiceAnnouncement.
            SwiftElFuncVoiceAnnouncement voiceFunction = (SwiftElFuncVoiceAnnouncement)function;
            // The cast goes through ushort and does not fail for a number with no matching member;
            // whether an item ends up selected depends on the box's items.
            ControlBox.SelectedValue = (VoiceAnnouncements)(ushort)voiceFunction.VoiceAnnouncementId;

            // DialogResult is read after this returns, so it reflects the OK or Cancel handler
            // that closed the window.
            RuleHelper.ShowWindowDialog(this, parentControl, voiceFunction.GetFunctionLocalization(elConfig));

            // Cancel, or OK with nothing selected, returns false and leaves the function's id as
            // it was.
            if (!DialogResult || ControlBox.SelectedValue == null)
                return false;

            // This reverses the load, going from the selected value to ushort to
            // VoiceAnnouncementIds; for example, an announcement with number 3 stores id 3.
            voiceFunction.VoiceAnnouncementId = (SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds)(ushort)(VoiceAnnouncements)ControlBox.SelectedValue;
            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, EL.Objects.SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            // Fill Description
            List<KeyValuePair<bool, string>> result = new List<KeyValuePair<bool, string>>();

            var desc1 = new KeyValuePair<bool, string>(false, Properties.Resources.txtPlayCapital);
            // The announcement name is the only part with key true, and it is localized from the
            // function's stored id rather than from the dialog.
            var desc2 = new KeyValuePair<bool, string>(true, ((SwiftElFuncVoiceAnnouncement)function).VoiceAnnouncementId.Localize());
            var desc3 = new KeyValuePair<bool, string>(false, Properties.Resources.txtThroughSpeaker);
            // The result always has three parts, in this order.
            result.Add(desc1);
            result.Add(desc2);
            result.Add(desc3);
            return result;
        }

        #endregion
    }
}
