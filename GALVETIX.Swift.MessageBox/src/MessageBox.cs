using System.Globalization;
using System.Windows;
using GALVETIX.Swift.MessageBox.UI;

namespace GALVETIX.Swift.MessageBox
{
    /// <summary>
    /// The result of swift message box window working.
    /// </summary>
    public enum SwiftMessageBoxResult : byte
    {
        /// <summary>
        /// The ok button has been pressed.
        /// </summary>
        OK,
        /// <summary>
        /// The cancel button has been pressed.
        /// </summary>
        Cancel,
        /// <summary>
        /// The yes button has been pressed.
        /// </summary>
        Yes,
        /// <summary>
        /// The no button has been pressed.
        /// </summary>
        No,
        /// <summary>
        /// The undefined type use just in message box implementation.
        /// </summary>
        Undefined = 255
    }

    /// <summary>
    /// The predefined buttons in message box window.
    /// </summary>
    public enum SwiftMessageBoxButtons : byte
    {
        /// <summary>
        /// The message box with one ok button.
        /// </summary>
        OnlyOK,
        /// <summary>
        /// The message box with ok and cancel buttons.
        /// </summary>
        OkAndCancel,
        /// <summary>
        /// The message box with yes and no buttons.
        /// </summary>
        YesAndNo,
        /// <summary>
        /// The message box with yes, no and cancel buttons.
        /// </summary>
        YesNoAndCancel
    }

    /// <summary>
    /// The predefined using type of message image.
    /// </summary>
    public enum SwiftMessageBoxType : byte
    {
        /// <summary>
        /// No icon in message box.
        /// </summary>
        NoType,
        /// <summary>
        /// The icon of error.
        /// </summary>
        Error,
        /// <summary>
        /// The icon of information.
        /// </summary>
        Information,
        /// <summary>
        /// The icon of question.
        /// </summary>
        Question,
        /// <summary>
        /// The icon of warning.
        /// </summary>
        Warning
    }

    /// <summary>
    /// Predefined set of message boxes which can be used.
    /// </summary>
    public static class MessageBox
    {
        #region Public and internal methods

        /// <summary>
        /// Show message box without 'SHOW AGAIN' checkbox.
        /// </summary>
        /// <param name="tmp2">The checkbox state should be always true.</param>
        /// <param name="text">The text which will be shown in the message body.</param>
        /// <param name="messageBoxType">Predefined message types which changes the message image.</param>
        /// <param name="title">The title of the message box window.</param>
        /// <param name="buttons">The set of predefined buttons view.</param>
        /// <param name="owner">Parent window of the current message box.</param>
        /// <param name="messageBoxCulture">The culture of the buttons in message box window.</param>
        /// <param name="additionalContent">
        /// Additional content with some special element such as ListBox or TreeView.
        /// This element will be put under the body text.
        /// </param>
        /// <returns></returns>
        public static SwiftMessageBoxResult Show2(ref bool tmp2, string text = "", SwiftMessageBoxType messageBoxType = SwiftMessageBoxType.NoType,
            string title = "", SwiftMessageBoxButtons buttons = SwiftMessageBoxButtons.OnlyOK,
            Window owner = null, CultureInfo messageBoxCulture = null, FrameworkElement additionalContent = null)
        {
            // The flag is passed through by reference: when it is false the checkbox is shown, and
            // it is set to the checkbox value only if the dialog ends with OK or Yes. When it is
            // true the checkbox is hidden and the flag is left as it is.
            return SwiftMessageBoxWindow.Show(text, messageBoxType, title, buttons, owner, messageBoxCulture, ref tmp2,
                SwiftMessageBoxResult.Undefined, SwiftMessageBoxResult.Undefined, SwiftMessageBoxResult.Undefined, additionalContent);
        }

