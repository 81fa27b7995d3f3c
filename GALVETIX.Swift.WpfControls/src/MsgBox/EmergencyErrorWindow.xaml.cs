/*
 * Shows an error text in a window, either modeless through ShowNormal or modal through ShowPopup,
 * with a critical-error title when asked. The caller passes the message's Guid and a list of Guids
 * it treats as active. The window keeps that same list and removes its Guid when it closes, and
 * the static methods remove it at once if building or showing the window throws. The text box
 * reverts any edit, so the message cannot be changed on screen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.MsgBox
{
    /// <summary>
    /// Window code for emergency critical error handling.
    /// </summary>
    public partial class EmergencyErrorWindow : Window
    {
        #region Private variables
        private string m_errorText = string.Empty;
        private Guid m_msgGuid = Guid.Empty;
        /// <summary>
        /// Replaced by the caller's list before showing, so removals here change the caller's list.
        /// </summary>
        private List<Guid> m_activeMessGuids = new List<Guid>();
        #endregion Private variables

        #region Public methods & constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public EmergencyErrorWindow()
        {
            this.InitializeComponent();
        }
        #endregion Public methods & constructor

        #region Event handlers
        /// <summary>
        /// Button OK click event.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// On close handler.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                // Errors are swallowed so that closing always reaches base.OnClosed.
                if (this.m_activeMessGuids.Contains(this.m_msgGuid))
                {
                    this.m_activeMessGuids.Remove(this.m_msgGuid);
                }
            }
            catch
            {
                // DOING NOTHING
            }

            base.OnClosed(e);
        }
        #endregion Event handlers

        #region Public static functions
        /// <summary>
        /// Returns the window after Show, which does not block; if construction throws, it returns
        /// null.
        /// </summary>
        public static EmergencyErrorWindow ShowNormal(string errorText, bool isCritialError, Guid msgGuid, List<Guid> activeMessGuids)
        {
            EmergencyErrorWindow win = null;
            try
            {
                win = new EmergencyErrorWindow();
                if (isCritialError)
                {
                    win.Title = "Critical Application Error";
                }
                win.m_msgGuid = msgGuid;
                win.m_activeMessGuids = activeMessGuids;
                // m_errorText must be set before the text box, because setting Text fires
                // labelErrorText_TextChanged, which would otherwise put back the old empty text.
                win.m_errorText = errorText;
                win.labelErrorText.Text = errorText;
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                win.Show();
            }
            catch (Exception)
            {
                try
                {
                    if (activeMessGuids.Contains(msgGuid))
                    {
                        activeMessGuids.Remove(msgGuid);
                    }
                }
                catch
                {
                    // DOING NOTHING
                }
            }
            return win;
        }

        public static void ShowPopup(string errorText, bool isCritialError, Guid msgGuid, List<Guid> activeMessGuids)
        {
            EmergencyErrorWindow win = null;
            try
            {
                win = new EmergencyErrorWindow();
                if (isCritialError)
                {
                    win.Title = "Critical Application Error";
                }
                win.m_msgGuid = msgGuid;
                win.m_activeMessGuids = activeMessGuids;
                win.m_errorText = errorText;
                win.labelErrorText.Text = errorText;
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the window closes, by which time OnClosed has removed
                // the Guid.
                win.ShowDialog();
            }
            catch (Exception)
            {
                try
                {
                    if (activeMessGuids.Contains(msgGuid))
                    {
                        activeMessGuids.Remove(msgGuid);
                    }
                }
                catch
                {
                    // DOING NOTHING
                }
            }
        }
        #endregion Public static functions

        private void labelErrorText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The caret stays where the edit left it while the original text is restored, and the
            // selection is cleared.
            Int32 selectedIndex = labelErrorText.SelectionStart;
            labelErrorText.Text = m_errorText;
            labelErrorText.SelectionStart = selectedIndex;
            labelErrorText.SelectionLength = 0;
        }
    }
}
