/*
 * Edits a radio-plus-backup transport profile in a dialog. Init loads the profile into the radio,
 * report and backup-settings sub-controls and the name box, and remembers the name the profile
 * started with. On OK the code checks the name, the backup timer and the report timing, then Save
 * writes each sub-control's edits into the profile and renames dependencies from the remembered
 * name to the new one. Result tells the caller whether OK or Cancel closed the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Properties;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Rule;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
	public partial class TransportProfileRadioBackupControl
	{
		private SwiftElRadioTransportSettingsModule m_radioProfile;
		private SwiftElConfiguration m_elConfig;
		/// <summary>
		/// The name the profile had when Init ran. Save passes it to RuleHelper as the old name, so
		/// it must not be refreshed before Save runs.
		/// </summary>
		private string m_originalName = string.Empty;

		public TransportProfileRadioBackupControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor loads the profile and hooks the focus handler. With the
		/// parameterless constructor, the caller must call Init before Save or OK can work.
		/// </summary>
		public TransportProfileRadioBackupControl(SwiftElConfiguration elConfig, SwiftElRadioBkpTransportSettingsModule radioProfile) : this ()
		{
			Init(elConfig, radioProfile);
			Loaded += TransportProfileRadioControl_Loaded;
		}

		void TransportProfileRadioControl_Loaded(object sender, RoutedEventArgs e)
		{
			tBoxReportName.Focus();
		}
		
		public void Init(SwiftElConfiguration elConfig, SwiftElRadioBkpTransportSettingsModule radioProfile)
		{
			m_elConfig = elConfig;
			m_radioProfile = radioProfile;

			m_originalName = radioProfile.Name;
			radioControl.Init(radioProfile);
			reportControl.Init(radioProfile);
			backupSettingsControl.Init(radioProfile);
			tBoxReportName.Text = m_radioProfile.Name;
		}

		public void Save()
		{
			radioControl.Save();
			reportControl.Save();
			backupSettingsControl.Save();
			m_radioProfile.Name = tBoxReportName.Text;
			RuleHelper.RenameProfileDependencies(m_elConfig, m_originalName, m_radioProfile.Name);
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(tBoxReportName.Text))
			{
				MessageBox.ShowMessage(CPS.Properties.Resources.txtProfileNameIsEmpty, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
				return;
			}

			// The checks run in this order, and the first failure shows a warning and returns, so
			// Save is skipped and the window stays open. A timer value of 0 is rejected here,
			// while 1 passes.
			if (backupSettingsControl.TimerValue < 1)
			{
				MessageBox.ShowMessage(CPS.Properties.Resources.txtTimerValueMustBeAtLeastOneSecond, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
				return;
			}

			if (reportControl.DeliveryTimeoutSeconds >= reportControl.ReportPeriodSeconds)
			{
				var txt = LocalizeHelper.TxtWaitingTimeForDeliveryConfirmation + " : " + GALVETIX.Swift.CPS.Properties.Resources.txtTooMuchValue + Environment.NewLine +
				          string.Format(GALVETIX.Swift.CPS.Properties.Resources.txtItShouldBeLessThanNNN, reportControl.ReportPeriodSeconds);
				MessageBox.ShowMessage(txt, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
				return;
			}
			Save();
			Result = true;
			this.CloseWindow();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			Result = false;
			this.CloseWindow();
		}

		public bool Result { get; private set; }

		private void tBoxReportName_TextChanged(object sender, TextChangedEventArgs e)
		{
			WpfHelper.FilterOnlyAllowSymbols(tBoxReportName);
		}
	}
}
