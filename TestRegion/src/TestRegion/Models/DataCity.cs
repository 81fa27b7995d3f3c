/*
 * Bindable city entry with names, country, ID, two selection flags and accumulated error text.
 * Most setters raise PropertyChanged only when the value changes, but IsSelected and IsSelected2
 * raise it on every set.
 */
using System;
using System.Linq;

namespace TestRegion.Models
{
    public sealed class DataCity : BusinessEntityBase
    {
        private string _error = string.Empty;
        private bool _enable;
        private bool isSelected;
        private bool isSelected2;
        private string _name;
        private string _nameUser;
        private string _country;
        private string _id;

        public DataCity()
        {

        }

        /// <summary>
        /// Appends the text after the last ':' to ErrorText unless ErrorText already contains it,
        /// and sets EnableofError; the first message is stored whole. For example "row 2: no id"
        /// gives "row 2: no id", then "row 5: bad name" adds " bad name". Text without ':' is used
        /// whole. Null or empty text only clears EnableofError and keeps the old ErrorText.
        /// </summary>
        public void PrintTextError(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string res = text.Split(':').Last();
                if (!ErrorText.Contains(res))
                    ErrorText = !string.IsNullOrEmpty(ErrorText) ? ErrorText + res : text;
                EnableofError = true;
            }
            else
                EnableofError = false;

        }

        public string ErrorText
        {
            get => _error;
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
            get => _enable;
            set
            {
                if (_enable != value)
                {
                    _enable = value;
                    RaisePropertyChanged("EnableofError");
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsSelected2
        {
            get { return isSelected2; }
            set
            {
                isSelected2 = value;
                RaisePropertyChanged("IsSelected2");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }


        public string NameUser
        {
            get { return _nameUser; }
            set
            {
                if (_nameUser != value)
                {
                    _nameUser = value;
                    RaisePropertyChanged("NameUser");
                }
            }
        }

        public string Country
        {
            get { return _country; }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    RaisePropertyChanged("Country");
                }
            }
        }


        public string ID
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("ID");
                }
            }
        }
    }
}
