using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using GALVETIX.Swift.MessageBox.Localization;

namespace GALVETIX.Swift.MessageBox.UI
{
    /// <summary>
    /// The view model of the swift message box, works with different properties in message box window.
    /// </summary>
    internal class SwiftMessageBoxWindowViewModel : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The title of the window in message box.
        /// </summary>
        private string _title;
        /// <summary>
        /// The text of the message.
        /// </summary>
        private string _text;
        /// <summary>
        /// The predefined type of the message box.
        /// </summary>
        private SwiftMessageBoxType _type;
        /// <summary>
        /// The predefined type of the buttons in the message box window.
        /// </summary>
        private SwiftMessageBoxButtons _buttons;

        /// <summary>
        /// The window of the message box, notifying, about closing.
        /// </summary>
        internal SwiftMessageBoxWindow View;

        #endregion

        #region Properties

        /// <summary>
        /// The title of the swift message box window.
        /// </summary>
        public string Title
        {
            // The four notifying properties raise PropertyChanged on every set, even when the
            // value is unchanged.
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The text of the message in the message box.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The predefined type of message in message box.
        /// </summary>
        public SwiftMessageBoxType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The set of predefined buttons in message box window.
        /// </summary>
        public SwiftMessageBoxButtons Buttons
        {
            get { return _buttons; }
            set
            {
                _buttons = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The visibility of the checkbox which shows that message will not show
        /// after the choosing of the same result next time.
        /// </summary>
        public Visibility CheckboxVisibility { get; set; }

        /// <summary>
        /// The checkbox value of the message box window (SHOW AGAIN).
        /// </summary>
        public bool CheckboxValue { get; set; }

        #region Buttons is default

        /// <summary>
        /// These flags and the other auto-properties do not notify, so they must be set before the
        /// templates bind to them, which means before ShowDialog. Later changes are not reflected
        /// in the window.
        /// </summary>
        public bool DefaultButtonOK { get; set; }
        public bool DefaultButtonYes { get; set; }
        public bool DefaultButtonNo { get; set; }
        public bool DefaultButtonCancel { get; set; }

        #endregion

        /// <summary>
        /// The button which will be pressed when the user presses Escape button.
        /// </summary>
        public SwiftMessageBoxResult EscapeButton { get; set; }

        /// <summary>
        /// Result of the message box depending on the pressed button.
        /// </summary>
        public SwiftMessageBoxResult Result { get; set; }

        #region Content of the bindings

        /// <summary>
        /// The string representing of the 'Yes' button from the current culture.
        /// </summary>
        public string YesButtonContent { get { return LocalizationManager.YesButtonContent; } }
        /// <summary>
        /// The string representing of the 'No' button from the current culture.
        /// </summary>
        public string NoButtonContent { get { return LocalizationManager.NoButtonContent; } }
        /// <summary>
        /// The string representing of the 'Cancel' button from the current culture.
        /// </summary>
        public string CancelButtonContent { get { return LocalizationManager.CancelButtonContent; } }
        /// <summary>
        /// The string representing of the 'SHOW AGAIN' checkbox from the current culture.
        /// </summary>
        public string CheckBoxContent { get { return LocalizationManager.CheckBoxContent; } }

        #endregion

        #region Commands

        /// <summary>
        /// The command which changes the result of the message box result when the result button has been pressed.
        /// </summary>
        public ICommand ResultButtonHaveBeenPressedCommand
        {
            // A new command is created on every get; it wraps the handler below and is bound
            // through the button style.
            get { return new DelegateCommand<string>(ResultButtonHaveBeenPressed); }
        }

        #endregion

        #endregion

        #region Event handlers

        /// <summary>
        /// Sets the result of the message box window and closes it.
        /// </summary>
        /// <param name="pressedButton">The name of the button, which will be worked next.</param>
        private void ResultButtonHaveBeenPressed(string pressedButton)
        {
            // The parameters are the CommandParameter strings from the XAML templates, and the
            // match is case-sensitive. Any other string is treated as Cancel.
            switch (pressedButton)
            {
                case "OK":
                    Result = SwiftMessageBoxResult.OK;
                    break;
                case "Cancel":
                    Result = SwiftMessageBoxResult.Cancel;
                    break;
                case "Yes":
                    Result = SwiftMessageBoxResult.Yes;
                    break;
                case "No":
                    Result = SwiftMessageBoxResult.No;
                    break;
                default:
                    Result = SwiftMessageBoxResult.Cancel;
                    break;
            }
            // View must be assigned before any button can be pressed, otherwise the dialog cannot
            // close itself.
            if (View == null)
                throw new InvalidOperationException("MessageBox item is null, ViewModel can`t close it.");
            View.Close();
        }

        #endregion

        #region Getters from base

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Event which fires when a property in this view model has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify when a property has changed.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // Copying the handler first guards against it being removed between the null check and
            // the call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #endregion
    }
}
