/*
 * Modal dialog for editing one network transport profile. Init loads the profile into the network
 * and report sub-controls and the name box, and remembers the name it started with. OK requires a
 * non-blank name and a delivery timeout shorter than the report period. It then calls Save, which
 * writes both sub-controls and the trimmed name, and renames rule references from the old name to
 * the new one. Result tells the caller whether the changes were saved.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Rule;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews {
    using MessageBox = GALVETIX.Common.Base.MessageBox;

    public partial class TransportProfileNetworkControl {
        /// <summary>
        /// Captured in Init so that Save can rename rule references that still use the old name.
        /// </summary>
        private string m_originalName = string.Empty;
        private SwiftElConfiguration m_elConfig;
        private SwiftElNetworkTransportSettingsModule m_networkProfile;

        public TransportProfileNetworkControl() {
            InitializeComponent();
        }

        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules",
             "SA1126:PrefixCallsCorrectly",
             Justification = "InitializeComponent maybe from haml file.")]
        public TransportProfileNetworkControl(SwiftElConfiguration elConfig, SwiftElNetworkTransportSettingsModule networkProfile)
            : this() {
            // Runs after this(), so the named controls already exist when Init fills them.
            Init(elConfig, networkProfile);
            Loaded += TransportProfileNetworkControl_Loaded;
        }

        private void TransportProfileNetworkControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            tBoxReportName.Focus();
        }

        public void Init(SwiftElConfiguration elConfig, SwiftElNetworkTransportSettingsModule networkProfile) {
            this.m_elConfig = elConfig;
            m_networkProfile = networkProfile;
            m_originalName = networkProfile.Name;
            networkControl.Init(networkProfile);
            reportControl.Init(networkProfile);
            tBoxReportName.Text = m_networkProfile.Name;
        }

        public void Save() {
            networkControl.Save();
            reportControl.Save();
            // The trimmed name is stored first, and then rule references are moved from
            // m_originalName to it. The rename call runs even when the name did not change.
            m_networkProfile.Name = tBoxReportName.Text.Trim();

            // rename all places, which use this profile
            RuleHelper.RenameProfileDependencies(m_elConfig, m_originalName, m_networkProfile.Name);
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (string.IsNullOrWhiteSpace(tBoxReportName.Text)) {
                MessageBox.ShowMessage(Properties.Resources.txtProfileNameIsEmpty, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
                return;
            }
            // Equal values are rejected too. For example, with a 60 second report period, a 60
            // second timeout is refused and 59 is accepted.
            if (reportControl.DeliveryTimeoutSeconds >= reportControl.ReportPeriodSeconds) {
                string toolong = LocalizeHelper.TxtWaitingTimeForDeliveryConfirmation + " : " + Properties.Resources.txtTooMuchValue +
                                 Environment.NewLine + string.Format(Properties.Resources.txtItShouldBeLessThanNNN, reportControl.ReportPeriodSeconds);
                MessageBox.ShowMessage(toolong, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
                return;
            }

            // Commit data
            Save();

            // Return result True
            Result = true;
            // Result is set before the window closes, so the caller can read it after ShowDialog
            // returns.
            this.CloseWindow();
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e) {
            // Return result False
            Result = false;
            this.CloseWindow();
        }

        public bool Result { get; private set; }

        private void tBoxReportName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            // Applies WpfHelper.FilterOnlyAllowSymbols to the name box on every text change.
            WpfHelper.FilterOnlyAllowSymbols(((System.Windows.Controls.TextBox)sender));
        }
    }
}
