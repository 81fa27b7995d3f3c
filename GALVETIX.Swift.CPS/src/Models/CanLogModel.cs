/*
 * Serves as a bindable group node that holds a display name, a hidden name used for searching and
 * sorting, and a list of DataCity children. It also keeps visibility, expansion, image and error
 * text for the view. Contains and CompareTo both work on NameHidden, which lets filtering and
 * ordering of these nodes share one key. Most setters raise a change notification only when the
 * value differs. IsVisible and IsExpanded raise one on every set.
 */
using GALVETIX.Swift.CPS.Rules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.Swift.CPS.Models
{
    public class CanLogModel : BusinessEntityBase, IComparable
    {
        private string _findtext;
        private string _hameHidden;

        bool isExpanded;
        List<DataCity> shetOne;

        private Type _typeMain;

        /// <summary>
        /// Starts with an empty child list, so callers can add to Cites without a null check.
        /// </summary>
        public CanLogModel()
        {
            Cites = new List<DataCity>();
        }
        
        /// <summary>
        /// Relative path of the default image, used until ImageSourse is reassigned.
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

        /// <summary>
        /// Copies items with ToList, so later changes to the source sequence do not reach Cites.
        /// When items is null, Cites stays an empty list. Name is assigned through its property and
        /// raises Name.
        /// </summary>
        public CanLogModel(IEnumerable<DataCity> items, string name)
        {
            Cites = new List<DataCity>();

            if (items != null)
            {
                Cites = items.ToList();
            }

            Name = name;
        }
        /// <summary>
        /// Nodes are visible by default.
        /// </summary>
        bool isVisible = true;
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                isVisible = value;
                RaisePropertyChanged("IsVisible");
            }
        }

        private string hasItems = "";

        public string Country
        {
            get { return hasItems; }
            set
            {
                hasItems = value;
                RaisePropertyChanged("HasItems");
            }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }
        String _name = string.Empty;
        public String Name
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

        /// <summary>
        /// The setter compares references, so reassigning the same list instance raises nothing.
        /// </summary>
        public List<DataCity> Cites
        {
            get { return shetOne; }
            set
            {
                if (shetOne != value)
                {
                    shetOne = value;
                    RaisePropertyChanged("Cites");
                }
            }
        }

        private string _error = "AA";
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
        /// Unset by default. Setting it raises TypeMain only when the new Type differs.
        /// </summary>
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
        /// Does a substring search of NameHidden using the given comparison. _hameHidden has no
        /// initializer, so this throws NullReferenceException until NameHidden is set. An empty
        /// cont matches at index 0, so it returns true.
        /// </summary>
        public bool Contains(string cont, StringComparison compare)
        {
            if (NameHidden.IndexOf(cont, compare) >= 0)
                return true;
            return false;
        }

        /// <summary>
        /// Fixes the comparison to OrdinalIgnoreCase. For example, NameHidden "EngineSpeed" with
        /// filter "speed" finds index 6 and returns true. Being virtual, a subclass can replace the
        /// matching rule.
        /// </summary>
        public virtual bool Contains(string filterText)
        {
            if (this.NameHidden.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            return false;
        }

        /// <summary>
        /// Sorts by NameHidden, using culture-sensitive string comparison. A null or
        /// non-CanLogModel argument returns 1, which places this node after it. A null
        /// target.NameHidden also gives 1. A null NameHidden on this node throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            CanLogModel target = obj as CanLogModel;

            if (obj == null || target == null)
            {
                return 1;
            }

            return NameHidden.CompareTo(target.NameHidden);
        }

    }
}
