/*
 * A two-field dialog for choosing a configuration password. It starts from a known original value.
 * OK accepts only when both fields hold the same non-empty text. If that text equals the original,
 * the dialog closes without asking. Otherwise it closes only after the user confirms the change
 * with Yes. DialogResult is true only on those accepting paths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Swift.CPS.Views
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// Interaction logic for EnterPassword.xaml
    /// </summary>
    public partial class EnterPassword
    {
        public bool DialogResult { get; set; }
        /// <summary>
        /// The constructor overwrites this default. If the argument is null, every non-empty entry
        /// differs from it, so the user is always asked to confirm.
        /// </summary>
        public String OriginalPassword { get; private set; } = String.Empty;
        
        public EnterPassword(String originalPassword)
        {
            this.InitializeComponent();
            this.OriginalPassword = originalPassword;
            this.Loaded += EnterPassword_Loaded;
        }

        private void EnterPassword_Loaded(object sender, RoutedEventArgs e)
        {
            this.pwdControl.SetFocus();
        }

        #region Properties

        public String Password
        {
            get
            {
                return this.pwdControl.Password;
            }
            set
            {
                // Both boxes are written, so a preset value already passes the match check on OK.
                this.pwdControl.Password = value;
                this.pwdControl2.Password = value;
            }
        }
        #endregion
        
        #region Events
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The comparison is culture-sensitive. When the boxes differ, a warning is shown and
            // the dialog stays open.
            if (String.Compare(this.pwdControl.Password, this.pwdControl2.Password) != 0)
            {
                MessageBox.ShowMessage(Properties.Resources.txtPasswordsDontMatch, Properties.Resources.txtDevicePasswordTitle,
                   EnumMsgIcons.Warning, EnumMessageDialogMode.Local, EnumMsgBtns.OK, this);
                return;
            }

            // This check runs after the match check, so two empty boxes get the blank-password
            // warning.
            if(String.IsNullOrEmpty(this.Password))
            {
                MessageBox.ShowMessage(Properties.Resources.txtPleaseEnterNonBlankPassword, Properties.Resources.txtDevicePasswordTitle,
                   EnumMsgIcons.Warning, EnumMessageDialogMode.Local, EnumMsgBtns.OK, this);
                return;
            }

            // For example, with an original of "abc" and "abc" typed in both boxes, the dialog
            // closes with true and no question.
            if(String.Compare(this.Password, this.OriginalPassword,StringComparison.CurrentCulture)==0)
            {
                this.DialogResult = true;
                this.CloseWindow();
                return;
            }

            IMessageBoxState msgRes = MessageBox.ShowMessage(Properties.Resources.txtDoYouWantChangeConfigurationPasswordQuestion, Properties.Resources.txtDevicePasswordTitle,
                    EnumMsgIcons.Question,
                    EnumMessageDialogMode.Local,
                    GALVETIX.Common.Enums.EnumMsgBtns.YesNo,
                    this);
            // Answering No, or getting no result at all, leaves the dialog open with DialogResult
            // unchanged.
            if (msgRes.Result.HasValue)
            {
                if (msgRes.Result.Value)
                {
                    this.DialogResult = true;
                    this.CloseWindow();
                }
            }

        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.CloseWindow();
        }
        #endregion
    }
}
