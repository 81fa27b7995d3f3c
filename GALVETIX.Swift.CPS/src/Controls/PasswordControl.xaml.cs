/*
 * Keeps a PasswordBox and a plain TextBox holding the same password, so it can be shown either
 * hidden or openly. Each change handler strips characters outside
 * WpfControlsGlobalSettings.PasswordCharacterSet and copies the result into the other box. Writing
 * to the other box fires its own change handler, so a shared flag suppresses that echo.
 */
namespace GALVETIX.Swift.CPS.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Common.Helpers;
    using Images;
    using GALVETIX.Swift.WpfControls;

    /// <summary>
    /// Interaction logic for PasswordControl.xaml
    /// </summary>
    public partial class PasswordControl : UserControl
    {
        /// <summary>
        /// True while no handler is updating the boxes; a handler that finds it false returns at
        /// once, which stops endless ping-pong updates.
        /// </summary>
        private bool m_allowPwdChange = true;

        public PasswordControl()
        {
            InitializeComponent();
            this.showPwdImg.ImageObj = IcoResource.Eye24x24;
            this.hidePwdImg.ImageObj = IcoResource.EyeNarrow24x24;

        }

        private void tbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (m_allowPwdChange)
            {
                try
                {
                    // Cleared before any write, so the TextChanged handler fired by the writes
                    // below does nothing.
                    m_allowPwdChange = false;

                    string pass = this.tbPassword.Password;
                    string filteredPass = StringHelper.FilterSymbols(pass, WpfControlsGlobalSettings.PasswordCharacterSet);
                    if (String.Compare(pass, filteredPass) != 0)
                    {
                        this.tbPassword.Password = filteredPass;
                        // After filtering, the caret is put at the end of the password with
                        // nothing selected.
                        SetPwdSelection(filteredPass.Length, 0);
                    }
                    this.tbTxtPassword.Text = filteredPass;
                }
                finally
                {
                    // Restored in finally, so the boxes keep syncing even if filtering throws.
                    m_allowPwdChange = true;
                }

            }

        }

        private void tbTxtPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_allowPwdChange)
            {
                try
                {
                    m_allowPwdChange = false;
                    // The caret is stepped back one place, on the assumption that the rejected
                    // character is the one just typed. For example, typing a disallowed character
                    // at position 3 leaves SelectionStart at 4, and after filtering the caret
                    // returns to 3.
                    int prevPos = this.tbTxtPassword.SelectionStart;
                    if (prevPos > 0 )
                    { prevPos--; }

                    string text = this.tbTxtPassword.Text;
                    string filteredText = StringHelper.FilterSymbols(text, WpfControlsGlobalSettings.PasswordCharacterSet);
                    if (String.Compare(text, filteredText) != 0)
                    {
                        this.tbTxtPassword.Text = filteredText;
                        this.tbTxtPassword.SelectionStart = prevPos;
                    }
                    this.tbPassword.Password = filteredText;
                }
                finally
                {
                    m_allowPwdChange = true;
                }

            }
        }

        private void btnShowPwdOpenly_Click(object sender, RoutedEventArgs e)
        {  }

        public String Password
        {
            get
            {  return tbPassword.Password; }

            // This reads and writes only the PasswordBox; the TextBox follows through the
            // PasswordChanged handler.
            set
            { tbPassword.Password = value; }
        }

        public void SetFocus()
        {   tbPassword.Focus();   }

        private void SetPwdSelection(int start, int length)
        {
            // PasswordBox has no public way to set its selection, so its non-public Select(int,
            // int) method is invoked by reflection.
            this.tbPassword.GetType()
                     .GetMethod("Select", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                     .Invoke(this.tbPassword, new object[] { start, length });
        }

    }



}
