/*
 * Represents a bindable leaf item with a display name, a hidden name, a country, a type, an image
 * and error text. It also carries selection and visibility flags. Contains and CompareTo both use
 * NameHidden, so search and sort depend on it being set. Most setters notify only on change, while
 * IsSelected and IsVisible notify on every set.
 */
using GALVETIX.Swift.CPS.Rules;
using System;

namespace GALVETIX.Swift.CPS.Models
{
    public sealed class DataCity : BusinessEntityBase, IComparable
    {
        private string _findtext;
        bool isSelected;
        string _name;
        /// <summary>
        /// Has no initializer, so Contains and CompareTo throw NullReferenceException until
        /// NameHidden is assigned.
        /// </summary>
        string _hameHidden;
        string _country;
        private Type _typeMain;
        /// <summary>
        /// Initial error text, kept until ErrorText is set.
        /// </summary>
        private string _error = "AA";
        bool isVisible = true;

        public DataCity()
        {
        }
        public string FindText
        {
            get
            {
                return _findtext;
            }
            set
            {
                if (_findtext != value)
                {
                    _findtext = value;
                    RaisePropertyChanged("FindText");
                }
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

        /// <summary>
        /// Raises IsSelected even when the value is unchanged, so bindings refresh on every
        /// assignment.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;

                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                isVisible = value;
                RaisePropertyChanged("IsVisible");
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

        public string NameHidden
        {
            get
            {
                return _hameHidden;
            }
            set
            {
                if (_hameHidden != value)
                {
                    _hameHidden = value;
                    RaisePropertyChanged("NameHidden");
                }
            }
        }

        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    RaisePropertyChanged("Country");
                }
            }
        }
        public Type TypeMain
        {
            get
            {
                return _typeMain;
            }
            set
            {
                if (_typeMain != value)
                {
                    _typeMain = value;
                    RaisePropertyChanged("TypeMain");
                }
            }
        }

        /// <summary>
        /// Relative path of the default image for this item.
        /// </summary>
        string _imageSourse = "../../Images/Test/Add-01.png";
        public string ImageSourse
        {
            get
            {
                return _imageSourse;
            }
            set
            {
                if (_imageSourse != value)
                {
                    _imageSourse = value;
                    RaisePropertyChanged("ImageSourse");
                }
            }
        }

        /// <summary>
        /// Returns whether cont occurs anywhere in NameHidden under the given comparison. For
        /// example, "Berlin" with "ERL" and OrdinalIgnoreCase finds index 1, which gives true. An
        /// empty cont always matches.
        /// </summary>
        public bool Contains(string cont, StringComparison compare)
        {
            return NameHidden.IndexOf(cont, compare) >= 0;
        }

        /// <summary>
        /// A null argument or one of another type returns 1, which sorts this item after it.
        /// Otherwise the result is the culture-sensitive comparison of the two NameHidden values.
        /// </summary>
        public int CompareTo(object obj)
        {
            var target = obj as DataCity;

            if (obj == null || target == null)
            {
                return 1;
            }

            return NameHidden.CompareTo(target.NameHidden);
        }
    }
}
