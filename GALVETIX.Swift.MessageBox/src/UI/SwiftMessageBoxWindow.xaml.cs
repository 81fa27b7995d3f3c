using System;
using System.Windows;
using System.Windows.Input;
using GALVETIX.Swift.MessageBox.Localization;

namespace GALVETIX.Swift.MessageBox.UI
{
    /// <summary>
    /// The window of swift message box.
    /// This window shows message box but the body can contains additional content.
    /// </summary>
    public partial class SwiftMessageBoxWindow
    {
        #region Properties

        /// <summary>
        /// Additional content which will be put under the body text in the message box.
        /// The additional content can contains special element such as ListBox or TreeView.
        /// </summary>
        public FrameworkElement AdditionalContent
        {
            get { return (FrameworkElement)GetValue(AdditionalContentProperty); }
            set { SetValue(AdditionalContentProperty, value); }
        }

        /// <summary>
        /// This is a dependency property so that the XAML ContentPresenter can bind to it through a
        /// RelativeSource to the Window, outside the view model DataContext.
        /// </summary>
        public static readonly DependencyProperty AdditionalContentProperty =
            DependencyProperty.Register("AdditionalContent", typeof(FrameworkElement), typeof(SwiftMessageBoxWindow));

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor of the swift message box.
        /// </summary>
        internal SwiftMessageBoxWindow()
        {
            InitializeComponent();
            // The style is applied in code after InitializeComponent, because it is keyed inside
            // the window's own Resources and so cannot be resolved before they are loaded. It
            // limits the width to between 300 and 600.
            var style = FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null)
                Style = style;
        }

        #endregion

        #region Public and internal methods

        /// <summary>
        /// Show message box with given parameters.
        /// </summary>
        /// <param name="text">The text which will be shown in the message body.</param>
        /// <param name="messageBoxType">Predefined message types which changes the message image.</param>
        /// <param name="title">The title of the message box window.</param>
        /// <param name="buttons">The set of predefined buttons view.</param>
        /// <param name="owner">Parent window of the current message box.</param>
        /// <param name="checkBoxBinding">If this value is true, the checkbox does not shows in the window, otherwise false.</param>
        /// <param name="defaultResult">
        /// The result of the show method, if message box is checked 'SHOW AGAIN' checkbox.
        /// If value is undefined, then it will be set, when message box shows first time.
        /// </param>
        /// <param name="enterButton">The button result which will be worked when the Enter button will be pressed.</param>
        /// <param name="escapeResult">The result which will be worked when the Escape button will be pressed.</param>
        /// <param name="messageBoxCulture">The culture of the buttons in message box window.</param>
        /// <param name="additionalContent">
        /// Additional content with some special element such as ListBox or TreeView.
        /// This element will be put under the body text.
        /// </param>
        /// <returns>Dialog result of the message box window.</returns>
        internal static SwiftMessageBoxResult Show(string text,
                                                   SwiftMessageBoxType messageBoxType,
                                                   string title,
                                                   SwiftMessageBoxButtons buttons,
                                                   Window owner,
                                                   System.Globalization.CultureInfo messageBoxCulture,
                                                   ref bool checkBoxBinding,
                                                   SwiftMessageBoxResult defaultResult = SwiftMessageBoxResult.Undefined,
                                                   SwiftMessageBoxResult enterButton = SwiftMessageBoxResult.Undefined,
                                                   SwiftMessageBoxResult escapeResult = SwiftMessageBoxResult.Undefined,
                                                   FrameworkElement additionalContent = null)
        {
            // Enter follows the default result. When the default result is Undefined, no
            // DefaultButton flag is set, so Enter does not press any button.
            if (enterButton == SwiftMessageBoxResult.Undefined)
                enterButton = defaultResult;
            // Escape falls back to the most negative button in the set. OnlyOK has no negative
            // choice, so Escape there means OK.
            if (escapeResult == SwiftMessageBoxResult.Undefined)
                switch (buttons)
                {
                    case SwiftMessageBoxButtons.OnlyOK:
                        escapeResult = SwiftMessageBoxResult.OK;
                        break;
                    case SwiftMessageBoxButtons.OkAndCancel:
                        escapeResult = SwiftMessageBoxResult.Cancel;
                        break;
                    case SwiftMessageBoxButtons.YesAndNo:
                        escapeResult = SwiftMessageBoxResult.No;
                        break;
                    case SwiftMessageBoxButtons.YesNoAndCancel:
                        escapeResult = SwiftMessageBoxResult.Cancel;
                        break;
                }
            var msgBx = new SwiftMessageBoxWindow
            {
                AdditionalContent = additionalContent,
                Owner = owner,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // This changes the process-wide resource manager, so the chosen culture also applies
            // to later dialogs that pass no culture. Passing null keeps the previous language.
            LocalizationManager.ChangeLanguage(messageBoxCulture);

            var ctx = msgBx.DataContext as SwiftMessageBoxWindowViewModel;
            // Without a view model the window is never shown, and Cancel is returned.
            if (ctx == null)
                return SwiftMessageBoxResult.Cancel;
            // The checkbox appears only while the flag is false; a flag that is already true means
            // nothing is left to ask.
            if (checkBoxBinding == false)
            {
                ctx.CheckboxVisibility = Visibility.Visible;
                ctx.CheckboxValue = checkBoxBinding;
            }
            else
                ctx.CheckboxVisibility = Visibility.Collapsed;
            // The view model needs the window so that a button command can close it.
            ctx.View = msgBx;
            ctx.Text = text;
            ctx.Type = messageBoxType;
            ctx.Title = title;
            ctx.Buttons = buttons;
            ctx.DefaultButtonOK = enterButton == SwiftMessageBoxResult.OK;
            ctx.DefaultButtonCancel = enterButton == SwiftMessageBoxResult.Cancel;
            ctx.DefaultButtonYes = enterButton == SwiftMessageBoxResult.Yes;
            ctx.DefaultButtonNo = enterButton == SwiftMessageBoxResult.No;
            // EscapeButton is only stored here; no key handling is tied to it in the window code.
            ctx.EscapeButton = escapeResult;

            //dialog result
            msgBx.ShowDialog();
            // If the window is closed without a button, for example with the title bar close,
            // Result keeps its default value of 0, which is OK.
            var res = ctx.Result;
            // Only an affirmative answer is remembered, so a later skipped call returns the
            // defaultResult, which is affirmative by the fallback rules.
            if (checkBoxBinding == false)
                if (res == SwiftMessageBoxResult.OK ||
                    res == SwiftMessageBoxResult.Yes)
                    checkBoxBinding = ctx.CheckboxValue;
            return res;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Allows to drag the window with the mouse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwiftMessageBoxWindow_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left press starts the drag, since DragMove requires the left mouse button to
            // be down.
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        #endregion
    }
}
