/*
 * Holds one bindable second-level tree item with a name, a user name, a selection flag and error
 * text. PrintTextError sets the error text and the EnableofError flag from an incoming message.
 * The name and error setters notify only on change, while IsSelected notifies on every set.
 */
using GALVETIX.Swift.CPS.Rules;
using System;
using System.Windows;
using GALVETIX.Swift.EL;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.UIModels.TreeViewModels
{
    public class SecondTreeItem : BusinessEntityBase
    {
        private string _error = string.Empty;
        private bool _enable;
        private string _nameUser;
        private bool isSelected;
        private string _name;

        public SecondTreeItem()
        {

        }

        /// <summary>
        /// Keeps only the part after the last colon; text without a colon is used whole. For
        /// example, starting empty, "Rule:Bad value" stores the full "Rule:Bad value". A later
        /// "Other:Too long" appends "Too long" with no separator. A part already present adds
        /// nothing. Null or empty text clears EnableofError but leaves ErrorText as it was.
        /// </summary>
        public void PrintTextError(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                string t = text.Split(':').Last();

                if (!ErrorText.Contains(t))
                {
                    // The full text is stored only when ErrorText is empty; later parts are
                    // appended to it.
                    ErrorText = !String.IsNullOrEmpty(ErrorText) ? ErrorText + t : text;
                }

                EnableofError = true;
            }
            else
            {
                EnableofError = false;
            }
        }

        public string ErrorText
        {
            get
            {
                return _error;
            }
            set
            {
                if (_error != value)
                {
                    _error = value;
                    RaisePropertyChanged("ErrorText");
                }
            }
        }
        public bool EnableofError
        {
            get
            {
                return _enable;
            }
            set
            {
                if (_enable != value)
                {
                    _enable = value;
                    RaisePropertyChanged("EnableofError");
                }
            }
        }

        public string NameUser
        {
            get
            {
                return _nameUser;
            }
            set
            {
                if (_nameUser != value)
                {
                    _nameUser = value;
                    RaisePropertyChanged("NameUser");
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // Raises IsSelected even when the value is unchanged.
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }

        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }
    }
}
