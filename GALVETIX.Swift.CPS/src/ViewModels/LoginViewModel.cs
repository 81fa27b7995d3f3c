/*
 * Unlocks an advanced mode when the text typed into a PasswordBox matches a code derived from a
 * dash-separated Date string. The code is the third part of that string, read back to front. A
 * match sets Ok, which raises change notification for bound views. The command is created once and
 * hands its PasswordPoint parameter straight to the check.
 */
using System;
using GALVETIX.Swift.CPS.Rules;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.ViewModels
{
    using Models;

    using GALVETIX.Swift.CPS.UIModels;

    public class LoginViewModel : BusinessEntityBase
    {
        #region Fields

        private string _loginGuid = "";

        private ICommand _login;

        /// <summary>
        /// Only a matching password sets this to true; nothing here resets it to false.
        /// </summary>
        private bool _ok = false;

        #endregion

        #region Commands
        public ICommand LoginToAdvanceModeCommand
        {
            get
            {
                if (_login == null)
                {
                    // The parameter carries the PasswordBox object itself in Kod, not its text, so
                    // the password is read here from the control.
                    _login = new DelegateCommand<PasswordPoint>(p => OpenLoginWindow(p));
                }
                return _login;
            }
        }
        #endregion

        #region Properties
        public string Login
        {
            get { return Guid.NewGuid().ToString(); }
            set
            {
                if (value == null)
                    return;

                _loginGuid = value;
                this.RaisePropertyChanged("Login");
            }
        }

        public bool Ok
        {
            get { return _ok; }
            set
            {
                _ok = value;
                RaisePropertyChanged("Ok");
            }
        }
        #endregion

        #region Private methods
        private void OpenLoginWindow(PasswordPoint _newElement)
        {
            // Needs both a non-empty Date and a non-null Kod; otherwise nothing happens and Ok
            // keeps its value.
            if (!string.IsNullOrEmpty(_newElement.Date) && _newElement.Kod != null)
            {
                // A Kod of any type other than PasswordBox is ignored.
                PasswordBox box = _newElement.Kod as PasswordBox;

                if (box != null)
                {
                    string date = string.Empty;
                    // Split('-')[2] requires at least two dashes and throws
                    // IndexOutOfRangeException otherwise; e.g. "x-y-123" gives "123", reversed to
                    // "321", which the password must equal.
                    foreach (var item in _newElement.Date.Split('-')[2].Reverse())
                    {
                        date += item.ToString();
                    }
                    if (box.Password.ToString() == date)
                    {
                        this.Ok = true;
                    }
                }
            }
        }
        #endregion
    }
}