        /// <summary>
        /// Show simple message box without 'SHOW AGAIN' checkbox.
        /// </summary>
        /// <param name="text">The text which will be shown in the message body.</param>
        /// <param name="messageBoxType">Predefined message types which changes the message image.</param>
        /// <param name="title">The title of the message box window.</param>
        /// <param name="buttons">The set of predefined buttons view.</param>
        /// <param name="owner">Parent window of the current message box.</param>
        /// <param name="messageBoxCulture">The culture of the buttons in message box window.</param>
        /// <param name="additionalContent">
        /// Additional content with some special element such as ListBox or TreeView.
        /// This element will be put under the body text.
        /// </param>
        /// <returns></returns>
        public static SwiftMessageBoxResult Show(string text = "", SwiftMessageBoxType messageBoxType = SwiftMessageBoxType.NoType,
            string title = "", SwiftMessageBoxButtons buttons = SwiftMessageBoxButtons.OnlyOK,
            Window owner = null, CultureInfo messageBoxCulture = null, FrameworkElement additionalContent = null)
        {
            // Starting as true hides the 'SHOW AGAIN' checkbox, and the window never writes back
            // to a true flag, so this local stays true and is discarded.
            var doNotShowAgain = true;
            // With all three results Undefined, the Enter button becomes Undefined as well, so no
            // button is marked default; Escape falls back to the result derived from the button
            // set.
            return SwiftMessageBoxWindow.Show(text, messageBoxType, title, buttons, owner, messageBoxCulture, ref doNotShowAgain,
                SwiftMessageBoxResult.Undefined, SwiftMessageBoxResult.Undefined, SwiftMessageBoxResult.Undefined, additionalContent);
        }

        /// <summary>
        /// Show message box with 'SHOW AGAIN' checkbox.
        /// The previous result (result of the call of this method),
        /// if the checkbox now is checked.
        /// </summary>
        /// <param name="doNotShowAgain">'SHOW AGAIN' checkbox value passed by reference, which can be changed in the message box window.</param>
        /// <param name="text">The text which will be shown in the message body.</param>
        /// <param name="messageBoxType">Predefined message types which changes the message image.</param>
        /// <param name="title">The title of the message box window.</param>
        /// <param name="buttons">The set of predefined buttons view.</param>
        /// <param name="owner">Parent window of the current message box.</param>
        /// <param name="messageBoxCulture">The culture of the buttons in message box window.</param>
        /// <param name="defaultResult">
        /// The result of the show method, if message box is checked 'SHOW AGAIN' checkbox.
        /// If value is undefined, then it will be set, when message box shows first time.
        /// </param>
        /// <param name="enterButton">The button result which will be worked when the Enter button will be pressed.</param>
        /// <param name="escapeResult">The result which will be worked when the Escape button will be pressed.</param>
        /// <returns></returns>
        // ReSharper disable once RedundantAssignment
        public static SwiftMessageBoxResult ShowAgain(ref bool doNotShowAgain, string text = "",
            SwiftMessageBoxType messageBoxType = SwiftMessageBoxType.NoType,
            string title = "", SwiftMessageBoxButtons buttons = SwiftMessageBoxButtons.OnlyOK,
            Window owner = null, CultureInfo messageBoxCulture = null,
            SwiftMessageBoxResult defaultResult = SwiftMessageBoxResult.Undefined,
            SwiftMessageBoxResult enterButton = SwiftMessageBoxResult.Undefined,
            SwiftMessageBoxResult escapeResult = SwiftMessageBoxResult.Undefined)
        {
            // The fallback is the affirmative button of the set: OK for OnlyOK and OkAndCancel,
            // Yes for YesAndNo and YesNoAndCancel. This result is returned when the dialog is
            // skipped, and it is also used as the Enter button.
            if (defaultResult == SwiftMessageBoxResult.Undefined)
                switch (buttons)
                {
                    case SwiftMessageBoxButtons.OnlyOK:
                    case SwiftMessageBoxButtons.OkAndCancel:
                        defaultResult = SwiftMessageBoxResult.OK;
                        break;
                    case SwiftMessageBoxButtons.YesAndNo:
                    case SwiftMessageBoxButtons.YesNoAndCancel:
                        defaultResult = SwiftMessageBoxResult.Yes;
                        break;
                }
            // Once the flag is true the window is not created at all, so owner, text and culture
            // are ignored and no window is created or closed.
            if (doNotShowAgain)
                return defaultResult;
            // The window sets the flag only when the user confirms with OK or Yes, so a checked
            // box followed by No or Cancel is not remembered.
            return SwiftMessageBoxWindow.Show(text, messageBoxType, title, buttons, owner,
                messageBoxCulture, ref doNotShowAgain, defaultResult, enterButton, escapeResult);
        }

        #endregion
    }
}
