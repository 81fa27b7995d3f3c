/*
 * Shows an error text in a window whose text box cannot be edited: any change is replaced at once
 * by the stored text, with the caret kept in place. ShowNormal opens the window without blocking
 * and returns it. ShowPopup shows it modally and returns after it closes. Both take the caller's
 * list of active message GUIDs, and closing the window removes this message's GUID from that list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System;

namespace GALVETIX.Swift.CPS.MsgBox
{
    public partial class EmergencyErrorWindow : Window
    {
        private string m_errorText = string.Empty;

        Guid m_msgGuid = Guid.Empty;
        /// <summary>
        /// Replaced by the caller's list in ShowNormal and ShowPopup, so the removal in OnClosed
        /// changes the caller's list.
        /// </summary>
        List<Guid> m_activeMessGuids = new List<Guid>();

        public EmergencyErrorWindow()
        {
            InitializeComponent();
        }

        void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                // Removing a GUID that is not in the list returns false. If a null list was
                // passed, the exception is swallowed so the window can still close.
                m_activeMessGuids.Remove(m_msgGuid);
            }
            catch 
            {

            }
            base.OnClosed(e);
        }



        /// <summary>
        /// Show returns at once, so the window is returned for the caller to keep or close later.
        /// The title is changed only for a critical error.
        /// </summary>
        public static EmergencyErrorWindow ShowNormal(string errorText, bool isCritialError, Guid msgGuid, List<Guid> activeMessGuids)
        {
            EmergencyErrorWindow ew = new EmergencyErrorWindow();
            if (isCritialError)
            {
                ew.Title = "Critical Application Error";
            }
            ew.m_msgGuid = msgGuid;
            ew.m_activeMessGuids = activeMessGuids;
            
            // Assigned before the box text because labelErrorText_TextChanged writes m_errorText
            // back into the box. If it were still empty at that point, the box would be blanked.
            ew.m_errorText = errorText;
            ew.labelErrorText.Text = errorText;

            ew.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ew.Show();

            return ew;
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the window, and only then does this method
        /// return.
        /// </summary>
        public static void ShowPopup(string errorText, bool isCritialError, Guid msgGuid, List<Guid> activeMessGuids)
        {
            EmergencyErrorWindow ew = new EmergencyErrorWindow();
            if (isCritialError)
            {
                ew.Title = "Critical Application Error";
            }

            ew.m_msgGuid = msgGuid;
            ew.m_activeMessGuids = activeMessGuids;
            
            ew.m_errorText = errorText;
            ew.labelErrorText.Text = errorText;

            ew.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ew.ShowDialog();
        }

        /// <summary>
        /// Restores the stored text after any edit, then puts the caret back where it was with no
        /// selection. The text stays selectable and copyable, but typing has no lasting effect.
        /// </summary>
        private void labelErrorText_TextChanged(object sender, TextChangedEventArgs e)
        {
            int cursorPos = this.labelErrorText.SelectionStart;
            this.labelErrorText.Text = this.m_errorText;
            this.labelErrorText.SelectionStart = cursorPos;
            this.labelErrorText.SelectionLength = 0;
        }
    }
}
