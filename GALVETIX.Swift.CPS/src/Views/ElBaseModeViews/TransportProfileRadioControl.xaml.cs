/*
 * Edits a plain radio transport profile in a dialog, with the same flow as the backup variant but
 * without backup settings or a timer check. Init loads the profile into the radio and report
 * sub-controls and the name box and keeps the starting name. OK validates the input and then calls
 * Save, and Result reports which button closed the window.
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
	public partial class TransportProfileRadioControl
	{
		private string m_originalName = string.Empty;
		private SwiftElConfiguration m_elConfig;
		private SwiftElRadioTransportSettingsModule m_radioProfile;

		public TransportProfileRadioControl()
		{
			InitializeComponent();
		}

		public TransportProfileRadioControl(SwiftElConfiguration elConfig, SwiftElRadioTransportSettingsModule radioProfile) : this ()
		{
			Init(elConfig, radioProfile);
			Loaded += TransportProfileRadioControl_Loaded;
		}

		void TransportProfileRadioControl_Loaded(object sender, RoutedEventArgs e)
		{
			tBoxReportName.Focus();
		}
		
		public void Init(SwiftElConfiguration elConfig, SwiftElRadioTransportSettingsModule radioProfile)
		{
			m_elConfig = elConfig;
			m_radioProfile = radioProfile;

			// This is captured before any edit, so Save can rename dependencies from this name to
			// whatever is in the name box at save time.
			m_originalName = radioProfile.Name;
			radioControl.Init(radioProfile);
			reportControl.Init(radioProfile);
			tBoxReportName.Text = m_radioProfile.Name;
		}

		public void Save()
		{
			radioControl.Save();
			reportControl.Save();
			m_radioProfile.Name = tBoxReportName.Text;
			// This runs after the new name is written, with the captured old name and the new one.
			// It is called even when the name is unchanged.
			RuleHelper.RenameProfileDependencies(m_elConfig, m_originalName, m_radioProfile.Name);
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(tBoxReportName.Text))
			{
				MessageBox.ShowMessage(CPS.Properties.Resources.txtProfileNameIsEmpty, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
				return;
			}

			// The delivery timeout must be below the report period. With a period of 60, a timeout
			// of 60 is rejected, and the message names 60 as the bound.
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
