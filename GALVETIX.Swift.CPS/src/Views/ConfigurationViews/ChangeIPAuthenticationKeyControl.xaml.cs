/*
 * Lets the user edit an IP authentication key in a text box that starts with the original key,
 * selected on load so typing replaces it. On OK, an unchanged key closes at once with DialogResult
 * true. A blank or changed key first asks a Yes/No question and closes only on Yes. Cancel closes
 * with DialogResult false, and each edit is run through a symbol filter while the handler is
 * detached.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// Interaction logic for ChangeIPAuthenticationKeyControl.xaml
    /// </summary>
    public partial class ChangeIPAuthenticationKeyControl
    {
        #region Public properties

        /// <summary>
        /// Set to true by the OK paths that close the window and to false by Cancel, for the caller
        /// to read after closing.
        /// </summary>
        public bool DialogResult{ get; set; }

        /// <summary>
        /// Kept apart from the text box so OK can tell whether the key was edited.
        /// </summary>
        public string AuthenticationKeyOriginal { get; set; } = string.Empty;

        public string AuthenticationKey 
        {
            get => tbKey.Text;
            set=>tbKey.Text = value;
        }

        #endregion

        public ChangeIPAuthenticationKeyControl(string originalKey)
        {
            InitializeComponent();
            AuthenticationKeyOriginal = originalKey;
            // The text is set before TextChanged is subscribed, so the starting key is not run
            // through the filter.
            AuthenticationKey = originalKey;
            tbKey.TextChanged += tbKey_TextChanged;

            Loaded += ChangeIPAuthenticationKeyControl_Loaded;
        }

        private void ChangeIPAuthenticationKeyControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbKey.Focus();
            tbKey.SelectAll();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Culture-sensitive comparison; equal values, including both empty, skip every prompt.
            if(string.Compare(AuthenticationKeyOriginal, AuthenticationKey) == 0)
            {
                DialogResult = true;
                this.CloseWindow();
                return;
            }

            // Reached only when the key differs from the original, e.g. "abc" cleared to "", which
            // gets its own question.
            if (string.IsNullOrEmpty(AuthenticationKey))
            {
                var r = MessageBox.ShowMessage(GALVETIX.Swift.CPS.Properties.Resources.txtDoYouWantAssignBlankIPAuthenticationKeyQuestion, this.GetWindowTitle(),
                    EnumMsgIcons.Question,
                    EnumMessageDialogMode.Modal, EnumMsgBtns.YesNo,
                    this);

                // A null or false answer leaves the dialog open with DialogResult unchanged.
                if (r.Result.HasValue)
                    if (r.Result.Value)
                    {
                        DialogResult = true;
                        this.CloseWindow();
                    }
                return;
            }

            var result = MessageBox.ShowMessage(GALVETIX.Swift.CPS.Properties.Resources.txtDoYouWantChangeIPAuthenticationKeyQuestion, this.GetWindowTitle(),
                EnumMsgIcons.Question,
                EnumMessageDialogMode.Modal, EnumMsgBtns.YesNo,
                this);
            
            if (result.Result.HasValue)
                if (result.Result.Value)
                {
                    DialogResult = true;
                    this.CloseWindow();
                }
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        private void tbKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Detaching first stops the filter from re-entering this handler if it rewrites
                // the text; finally reattaches it even if the filter throws.
                tbKey.TextChanged -= tbKey_TextChanged;

                WpfHelper.FilterOnlyAllowSymbols(tbKey, WpfControlsGlobalSettings.LatinOnlyCharsetWOBlankUnderscore);
            }
            finally
            {
                tbKey.TextChanged += tbKey_TextChanged;
            }
        }
    }//end of class
}//end of namespace
